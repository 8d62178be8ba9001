/*
 * Wraps system info reads under /qrs. Selection-scoped list, full-list and synthetic calls put a
 * selection id into /selection/{id}/systeminfo, and CreateTable posts to /systeminfo/table. Each
 * method builds a query dictionary from only the optional arguments that are non-null and hands it
 * to the RESTClient of the Main passed to the constructor. CreateTable runs the server's Table
 * through InterfaceSupport.PatchTable with the definition it sent.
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
      public partial class SystemInfoInterface
      {
        /// <summary>
        /// Set once in the constructor; every request in this class goes through its RESTClient.
        /// </summary>
        private readonly Main _repositoryMain;

        public SystemInfoInterface(Main repositoryMain)
        {
          _repositoryMain = repositoryMain;
        }
        
        [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
        [HTTPSignature("GET", "/qrs", "/selection/{id}/systeminfo?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public List<SystemInfoCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
          // Keys appear only for supplied arguments, so calling with just an id sends a bare path
          // with no query.
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          // A bool? prints as True or False, and ToLower turns appendPrivileges = true into
          // privileges=true.
          if (appendPrivileges.HasValue) restQueryDictionary.Add("privileges", appendPrivileges.ToString().ToLower());
          if (filter != null) restQueryDictionary.Add("filter", filter);
		      if(orderBy != null) restQueryDictionary.Add("orderby", orderBy);

	        // id is concatenated in default Guid form, and the reply is read as a list of
	        // condensed entries.
	        return _repositoryMain.RESTClient.Get<List<SystemInfoCondensed>>("/selection/" + id + "/systeminfo", restQueryDictionary, null, true); 
        }
        
        [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
        [HTTPSignature("GET", "/qrs", "/selection/{id}/systeminfo/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public List<SystemInfo> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (appendPrivileges.HasValue) restQueryDictionary.Add("privileges", appendPrivileges.ToString().ToLower());
          if (filter != null) restQueryDictionary.Add("filter", filter);
		      if(orderBy != null) restQueryDictionary.Add("orderby", orderBy);

	        // The arguments are the same as the condensed call, but the /full suffix returns
	        // complete SystemInfo objects.
	        return _repositoryMain.RESTClient.Get<List<SystemInfo>>("/selection/" + id + "/systeminfo/full", restQueryDictionary, null, true); 
        }
        
        [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
        [HTTPSignature("GET", "/qrs", "/selection/{id}/systeminfo/synthetic?filter={filter}&privileges={appendPrivileges}")]
        public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
        {
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (appendPrivileges.HasValue) restQueryDictionary.Add("privileges", appendPrivileges.ToString().ToLower());
          if (filter != null) restQueryDictionary.Add("filter", filter);

	        // There is no orderby key here, and the reply is a single SyntheticRootEntity rather
	        // than a list.
	        return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/systeminfo/synthetic", restQueryDictionary, null, true); 
        }
        
        [StandardMethod(StandardMethod.Extended_CreateTable)]
        [HTTPSignature("POST", "/qrs", "/systeminfo/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
        public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
        {
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          if (filter != null) restQueryDictionary.Add("filter", filter);
          // skip = 0 is still sent as skip=0, because only null leaves the key out.
          if (skip.HasValue) restQueryDictionary.Add("skip", skip.ToString());
          if (take.HasValue) restQueryDictionary.Add("take", take.ToString());
          if (sortColumn != null) restQueryDictionary.Add("sortColumn", sortColumn);
          if (orderAscending.HasValue) restQueryDictionary.Add("orderAscending", orderAscending.ToString().ToLower());

          // The TableDefinition is both the POST body and the second argument to PatchTable, which
          // receives the server's Table before it is returned.
          return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/systeminfo/table", tableDefinition, restQueryDictionary, null, true), tableDefinition);
        }
      }
    }
  }
}
