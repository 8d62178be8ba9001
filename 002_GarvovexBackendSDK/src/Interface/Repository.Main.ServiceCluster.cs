namespace Garvovex.Backend.SDK.Interface
{
	#region Namespaces

	using System;
	using System.Collections.Generic;
	using Garvovex.Backend.SDK.Model;
	using Garvovex.Backend.SDK.Interface.Attributes;
	#endregion Namespaces

	public abstract partial class Repository
	{
		public partial class Main : IRESTInterface
		{
			public partial class ServerNodeConfigurationInterface
			{
				#region Custom Methods
				#region CRUD - DeleteBySelection
				/// <summary>
				/// The action Delete the collection of objects of class ServerNodeConfiguration, based on the specified selection
				/// </summary>
				[StandardMethod(StandardMethod.Extended_DeleteBySelection)]
				[HTTPSignature("DELETE", "/qrs", "/selection/{id}/servernodeconfiguration?filter={filter}")]
				public void DeleteBySelection(Guid id, string filter = null)
				{
					// A fresh dictionary is built on every call, so parameters never leak between
					// requests. Each key is added at most once, so Add cannot throw on a duplicate
					// key.
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);
					// The Guid is concatenated with its default hyphenated form, for example
					// "/selection/0f8e…-…/servernodeconfiguration". The filter is sent only when
					// it is non-null, and an empty string is still sent as "filter=".
					_repositoryMain.RESTClient.Delete("/selection/" + id + "/servernodeconfiguration", queryParameters);
				}
				#endregion CRUD - DeleteBySelection
				#endregion Custom Methods
				
				#region Standard Methods
				#region CRUD - Get
				/// <summary>
				/// The action returns the object of class ServerNodeConfiguration that has the specified identifier .
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/servernodeconfiguration/{id}?privileges={appendPrivileges}")]
				public ServerNodeConfiguration Get(Guid id, bool? appendPrivileges = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					// bool.ToString gives "True" or "False", and lowering it sends "true" or
					// "false" on the query string. When appendPrivileges is null the key is left
					// out entirely, which leaves the choice to the server rather than sending
					// false.
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					return _repositoryMain.RESTClient.Get<ServerNodeConfiguration>("/servernodeconfiguration/" + id, queryParameters);
				}
				#endregion CRUD - Get
				#region CRUD - GetAllAsCondensed
				/// <summary>
				/// The action returns a list of general-purpose condensed objects of class ServerNodeConfiguration. The list can be reduced by specifying a filter, in which case only objects that match the filter are returned. 
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/servernodeconfiguration?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ServerNodeConfigurationCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);
					// The lower-case key "orderby" is used even though the parameter is named
					// orderBy. A null orderBy leaves the key out.
					if (orderBy != null) queryParameters.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<ServerNodeConfigurationCondensed>>("/servernodeconfiguration", queryParameters);
				}
				#endregion CRUD - GetAllAsCondensed
				#region CRUD - GetAll
				/// <summary>
				/// The action returns all objects of class ServerNodeConfiguration.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/servernodeconfiguration/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ServerNodeConfiguration> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);
					if (orderBy != null) queryParameters.Add("orderby", orderBy);
					// The "/full" path returns complete objects, while the bare path used by
					// GetAllAsCondensed returns condensed ones. The query keys are the same for
					// both.
					return _repositoryMain.RESTClient.Get<List<ServerNodeConfiguration>>("/servernodeconfiguration/full", queryParameters);
				}
				#endregion CRUD - GetAll
				#region CRUD - GetCount
				/// <summary>
				/// The action returns the count of all objects of class ServerNodeConfiguration.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/servernodeconfiguration/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);
					// The count is deserialized as an int, so it is limited to the range of Int32.
					return _repositoryMain.RESTClient.Get<int>("/servernodeconfiguration/count", queryParameters);
				}
				#endregion CRUD - GetCount
				#region CRUD - Delete
				/// <summary>
				/// The action deletes the object of class ServerNodeConfiguration that has the specified identifier .  .
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Delete)]
				[HTTPSignature("DELETE", "/qrs", "/servernodeconfiguration/{id}")]
				public void Delete(Guid id)
				{
					// No query parameters are sent, so this always deletes exactly the one object
					// named by the ID.
					_repositoryMain.RESTClient.Delete("/servernodeconfiguration/" + id);
				}
				#endregion CRUD - Delete
				#endregion Standard Methods

			}
			/// <summary>
			/// This class and the ones below hold only the Repository.Main passed in and send every
			/// request through its RESTClient. They keep no state of their own.
			/// </summary>
			public class ServerNodeConfigurationSelectionInterface
			{
				private readonly Repository.Main _repositoryMain;

				public ServerNodeConfigurationSelectionInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				} 
				#region Custom Methods
				#region CRUD - UpdateSelectionBySynthetic
				/// <summary>
				/// The action updates an existing selection collection in the Garvovex Engine Server database
				/// </summary>
				[HTTPSignature("PUT", "/qrs", "/selection/{id}/servernodeconfiguration/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(SyntheticRootEntity item, Guid id, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);
					// Here the body comes first and the selection ID second, which is the reverse
					// of the ServiceCluster variant below. Positional callers must match each
					// signature.
					_repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/" + id + "/servernodeconfiguration/synthetic", item, queryParameters);
				}
				#endregion CRUD - UpdateSelectionBySynthetic
				#endregion Custom Methods
			}
			public class ServerNodeRegistrationInterface
			{
				private readonly Repository.Main _repositoryMain;

				public ServerNodeRegistrationInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				} 
				#region Custom Methods
				#region CRUD - Start
				[HTTPSignature("GET", "/qrs", "/servernoderegistration/start/{serverNodeConfigurationID}")]
				public String Start(Guid serverNodeConfigurationID)
				{
					// The node configuration ID goes straight into the path, and the server's
					// reply is returned as a plain string. No query parameters are sent.
					return _repositoryMain.RESTClient.Get<String>("/servernoderegistration/start/" + serverNodeConfigurationID);
				}
				#endregion CRUD - Start
				#endregion Custom Methods
			}
			public class ServiceClusterInterface
			{
				private readonly Repository.Main _repositoryMain;

				public ServiceClusterInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				} 
				#region Custom Methods
				#region CRUD - GetAllAsCondensedBySelection
				/// <summary>
				/// The action returns a list of condensed objects of class ServiceCluster, that meet the requirements of the provided selection. 
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/servicecluster?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ServiceClusterCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);
					if (orderBy != null) queryParameters.Add("orderby", orderBy);
					// The selection ID is placed in the path, and the filter narrows the result
					// further within that selection.
					return _repositoryMain.RESTClient.Get<List<ServiceClusterCondensed>>("/selection/" + id + "/servicecluster", queryParameters);
				}
				#endregion CRUD - GetAllAsCondensedBySelection
				#region CRUD - GetAllBySelection
				/// <summary>
				/// The action returns a list of full objects of class ServiceCluster, that meet the requirements of the provided selection. 
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/servicecluster/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ServiceCluster> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);
					if (orderBy != null) queryParameters.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<ServiceCluster>>("/selection/" + id + "/servicecluster/full", queryParameters);
				}
				#endregion CRUD - GetAllBySelection
				#region CRUD - GetCountBySelection
				/// <summary>
				/// The action returns the result of applying the filter on the selection.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/servicecluster/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);
					return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/servicecluster/count", queryParameters);
				}
				#endregion CRUD - GetCountBySelection
				#region CRUD - GetSyntheticBySelection
				/// <summary>
				/// The action returns the result of evaluation of the specified selection, allowing to ask for a generic result
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/servicecluster/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);
					// The privileges and filter keys are added only when they are non-null, so a
					// call with just the ID sends no query string.
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/servicecluster/synthetic", queryParameters);
				}
				#endregion CRUD - GetSyntheticBySelection
				#region CRUD - CreateTable
				/// <summary>
				/// The action method for createing table for objects of type ServiceCluster taking into account the input parameters
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/servicecluster/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);
					// skip and take are sent only when given, each formatted with int.ToString.
					// For example, skip 20 and take 10 become "skip=20&take=10". When both are
					// null, no paging keys appear in the query.
					if (skip != null) queryParameters.Add("skip", skip.ToString());
					if (take != null) queryParameters.Add("take", take.ToString());
					if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
					// This is lowered for the same reason as privileges: a value of true is sent
					// as "orderAscending=true".
					if (orderAscending != null) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
					// The raw table from the POST is passed through InterfaceSupport.PatchTable
					// together with the same definition that was sent. Callers get the patched
					// table, never the bare response.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/servicecluster/table", tableDefinition, queryParameters), tableDefinition);
				}
				#endregion CRUD - CreateTable
				#region CRUD - CreateTableBySelection
				/// <summary>
				/// he action method for createing table for objects of type ServiceCluster filtered with the selection,  taking into account the input parameters
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/servicecluster/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);
					if (skip != null) queryParameters.Add("skip", skip.ToString());
					if (take != null) queryParameters.Add("take", take.ToString());
					if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
					if (orderAscending != null) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
					// The patched table is returned here too, as in CreateTable, with the
					// selection ID placed in the path and the same definition passed to both the
					// request and the patch.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/servicecluster/table", tableDefinition, queryParameters), tableDefinition);
				}
				#endregion CRUD - CreateTableBySelection
				#region CRUD - CreateSelectionByType
				/// <summary>
				/// The action method creates an empty selection for selecting objects of type ServiceCluster
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/servicecluster?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);
					// The request body is null; only the optional filter is sent. The type of the
					// new selection comes from the "/servicecluster" path segment.
					return _repositoryMain.RESTClient.Post<object, Selection>("/selection/servicecluster", null, queryParameters);
				}
				#endregion CRUD - CreateSelectionByType
				#region CRUD - UpdateSelectionBySynthetic
				/// <summary>
				/// The action updates an existing selection collection in the Garvovex Engine Server database
				/// </summary>
				[StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs", "/selection/{id}/servicecluster/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);
					// The selection ID comes first and the body second here, the opposite order
					// from the ServerNodeConfiguration selection method.
					_repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/" + id + "/servicecluster/synthetic", item, queryParameters);
				}
				#endregion CRUD - UpdateSelectionBySynthetic
				#region CRUD - DeleteBySelection
				/// <summary>
				/// The action Delete the collection of objects of class ServiceCluster, based on the specified selection
				/// </summary>
				[StandardMethod(StandardMethod.Extended_DeleteBySelection)]
				[HTTPSignature("DELETE", "/qrs", "/selection/{id}/servicecluster?filter={filter}")]
				public void DeleteBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);
					// Only the objects in the given selection, further narrowed by the filter when
					// one is given, are removed.
					_repositoryMain.RESTClient.Delete("/selection/" + id + "/servicecluster", queryParameters);
				}
				#endregion CRUD - DeleteBySelection
				#endregion Custom Methods
				
				#region Standard Methods
				#region CRUD - Get
				/// <summary>
				/// The action returns the object of class ServiceCluster that has the specified identifier .
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/servicecluster/{id}?privileges={appendPrivileges}")]
				public ServiceCluster Get(Guid id, bool? appendPrivileges = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					return _repositoryMain.RESTClient.Get<ServiceCluster>("/servicecluster/" + id, queryParameters);
				}
				#endregion CRUD - Get
				#region CRUD - GetAllAsCondensed
				/// <summary>
				/// The action returns a list of general-purpose condensed objects of class ServiceCluster. The list can be reduced by specifying a filter, in which case only objects that match the filter are returned. 
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/servicecluster?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ServiceClusterCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);
					if (orderBy != null) queryParameters.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<ServiceClusterCondensed>>("/servicecluster", queryParameters);
				}
				#endregion CRUD - GetAllAsCondensed
				#region CRUD - GetAll
				/// <summary>
				/// The action returns all objects of class ServiceCluster.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/servicecluster/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ServiceCluster> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);
					if (orderBy != null) queryParameters.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<ServiceCluster>>("/servicecluster/full", queryParameters);
				}
				#endregion CRUD - GetAll
				#region CRUD - GetCount
				/// <summary>
				/// The action returns the count of all objects of class ServiceCluster.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/servicecluster/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);
					return _repositoryMain.RESTClient.Get<int>("/servicecluster/count", queryParameters);
				}
				#endregion CRUD - GetCount
				#region CRUD - Add
				/// <summary>
				/// The action creates an object of type ServiceCluster with the specified properties and returns the created object that includes object id value.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Add)]
				[HTTPSignature("POST", "/qrs", "/servicecluster?privileges={appendPrivileges}")]
				public ServiceCluster Add(ServiceCluster item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					// The caller's object is replaced by the server's copy, which includes the
					// newly assigned ID. The returned object is therefore a different instance
					// from the one passed in.
					item = _repositoryMain.RESTClient.Post<ServiceCluster>("/servicecluster", item, queryParameters);
					// The cleanup action is queued only after the POST returns, so a failed create
					// queues nothing. The lambda captures the variable item after it has been
					// reassigned to the server's reply, so the queued Delete uses the ID the
					// server assigned, not whatever ID the caller's object carried. Passing
					// excludeFromCleanUp as true keeps the created cluster out of the repository's
					// Deletes list, so it survives whatever later runs those actions.
					if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));
					return item;
				}
				#endregion CRUD - Add
				#region CRUD - AddMany
				/// <summary>
				/// The action creates an object of type ServiceCluster with the specified properties. 
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_AddMany)]
				[HTTPSignature("POST", "/qrs", "/servicecluster/many?privileges={appendPrivileges}")]
				public List<ServiceCluster> AddMany(List<ServiceCluster> items, bool? appendPrivileges = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					// Unlike Add, this method queues no cleanup action for the clusters it
					// creates, so they stay on the server unless deleted explicitly.
					return _repositoryMain.RESTClient.Post<List<ServiceCluster>>("/servicecluster/many", items, queryParameters);
				}
				#endregion CRUD - AddMany
				#region CRUD - PreviewCreatePrivilege
				/// <summary>
				/// The action returns whether the user has create access privileges for the service cluster it is trying to create.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
				[HTTPSignature("POST", "/qrs", "/servicecluster/previewcreateprivilege")]
				public Boolean PreviewCreatePrivilege(ServiceCluster item)
				{
					// The item is sent as the body, and the reply is read as a Boolean. Nothing is
					// created by this call.
					return _repositoryMain.RESTClient.Post<ServiceCluster, Boolean>("/servicecluster/previewcreateprivilege", item);
				}
				#endregion CRUD - PreviewCreatePrivilege
				#region CRUD - Update
				/// <summary>
				/// The action updates the object of class ServiceCluster that has the specified identifier.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs", "/servicecluster/{id}?privileges={appendPrivileges}")]
				public ServiceCluster Update(Guid id, ServiceCluster item, bool? appendPrivileges = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					// The ID in the path identifies which object is updated. The server's updated
					// copy is returned, and the item passed in is left unchanged.
					return _repositoryMain.RESTClient.Put<ServiceCluster>("/servicecluster/" + id, item, queryParameters);
				}
				#endregion CRUD - Update
				#region CRUD - Delete
				/// <summary>
				/// The action deletes the object of class ServiceCluster that has the specified identifier .  .
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Delete)]
				[HTTPSignature("DELETE", "/qrs", "/servicecluster/{id}")]
				public void Delete(Guid id)
				{
					// Delete is also what the cleanup actions queued by Add call.
					_repositoryMain.RESTClient.Delete("/servicecluster/" + id);
				}
				#endregion CRUD - Delete
				#endregion Standard Methods

			}
			public partial class ServiceStatusInterface
			{
				private readonly Repository.Main _repositoryMain;

				public ServiceStatusInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				} 
				#region Custom Methods
				#region CRUD - GetAllAsCondensedBySelection
				/// <summary>
				/// The action returns a list of condensed objects of class ServiceStatus, that meet the requirements of the provided selection. 
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/servicestatus?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ServiceStatusCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);
					if (orderBy != null) queryParameters.Add("orderby", orderBy);
					// The query keys and formats are the same as in the ServiceCluster selection
					// methods, and only the path segment differs.
					return _repositoryMain.RESTClient.Get<List<ServiceStatusCondensed>>("/selection/" + id + "/servicestatus", queryParameters);
				}
				#endregion CRUD - GetAllAsCondensedBySelection
				#region CRUD - GetAllBySelection
				/// <summary>
				/// The action returns a list of full objects of class ServiceStatus, that meet the requirements of the provided selection. 
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/servicestatus/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ServiceStatus> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);
					if (orderBy != null) queryParameters.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<ServiceStatus>>("/selection/" + id + "/servicestatus/full", queryParameters);
				}
				#endregion CRUD - GetAllBySelection
				#region CRUD - GetCountBySelection
				/// <summary>
				/// The action returns the result of applying the filter on the selection.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/servicestatus/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null) queryParameters.Add("filter", filter);
					return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/servicestatus/count", queryParameters);
				}
				#endregion CRUD - GetCountBySelection
				#region CRUD - GetSyntheticBySelection
				/// <summary>
				/// The action returns the result of evaluation of the specified selection, allowing to ask for a generic result
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/servicestatus/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParameters.Add("filter", filter);
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/servicestatus/synthetic", queryParameters);
				}
				#endregion CRUD - GetSyntheticBySelection
				#endregion Custom Methods
			}
		}
	}
}
