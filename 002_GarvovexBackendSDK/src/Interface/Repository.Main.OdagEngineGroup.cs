/*
 * Wraps the HTTP endpoints for OdagEngineGroup records in typed methods on the nested
 * OdagEngineGroupInterface. Each method turns its optional arguments into a query-string
 * dictionary and passes the path, body and dictionary to the RESTClient held by _repositoryMain.
 * Arguments left null are never added, so the server sees only the options the caller set.
 * Selection-scoped methods put the selection Guid into the path under /selection/{id}, while the
 * CRUD methods address /odagenginegroup directly. Add is the only method that touches shared state
 * besides the client: it queues a delete of the created item in _repositoryMain.Deletes unless
 * excludeFromCleanUp is true.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Interface.Exceptions;
using Garvovex.Backend.SDK.Model;


namespace Garvovex.Backend.SDK.Interface
{
	public abstract partial class Repository 
	{
		// This is the main interface class which handles all endpoints as well as Extended Methods
		public partial class Main : IRESTInterface
		{
			public partial class OdagEngineGroupInterface
			{
				#region Extended_GetAllAsCondensedBySelection
				/// <summary>
				/// StandardMethod tags the method's role and HTTPSignature records verb, base and
				/// route template, but the body below builds the same route by hand, so keep the
				/// two in step when a route is edited.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/odagenginegroup?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<OdagEngineGroupCondensed> GetAllAsCondensedBySelection( Guid id,		Nullable<bool> appendPrivileges=null,
					string filter=null, string orderBy=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					// bool.ToString gives "True" or "False", so it is lowered to send
					// privileges=true or privileges=false; a null argument leaves the key out
					// entirely rather than sending false.
					if (appendPrivileges!=null)	parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter!=null)	parameters.Add("filter", filter);
					// The argument orderBy is sent under the lowercase key orderby, matching the
					// route template.
					if (orderBy!=null)	parameters.Add("orderby", orderBy);
					

					// The Guid is concatenated in its default hyphenated 36-character form, giving
					// /selection/{guid}/odagenginegroup, and the response is deserialized as a
					// list of condensed records.
					return _repositoryMain.RESTClient.Get<List<OdagEngineGroupCondensed>>("/selection/"+id+"/odagenginegroup", parameters);
				}
				#endregion
				
				
				#region Extended_GetAllBySelection
				/// <summary>
				/// Same query handling as the condensed variant, but the /full suffix asks for
				/// complete OdagEngineGroup records.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/odagenginegroup/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<OdagEngineGroup> GetAllBySelection( Guid id,		Nullable<bool> appendPrivileges=null,
					string filter=null, string orderBy=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (appendPrivileges!=null)	parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter!=null)	parameters.Add("filter", filter);
					if (orderBy!=null)	parameters.Add("orderby", orderBy);
					

					return _repositoryMain.RESTClient.Get<List<OdagEngineGroup>>("/selection/"+id+"/odagenginegroup/full", parameters);
				}
				#endregion
				
				
				#region Extended_GetCountBySelection
				/// <summary>
				/// Only a filter is accepted, since ordering and privileges have no bearing on a
				/// count.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/odagenginegroup/count?filter={filter}")]
				public int GetCountBySelection( Guid id,		
					string filter=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (filter!=null)	parameters.Add("filter", filter);
					

					// The response body is deserialized straight to an int.
					return _repositoryMain.RESTClient.Get<int>("/selection/"+id+"/odagenginegroup/count", parameters);
				}
				#endregion
				
				
				#region Extended_GetSyntheticBySelection
				/// <summary>
				/// Returns the selection as a SyntheticRootEntity, the same type
				/// UpdateSelectionBySynthetic accepts as its body.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/odagenginegroup/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection( Guid id,		Nullable<bool> appendPrivileges=null,
					string filter=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (appendPrivileges!=null)	parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter!=null)	parameters.Add("filter", filter);
					

					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/"+id+"/odagenginegroup/synthetic", parameters);
				}
				#endregion
				
				
				#region Extended_CreateTable
				[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/odagenginegroup/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable( TableDefinition tableDefinition,			string filter=null, Nullable<int> skip=null, Nullable<int> take=null, 		string sortColumn=null, Nullable<bool> orderAscending=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (filter!=null)	parameters.Add("filter", filter);
					// A set Nullable<int> prints as its plain number, so skip 20 and take 10
					// become skip=20 and take=10; either is omitted when null.
					if (skip!=null)	parameters.Add("skip", skip.ToString());
					if (take!=null)	parameters.Add("take", take.ToString());
					if (sortColumn!=null)	parameters.Add("sortColumn", sortColumn);
					// Lowered like privileges, so true goes out as orderAscending=true.
					if (orderAscending!=null)	parameters.Add("orderAscending", orderAscending.ToString().ToLower());
					

					// The server's Table and the caller's tableDefinition both go to
					// InterfaceSupport.PatchTable, and its result, not the raw response, is what
					// the caller receives.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/odagenginegroup/table", tableDefinition, parameters), tableDefinition);
				}
				#endregion
				
				
				#region Extended_CreateTableBySelection
				/// <summary>
				/// Same as CreateTable, but scoped to the selection whose Guid is placed in the
				/// path.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/odagenginegroup/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection( Guid id,		TableDefinition tableDefinition,		string filter=null, Nullable<int> skip=null, Nullable<int> take=null, 		string sortColumn=null, Nullable<bool> orderAscending=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (filter!=null)	parameters.Add("filter", filter);
					if (skip!=null)	parameters.Add("skip", skip.ToString());
					if (take!=null)	parameters.Add("take", take.ToString());
					if (sortColumn!=null)	parameters.Add("sortColumn", sortColumn);
					if (orderAscending!=null)	parameters.Add("orderAscending", orderAscending.ToString().ToLower());
					

					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/"+id+"/odagenginegroup/table", tableDefinition, parameters), tableDefinition);
				}
				#endregion
				
				
				#region Extended_CreateSelectionByType
				/// <summary>
				/// Asks the server to create a selection over engine groups; with filter null the
				/// key is omitted.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/odagenginegroup?filter={filter}")]
				public Selection CreateSelectionByType( 					string filter=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (filter!=null)	parameters.Add("filter", filter);
					

					// null is passed as the request body, and the dictionary goes by the named
					// argument parameters.
					return _repositoryMain.RESTClient.Post<Selection>("/selection/odagenginegroup", null, parameters:parameters);
				}
				#endregion
				
				
				#region Extended_UpdateSelectionBySynthetic
				[StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs", "/selection/{id}/odagenginegroup/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic( Guid id,		SyntheticRootEntity item,		string filter=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (filter!=null)	parameters.Add("filter", filter);
					

					// Whatever Put returns is discarded, since this method is void.
					_repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/"+id+"/odagenginegroup/synthetic", item, parameters);
					
				}
				#endregion
				
				
				#region Extended_DeleteBySelection
				/// <summary>
				/// Deletes through the selection route; the filter, when set, travels in the query
				/// string.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_DeleteBySelection)]
				[HTTPSignature("DELETE", "/qrs", "/selection/{id}/odagenginegroup?filter={filter}")]
				public void DeleteBySelection( Guid id,		
					string filter=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (filter!=null)	parameters.Add("filter", filter);
					

					_repositoryMain.RESTClient.Delete("/selection/"+id+"/odagenginegroup", parameters);
				}
				#endregion
				
				
				#region CRUD - Get
				/// <summary>
				/// Only privileges is optional here; the record id goes into the path.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/odagenginegroup/{id}?privileges={appendPrivileges}")]
				public OdagEngineGroup Get( Guid id,		Nullable<bool> appendPrivileges=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (appendPrivileges!=null)	parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					

					return _repositoryMain.RESTClient.Get<OdagEngineGroup>("/odagenginegroup/"+id, parameters);
				}
    			#endregion
				
				
				#region CRUD - GetAllCondensed
				/// <summary>
				/// Lists engine groups in condensed form with no selection involved, optionally
				/// filtered, ordered and with privileges appended.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/odagenginegroup?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<OdagEngineGroupCondensed> GetAllAsCondensed( Nullable<bool> appendPrivileges=null,
					string filter=null, string orderBy=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (appendPrivileges!=null)	parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter!=null)	parameters.Add("filter", filter);
					if (orderBy!=null)	parameters.Add("orderby", orderBy);
					

					return _repositoryMain.RESTClient.Get<List<OdagEngineGroupCondensed>>("/odagenginegroup", parameters);
				}
    			#endregion
				
				
				#region CRUD - GetAll
				/// <summary>
				/// Same query as GetAllAsCondensed, but /full returns complete records.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/odagenginegroup/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<OdagEngineGroup> GetAll( Nullable<bool> appendPrivileges=null,
					string filter=null, string orderBy=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (appendPrivileges!=null)	parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter!=null)	parameters.Add("filter", filter);
					if (orderBy!=null)	parameters.Add("orderby", orderBy);
					

					return _repositoryMain.RESTClient.Get<List<OdagEngineGroup>>("/odagenginegroup/full", parameters);
				}
    			#endregion
				
				
				#region CRUD - GetCount
				/// <summary>
				/// Counts engine groups across the whole type, narrowed only by filter when given.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/odagenginegroup/count?filter={filter}")]
				public int GetCount( 
					string filter=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (filter!=null)	parameters.Add("filter", filter);
					

					return _repositoryMain.RESTClient.Get<int>("/odagenginegroup/count", parameters);
				}
    			#endregion
				
				
				#region CRUD - Add
				/// <summary>
				/// excludeFromCleanUp defaults to false, so by default each created item is queued
				/// for deletion.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Add)]
				[HTTPSignature("POST", "/qrs", "/odagenginegroup?privileges={appendPrivileges}")]
				public OdagEngineGroup Add(  OdagEngineGroup item,	Nullable<bool> appendPrivileges=null, bool excludeFromCleanUp=false)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (appendPrivileges!=null)	parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					
						// item is overwritten with the server's response, so the ID used on the
						// next line is the one the server returned, not whatever the caller set
						// before posting.
						item = _repositoryMain.RESTClient.Post<OdagEngineGroup>("/odagenginegroup", item, parameters);
						// The lambda captures item after that reassignment and calls this
						// interface's Delete with its ID; here it is only stored in
						// _repositoryMain.Deletes, not run.
						if (!excludeFromCleanUp)	_repositoryMain.Deletes.Add(() => Delete(item.ID));
						return item;
				}
    			#endregion
				
				
				#region CRUD - AddMany
				/// <summary>
				/// Unlike Add, nothing is registered in Deletes for the items created here, and
				/// there is no excludeFromCleanUp switch.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_AddMany)]
				[HTTPSignature("POST", "/qrs", "/odagenginegroup/many?privileges={appendPrivileges}")]
				public List<OdagEngineGroup> AddMany(  List<OdagEngineGroup> items,
					Nullable<bool> appendPrivileges=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (appendPrivileges!=null)	parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					
					return _repositoryMain.RESTClient.Post<List<OdagEngineGroup>>("/odagenginegroup/many", items, parameters);
				}
    			#endregion
				
				
				#region CRUD - PreviewCreatePrivilege
				[StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
				[HTTPSignature("POST", "/qrs", "/odagenginegroup/previewcreateprivilege")]
				public bool PreviewCreatePrivilege( OdagEngineGroup item)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					
						// An empty dictionary is still passed, and the response body is read as a
						// bool.
						return _repositoryMain.RESTClient.Post<OdagEngineGroup, bool>("/odagenginegroup/previewcreateprivilege", item, parameters: parameters);
				}
    			#endregion
				
				
				#region CRUD - Update
				[StandardMethod(StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs", "/odagenginegroup/{id}?privileges={appendPrivileges}")]
				public OdagEngineGroup Update(  Guid id,			OdagEngineGroup item,	Nullable<bool> appendPrivileges=null)
				{
					IDictionary<string, string> parameters=new Dictionary<string, string>();
					if (appendPrivileges!=null)	parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					
					// The id in the path selects the record, item is the body, and the server's
					// version of the record is returned.
					return _repositoryMain.RESTClient.Put<OdagEngineGroup>("/odagenginegroup/"+id, item, parameters);
				}
    			#endregion
				
				
				#region CRUD - Delete
				[StandardMethod(StandardMethod.CRUD_Delete)]
				[HTTPSignature("DELETE", "/qrs", "/odagenginegroup/{id}")]
				public void Delete( Guid id)
				{
					// No query dictionary is built; the client is called with the path alone.
					_repositoryMain.RESTClient.Delete("/odagenginegroup/"+id);
				}
	   			#endregion
				
			}
		}
	}
}
