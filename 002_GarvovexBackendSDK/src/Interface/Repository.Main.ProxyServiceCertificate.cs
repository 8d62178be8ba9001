using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
		public partial class Main : IRESTInterface
		{
			public partial class ProxyServiceCertificateInterface
			{
				/// <summary>
				/// Returns a proxyservicecertificate count that matches a selection.<para />
				/// Authorization: Read over /qrs/proxyservicecertificate/selection/{id}?export=true (ProxyServiceCertificateReadById) returns original selection query(u).
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/proxyservicecertificate/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{
					// Only parameters the caller actually supplied go into the dictionary, so an
					// omitted filter sends no "filter" key at all rather than an empty one.
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);  
					// The selection id is the Guid returned by CreateSelectionByType; its default
					// ToString form (32 hex digits with hyphens) is placed straight into the path.
					return _repositoryMain.RESTClient.Get<int>("/selection/" + id.ToString() + "/proxyservicecertificate/count", queryParameters);
				}

				/// <summary>
				/// Returns a synthetic representation of a proxyservicecertificate selection.<para />
				/// Authorization: Read related to a POST /qrs/selection/proxyservicecertificate (ProxyServiceCertificateCreateSelection). The corresponding GET post selection returns original selection query(u).
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/proxyservicecertificate/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					// bool.ToString yields "True" or "False", so it is lowered to the
					// "true"/"false" form the query string uses; a null appendPrivileges leaves
					// the key out.
					if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);  
					// The selection id goes in the path while filter narrows the selection further
					// on the server side.
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id.ToString() + "/proxyservicecertificate/synthetic", queryParameters);
				}

				/// <summary>
				/// Gets the proxyservicecertificate data matching the given query.<para />
				/// Authorization: Read related to 'selection' endpoint obtained using POST /qrs/selection/proxyservicecertificate (ProxyServiceCertificateCreateSelection).
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/proxyservicecertificate/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					// Each optional argument becomes a query key only when it has a value, so the
					// server's own defaults apply to anything left null.
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);  
					// A nullable int's ToString gives the plain number, for example skip 20 and
					// take 10 become "20" and "10" for the twenty-first to thirtieth rows.
					if (skip.HasValue) queryParameters.Add("skip", skip.ToString());
					if (take.HasValue) queryParameters.Add("take", take.ToString());
					if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
					// Lowered for the same reason as privileges: "True" becomes "true".
					if (orderAscending.HasValue) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
					// The server's table is passed through PatchTable together with the definition
					// that was sent, so callers get the patched result, not the raw response.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/proxyservicecertificate/table", tableDefinition, queryParameters), tableDefinition);
				}

				/// <summary>
				/// Gets the proxyservicecertificate data matching the given query.<para />
				/// Authorization: Read related to 'selection' endpoint obtained using POST /qrs/selection/proxyservicecertificate (ProxyServiceCertificateCreateSelection).
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/proxyservicecertificate/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					// Same query building as CreateTable; only the path differs, scoping the table
					// to the selection's items.
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);  
					if (skip.HasValue) queryParameters.Add("skip", skip.ToString());
					if (take.HasValue) queryParameters.Add("take", take.ToString());
					if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
					if (orderAscending.HasValue) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
					// PatchTable again receives the same tableDefinition that was posted, keeping
					// the response tied to the request.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id.ToString() + "/proxyservicecertificate/table", tableDefinition, queryParameters), tableDefinition);
				}

				/// <summary>
				/// Create a proxyservicecertificate selection.<para />
				/// Authorization: Targets all proxyservicecertificates for which the client has ProxyServiceCertificateRead (ProxyServiceCertificateRead).
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/proxyservicecertificate?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					// The selection is built from the filter alone, so the request body is null.
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);  
					// Post is called with object as the body type because there is no body to
					// send; the returned Selection's id feeds the selection-based methods.
					return _repositoryMain.RESTClient.Post<object, Selection>("/selection/proxyservicecertificate", null, queryParameters);
				}

				/// <summary>
				/// Updates a proxyservicecertificate selection (POST /qrs/selection/{id} where id is the Id of the POST selection (ProxyServiceCertificateCreateSelection)).<para />
				/// Authorization: ProxyServiceCertificateUpdate.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs", "/selection/{id}/proxyservicecertificate/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					// The synthetic entity goes in the body while filter narrows which items in
					// the selection it applies to.
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);  
					_repositoryMain.RESTClient.Put("/selection/" + id.ToString() + "/proxyservicecertificate/synthetic", item, queryParameters);
				}

				/// <summary>
				/// Deletes all proxyservicecertificates that match the selection (POST /qrs/selection/{id} where id is the Id of the POST selection (ProxyServiceCertificateCreateSelection)).<para />
				/// Authorization: A user which has ProxyServiceCertificateDelete (ProxyServiceCertificateDelete), which means that if the user didn't have ProxyServiceCertificateDelete access, the call will fail.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_DeleteBySelection)]
				[HTTPSignature("DELETE", "/qrs", "/selection/{id}/proxyservicecertificate?filter={filter}")]
				public void DeleteBySelection(Guid id, string filter = null)
				{
					// A null filter means every item in the selection is targeted by the delete.
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);  
					// Delete takes the query dictionary and a trailing null here, unlike the
					// single-argument Delete used for one item.
					_repositoryMain.RESTClient.Delete("/selection/" + id.ToString() + "/proxyservicecertificate", queryParameters, null);
				}

				/// <summary>
				/// Get proxyservicecertificate.<para />
				/// Authorization: BEFORE update the resource, the client is responsible of retrieving the resource from the server by using Get.
				/// PUT: Instanciate a object fit according to 'items.schema' and pass it through to the request. Resource attributes are declared inside 'items.schema.values'.
				/// 
				/// 	Note the attributes in a 'GET' cannot be set and will by ignored by PUT.
				/// 	The properties to set are the ones declared in 'items.schema.properties'.
				/// 
				/// The object can be updated for fields declared inside '{values}' depending on the following rules:
				///   	- Mandatory field are mandatory during an update (validations on server side).
				///   	- To reference an existing linked object, define a field '&lt;linked_object_name&gt;_id' using its value as 'id'.
				///   	- To remove a linked object, the '&lt;linked_object_name&gt;_id' field should be set to 'null' (that assume the linked object is not mandatory).
				///   	- To create a linked object that doesn't exist, create a field named '&lt;linked_object_name&gt;'. 
				///   	- If the mandatory linked object doesn't exist, create a field named '&lt;linked_object_name&gt;' value. Note an existing linked object cannot be updated using this notation.
				/// 
				/// The object definition is described in further detail below. ProxyServiceCertificateGet (ProxyServiceCertificateRead).
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/proxyservicecertificate/{id}?privileges={appendPrivileges}")]
				public ProxyServiceCertificate Get(Guid id, bool? appendPrivileges = null)
				{
					// Only the privileges flag is optional here; the id always goes into the path.
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					return _repositoryMain.RESTClient.Get<ProxyServiceCertificate>("/proxyservicecertificate/" + id.ToString(), queryParameters);
				}

				/// <summary>
				/// Get proxyservicecertificate condensed model.<para />
				/// Authorization: ProxyServiceCertificateRead.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/proxyservicecertificate?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ProxyServiceCertificateCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					// Keys are added in the order privileges, filter, orderby; each is skipped
					// when null, and the lowercase "orderby" key differs from the parameter name
					// orderBy.
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);  
					if (orderBy != null) queryParameters.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<ProxyServiceCertificateCondensed>>("/proxyservicecertificate", queryParameters);
				}

				/// <summary>
				/// Get the list of proxyservicecertificate.<para />
				/// Authorization: ProxyServiceCertificateRead.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/proxyservicecertificate/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ProxyServiceCertificate> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					// The full endpoint returns complete objects, while GetAllAsCondensed returns
					// the condensed model from the bare path.
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);  
					if (orderBy != null) queryParameters.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<ProxyServiceCertificate>>("/proxyservicecertificate/full", queryParameters);
				}

				/// <summary>
				/// Returns the proxyservicecertificate count.<para />
				/// Authorization: ProxyServiceCertificateRead.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/proxyservicecertificate/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					// A null filter counts every proxy service certificate the caller may read.
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);  
					return _repositoryMain.RESTClient.Get<int>("/proxyservicecertificate/count", queryParameters);
				}
				
				/// <summary>
				/// Add a new proxyservicecertificate.<para />
				/// Authorization: ProxyServiceCertificateCreate.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Add)]
				[HTTPSignature("POST", "/qrs", "/proxyservicecertificate?privileges={appendPrivileges}")]
				public ProxyServiceCertificate Add(ProxyServiceCertificate item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
				{
					// Only privileges is sent as a query key; excludeFromCleanUp never reaches the
					// server.
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					// The server's returned object replaces item, so the cleanup step below uses
					// the ID the server assigned.
					item = _repositoryMain.RESTClient.Post<ProxyServiceCertificate>("/proxyservicecertificate", item, queryParameters);
					// The lambda captures item after reassignment and runs Delete later during
					// cleanup; the cast to Guid throws if the returned ID is null. Passing
					// excludeFromCleanUp true keeps the new item past cleanup.
					if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete((Guid) item.ID));
					return item;
				}

				/// <summary>
				/// Add new proxyservicecertificate items in an array.<para />
				/// Authorization: ProxyServiceCertificateCreate.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_AddMany)]
				[HTTPSignature("POST", "/qrs", "/proxyservicecertificate/many?privileges={appendPrivileges}")]
				public List<ProxyServiceCertificate> AddMany(List<ProxyServiceCertificate> items, bool? appendPrivileges = null)
				{
					// Unlike Add, items created here are never recorded in Deletes, so cleanup
					// does not remove them.
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					return _repositoryMain.RESTClient.Post<List<ProxyServiceCertificate>>("/proxyservicecertificate/many", items, queryParameters);
				}

				/// <summary>
				/// Returns ProxyServiceCertificateCreate access for this type.<para />
				/// Authorization: Authenticated users.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
				[HTTPSignature("POST", "/qrs", "/proxyservicecertificate/previewcreateprivilege")]
				public bool PreviewCreatePrivilege(ProxyServiceCertificate item)
				{
					// Posts the item only to ask whether it could be created; the server answers
					// with a bool and nothing is created here.
					return _repositoryMain.RESTClient.Post<ProxyServiceCertificate, bool>("/proxyservicecertificate/previewcreateprivilege", item);
				}
				
				/// <summary>
				/// Update an existing proxyservicecertificate.<para />
				/// Authorization: ProxyServiceCertificateUpdate.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs", "/proxyservicecertificate/{id}?privileges={appendPrivileges}")]
				public ProxyServiceCertificate Update(Guid id, ProxyServiceCertificate item, bool? appendPrivileges = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					// The id in the path selects the certificate; the body carries the new field
					// values and the server's updated object is returned.
					return _repositoryMain.RESTClient.Put<ProxyServiceCertificate>("/proxyservicecertificate/" + id.ToString(), item, queryParameters);
				}
				
				/// <summary>
				/// Delete an existing proxyservicecertificate.<para />
				/// Authorization: ProxyServiceCertificateDelete.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Delete)]
				[HTTPSignature("DELETE", "/qrs", "/proxyservicecertificate/{id}")]
				public void Delete(Guid id)
				{
					// Also the action Add records for cleanup, so changing its path changes what
					// cleanup removes.
					_repositoryMain.RESTClient.Delete("/proxyservicecertificate/" + id.ToString());
				}				
			}
		}
	}	
}
