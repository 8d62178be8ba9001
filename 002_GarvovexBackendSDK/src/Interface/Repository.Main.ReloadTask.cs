using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;
using Garvovex.ExtendedFramework.Interface;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
		public partial class Main : IRESTInterface
		{
			public partial class ReloadTaskInterface
			{
				/// <summary>
				/// Shared repository whose RESTClient sends every request and whose Deletes list
				/// collects cleanup actions.
				/// </summary>
				private readonly Repository.Main _repositoryMain;

				public ReloadTaskInterface(Repository.Main repositoryMain)
				{
					// The repository is stored as given with no null check; any call then depends
					// on it being set.
					_repositoryMain = repositoryMain;
				}

				/// <summary>
				/// Get all reloadtask condensed model by querying all reloadtask items matching a query.<para />
				/// Authorization: Read over /qrs/reloadtask/selection/{id}?export=true (ReloadTaskReadById) returns original selection query(u).
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/reloadtask?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ReloadTaskCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					// Only supplied options become query keys; a null argument leaves the server
					// default in place.
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					// Lowered because bool.ToString gives "True" or "False" and the query uses
					// "true"/"false".
					if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);  
					// The query key is lowercase "orderby" although the parameter is orderBy.
					if (orderBy != null) queryParameters.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<ReloadTaskCondensed>>("/selection/" + id.ToString() + "/reloadtask", queryParameters);
				}

				/// <summary>
				/// Get all reloadtask by querying all reloadstask items matching a query.<para />
				/// Authorization: Read over /qrs/reloadtask/selection/{id}?export=true (ReloadTaskReadById) returns original selection query(u).
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/reloadtask/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ReloadTask> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);  
					if (orderBy != null) queryParameters.Add("orderby", orderBy);
					// The "/full" path returns whole reload tasks, while the same path without
					// "/full" returns condensed ones.
					return _repositoryMain.RESTClient.Get<List<ReloadTask>>("/selection/" + id.ToString() + "/reloadtask/full", queryParameters);
				}

				/// <summary>
				/// Returns a reloadtask count that matches a selection.<para />
				/// Authorization: Read over /qrs/reloadtask/selection/{id}?export=true (ReloadTaskReadById) returns original selection query(u).
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/reloadtask/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);  
					// The selection id goes in the path; filter narrows the count within that
					// selection.
					return _repositoryMain.RESTClient.Get<int>("/selection/" + id.ToString() + "/reloadtask/count", queryParameters);
				}

				/// <summary>
				/// Returns a synthetic representation of a reloadtask selection.<para />
				/// Authorization: Read related to a POST /qrs/selection/reloadtask (ReloadTaskCreateSelection). The corresponding GET post selection returns original selection query(u).
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/reloadtask/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);  
					// The synthetic view returned here is the shape UpdateSelectionBySynthetic
					// sends back.
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id.ToString() + "/reloadtask/synthetic", queryParameters);
				}

				/// <summary>
				/// Gets the reloadtask data matching the given query.<para />
				/// Authorization: Read related to 'selection' endpoint obtained using POST /qrs/selection/reloadtask (ReloadTaskCreateSelection).
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/reloadtask/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);  
					// Nullable ints print as plain numbers, e.g. skip 0 and take 50 give "0" and
					// "50" for the first fifty rows.
					if (skip.HasValue) queryParameters.Add("skip", skip.ToString());
					if (take.HasValue) queryParameters.Add("take", take.ToString());
					if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
					if (orderAscending.HasValue) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
					// The response and the posted definition both go to PatchTable, which returns
					// the result handed to callers.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/reloadtask/table", tableDefinition, queryParameters), tableDefinition);
				}

				/// <summary>
				/// Gets the reloadtask data matching the given query.<para />
				/// Authorization: Read related to 'selection' endpoint obtained using POST /qrs/selection/reloadtask (ReloadTaskCreateSelection).
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/reloadtask/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);  
					if (skip.HasValue) queryParameters.Add("skip", skip.ToString());
					if (take.HasValue) queryParameters.Add("take", take.ToString());
					if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
					if (orderAscending.HasValue) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
					// Same as CreateTable but restricted to the selection named by id.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id.ToString() + "/reloadtask/table", tableDefinition, queryParameters), tableDefinition);
				}

				/// <summary>
				/// Create a reloadtask selection.<para />
				/// Authorization: Targets all reloadtasks for which the client has ReloadTaskRead (ReloadTaskRead).
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/reloadtask?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);  
					// No body is sent; the filter alone defines the selection, and its id is used
					// by the selection-based calls.
					return _repositoryMain.RESTClient.Post<object, Selection>("/selection/reloadtask", null, queryParameters);
				}

				/// <summary>
				/// Updates a reloadtask selection (POST /qrs/selection/{id} where id is the Id of the POST selection (ReloadTaskCreateSelection)).<para />
				/// Authorization: ReloadTaskUpdate.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs", "/selection/{id}/reloadtask/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);  
					// Applies the synthetic entity to every reload task in the selection that also
					// matches filter.
					_repositoryMain.RESTClient.Put("/selection/" + id.ToString() + "/reloadtask/synthetic", item, queryParameters);
				}

				/// <summary>
				/// Deletes all reloadtasks that match the selection (POST /qrs/selection/{id} where id is the Id of the POST selection (ReloadTaskCreateSelection)).<para />
				/// Authorization: A user which has ReloadTaskDelete (ReloadTaskDelete), which means that if the user didn't have ReloadTaskDelete access, the call will fail.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_DeleteBySelection)]
				[HTTPSignature("DELETE", "/qrs", "/selection/{id}/reloadtask?filter={filter}")]
				public void DeleteBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);  
					// With a null filter every reload task in the selection is deleted.
					_repositoryMain.RESTClient.Delete("/selection/" + id.ToString() + "/reloadtask", queryParameters, null);
				}

				/// <summary>
				/// Get reloadtask.<para />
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
				/// The object definition is described in further detail below. ReloadTaskGet (ReloadTaskRead).
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/reloadtask/{id}?privileges={appendPrivileges}")]
				public ReloadTask Get(Guid id, bool? appendPrivileges = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					// The Guid is placed in the path in its default hyphenated form.
					return _repositoryMain.RESTClient.Get<ReloadTask>("/reloadtask/" + id.ToString(), queryParameters);
				}

				/// <summary>
				/// Get reloadtask condensed model.<para />
				/// Authorization: ReloadTaskRead.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/reloadtask?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ReloadTaskCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);  
					if (orderBy != null) queryParameters.Add("orderby", orderBy);
					// A null filter returns every reload task the caller may read, in condensed
					// form.
					return _repositoryMain.RESTClient.Get<List<ReloadTaskCondensed>>("/reloadtask", queryParameters);
				}

				/// <summary>
				/// Get the list of reloadtask.<para />
				/// Authorization: ReloadTaskRead.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/reloadtask/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ReloadTask> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);  
					if (orderBy != null) queryParameters.Add("orderby", orderBy);
					// Returns complete reload tasks; parameters behave as in GetAllAsCondensed.
					return _repositoryMain.RESTClient.Get<List<ReloadTask>>("/reloadtask/full", queryParameters);
				}

				/// <summary>
				/// Returns reloadtask count.<para />
				/// Authorization: ReloadTaskRead.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/reloadtask/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);  
					// A null filter counts all readable reload tasks.
					return _repositoryMain.RESTClient.Get<int>("/reloadtask/count", queryParameters);
				}
				
				/// <summary>
				/// Add a new reloadtask.<para />
				/// Authorization: ReloadTaskCreate.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Add)]
				[HTTPSignature("POST", "/qrs", "/reloadtask?privileges={appendPrivileges}")]
				public ReloadTask Add(ReloadTask item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					// The server's response replaces item so the cleanup action below uses the ID
					// the server assigned.
					item = _repositoryMain.RESTClient.Post<ReloadTask>("/reloadtask", item, queryParameters);
					// The delete runs later during cleanup through Delete, which is not among the
					// members shown; the Guid cast throws if the returned ID is null. Set
					// excludeFromCleanUp to keep the task.
					if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete((Guid) item.ID));
					return item;
				}
			}
		}
	}	
}
