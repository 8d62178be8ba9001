/*
 * Maps sync session reads under /qrs onto typed calls in two families: plain routes on
 * /syncsession, and selection-scoped routes that put a selection id into
 * /selection/{id}/syncsession. CreateSelectionByType posts to /selection/syncsession and returns a
 * Selection. The BySelection methods and CreateTableBySelection take a selection id in their path.
 * Every method builds a fresh query dictionary from the optional arguments that are non-null and
 * passes it to the RESTClient of the Main given to the constructor. The two table methods also
 * pass the server's reply through InterfaceSupport.PatchTable together with the definition they
 * sent.
 */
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
      public class SyncSessionInterface
      {
        /// <summary>
        /// Set once in the constructor; every request in this class goes through its RESTClient.
        /// </summary>
        private readonly Main _repositoryMain;

        public SyncSessionInterface(Main repositoryMain)
        {
          _repositoryMain = repositoryMain;
        }
        
        [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
        [HTTPSignature("GET", "/qrs", "/selection/{id}/syncsession?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public List<SyncSessionCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
          // Only supplied arguments become keys. With only filter given, the dictionary holds a
          // single filter entry.
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          // appendPrivileges = false is sent as privileges=false, which differs from null, where
          // the key is omitted.
          if (appendPrivileges.HasValue) restQueryDictionary.Add("privileges", appendPrivileges.ToString().ToLower());
          if (filter != null) restQueryDictionary.Add("filter", filter);
		      if(orderBy != null) restQueryDictionary.Add("orderby", orderBy);

	        // id is concatenated into the path in default Guid form, and the reply is read as
	        // condensed sessions.
	        return _repositoryMain.RESTClient.Get<List<SyncSessionCondensed>>("/selection/" + id + "/syncsession", restQueryDictionary, null, true); 
        }
        
        [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
        [HTTPSignature("GET", "/qrs", "/selection/{id}/syncsession/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public List<SyncSession> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
          // The arguments match the condensed call; only the /full suffix and the SyncSession
          // element type differ.
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (appendPrivileges.HasValue) restQueryDictionary.Add("privileges", appendPrivileges.ToString().ToLower());
          if (filter != null) restQueryDictionary.Add("filter", filter);
		      if(orderBy != null) restQueryDictionary.Add("orderby", orderBy);

	        return _repositoryMain.RESTClient.Get<List<SyncSession>>("/selection/" + id + "/syncsession/full", restQueryDictionary, null, true); 
        }
        
        [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
        [HTTPSignature("GET", "/qrs", "/selection/{id}/syncsession/count?filter={filter}")]
        public int GetCountBySelection(Guid id, string filter = null)
        {
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (filter != null) restQueryDictionary.Add("filter", filter);

	        // The count route takes only filter, and its reply is read as a single int.
	        return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/syncsession/count", restQueryDictionary, null, true); 
        }
        
        [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
        [HTTPSignature("GET", "/qrs", "/selection/{id}/syncsession/synthetic?filter={filter}&privileges={appendPrivileges}")]
        public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
        {
          // The synthetic route accepts privileges and filter but no orderby. Its reply is one
          // SyntheticRootEntity, not a list.
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (appendPrivileges.HasValue) restQueryDictionary.Add("privileges", appendPrivileges.ToString().ToLower());
          if (filter != null) restQueryDictionary.Add("filter", filter);

	        return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/syncsession/synthetic", restQueryDictionary, null, true); 
        }
        
        [StandardMethod(StandardMethod.Extended_CreateTable)]
        [HTTPSignature("POST", "/qrs", "/syncsession/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
        public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
        {
          // skip and take go out as decimal strings, so skip = 40 and take = 20 send skip=40 and
          // take=20. sortColumn and orderAscending keep their camel-case keys, unlike the
          // lower-case orderby used by the list calls.
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (filter != null) restQueryDictionary.Add("filter", filter);
          if (skip.HasValue) restQueryDictionary.Add("skip", skip.ToString());
          if (take.HasValue) restQueryDictionary.Add("take", take.ToString());
          if (sortColumn != null) restQueryDictionary.Add("sortColumn", sortColumn);
          // orderAscending = false is sent as false, while null leaves the key out altogether.
          if (orderAscending.HasValue) restQueryDictionary.Add("orderAscending", orderAscending.ToString().ToLower());

          // The TableDefinition is both the POST body and the second argument to PatchTable, which
          // receives the server's Table before it is returned.
          return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/syncsession/table", tableDefinition, restQueryDictionary, null, true), tableDefinition);
        }
        
        [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
        [HTTPSignature("POST", "/qrs", "/selection/{id}/syncsession/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
        public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
        {
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (filter != null) restQueryDictionary.Add("filter", filter);
          if (skip.HasValue) restQueryDictionary.Add("skip", skip.ToString());
          if (take.HasValue) restQueryDictionary.Add("take", take.ToString());
          if (sortColumn != null) restQueryDictionary.Add("sortColumn", sortColumn);
          if (orderAscending.HasValue) restQueryDictionary.Add("orderAscending", orderAscending.ToString().ToLower());

          // This is identical to CreateTable except that the selection id scopes the route.
          return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/syncsession/table", tableDefinition, restQueryDictionary, null, true), tableDefinition);
        }
        
        [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
        [HTTPSignature("POST", "/qrs", "/selection/syncsession?filter={filter}")]
        public Selection CreateSelectionByType(string filter = null)
        {
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (filter != null) restQueryDictionary.Add("filter", filter);

          // The body is a null object, so all caller input travels in the filter query parameter.
          // Omitting filter sends no query at all.
          return _repositoryMain.RESTClient.Post<object, Selection>("/selection/syncsession", null, restQueryDictionary, null, true);
        }
        
        [StandardMethod(StandardMethod.CRUD_Get)]
        [HTTPSignature("GET", "/qrs", "/syncsession/{id}?privileges={appendPrivileges}")]
        public SyncSession Get(Guid id, bool? appendPrivileges = null)
        {
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (appendPrivileges.HasValue) restQueryDictionary.Add("privileges", appendPrivileges.ToString().ToLower());

          // Only the privileges flag can be added here, since id is part of the path.
          return _repositoryMain.RESTClient.Get<SyncSession>("/syncsession/" + id, restQueryDictionary, null, true); 
        }
        
        [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
        [HTTPSignature("GET", "/qrs", "/syncsession?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public List<SyncSessionCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (appendPrivileges.HasValue) restQueryDictionary.Add("privileges", appendPrivileges.ToString().ToLower());
          if (filter != null) restQueryDictionary.Add("filter", filter);
		      if(orderBy != null) restQueryDictionary.Add("orderby", orderBy);

	        // This is the unscoped counterpart of GetAllAsCondensedBySelection, with the same keys
	        // but no selection id.
	        return _repositoryMain.RESTClient.Get<List<SyncSessionCondensed>>("/syncsession", restQueryDictionary, null, true); 
        }
        
        [StandardMethod(StandardMethod.CRUD_GetAll)]
        [HTTPSignature("GET", "/qrs", "/syncsession/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public List<SyncSession> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (appendPrivileges.HasValue) restQueryDictionary.Add("privileges", appendPrivileges.ToString().ToLower());
          if (filter != null) restQueryDictionary.Add("filter", filter);
		      if(orderBy != null) restQueryDictionary.Add("orderby", orderBy);

	        // The /full route returns complete SyncSession objects for the same query keys.
	        return _repositoryMain.RESTClient.Get<List<SyncSession>>("/syncsession/full", restQueryDictionary, null, true); 
        }
        
        [StandardMethod(StandardMethod.CRUD_GetCount)]
        [HTTPSignature("GET", "/qrs", "/syncsession/count?filter={filter}")]
        public int GetCount(string filter = null)
        {
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (filter != null) restQueryDictionary.Add("filter", filter);

	        // The reply is read as a single int counting the sessions that match filter.
	        return _repositoryMain.RESTClient.Get<int>("/syncsession/count", restQueryDictionary, null, true); 
        }
      }
    }
  }
}
