/*
 * Wraps the license-related REST endpoints of the "/qrs" service as typed C# calls, with one
 * nested class per resource: analyzer access usage, license download and login access type. Nearly
 * every method follows the same path. It builds a dictionary of query parameters, adding an
 * optional argument only when the caller supplied one, then passes the resource path, any body and
 * that dictionary to the RESTClient on the shared Main instance, and returns the deserialized
 * result. The attributes on each method record its HTTP verb, base and URL template next to the
 * code. State shared across calls lives on Main: the RESTClient, and the Deletes list that Add
 * fills with cleanup actions.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
	public abstract partial class Repository
	{
	    public partial class Main : IRESTInterface
        {
		    #region LicenseAnalyzerAccessUsageInterface
		
		    public partial class LicenseAnalyzerAccessUsageInterface
		    {
		        /// <summary>
		        /// Lists condensed analyzer access usage entries inside the selection with the
		        /// given id. A null argument is left out of the query entirely rather than sent
		        /// empty. For example, a call with only filter set produces a dictionary holding
		        /// the single key "filter".
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
		        [HTTPSignature("GET", "/qrs", "/selection/{id}/license/analyzeraccessusage?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
		        public List<LicenseAnalyzerAccessUsageCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        // A bool? prints as "True" or "False", so ToLower turns appendPrivileges =
			        // true into the query value "true"; null skips the key.
			        if (appendPrivileges.HasValue)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
			        if (filter != null)
                        queryParameters.Add("filter", filter);
			        // The C# parameter orderBy is sent under the lowercase key "orderby", which
			        // matches the template in the attribute above.
			        if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);
                    // The Guid is concatenated in its default format of hyphen-separated hex
                    // groups, so the path becomes "/selection/<guid>/license/analyzeraccessusage".
                    return _repositoryMain.RESTClient.Get<List<LicenseAnalyzerAccessUsageCondensed>>("/selection/"+id+"/license/analyzeraccessusage", queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Uses the same query building as the condensed variant, but the "/full" suffix
		        /// returns complete LicenseAnalyzerAccessUsage objects instead of the condensed
		        /// type.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
		        [HTTPSignature("GET", "/qrs", "/selection/{id}/license/analyzeraccessusage/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
		        public List<LicenseAnalyzerAccessUsage> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (appendPrivileges.HasValue)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
			        if (filter != null)
                        queryParameters.Add("filter", filter);
			        if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<LicenseAnalyzerAccessUsage>>("/selection/"+id+"/license/analyzeraccessusage/full", queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Counts the entries in the selection that match filter. There are no orderby or
		        /// privileges arguments, so "filter" is the only key that can appear in the query.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
		        [HTTPSignature("GET", "/qrs", "/selection/{id}/license/analyzeraccessusage/count?filter={filter}")]
		        public int GetCountBySelection(Guid id, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (filter != null)
                        queryParameters.Add("filter", filter);
                    // The generic Get call deserializes the response directly to int.
                    return _repositoryMain.RESTClient.Get<int>("/selection/"+id+"/license/analyzeraccessusage/count", queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Returns a single SyntheticRootEntity for the selection rather than a list. The
		        /// only optional inputs are the privileges flag and the filter.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
		        [HTTPSignature("GET", "/qrs", "/selection/{id}/license/analyzeraccessusage/synthetic?filter={filter}&privileges={appendPrivileges}")]
		        public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (appendPrivileges.HasValue)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
			        if (filter != null)
                        queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/"+id+"/license/analyzeraccessusage/synthetic", queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Posts a TableDefinition and returns the server's Table only after passing it
		        /// through InterfaceSupport.PatchTable together with the same definition, so
		        /// callers receive PatchTable's result, not the raw response.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_CreateTable)]
		        [HTTPSignature("POST", "/qrs", "/license/analyzeraccessusage/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
		        public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (filter != null)
                        queryParameters.Add("filter", filter);
			        // skip and take are converted with int.ToString, so skip = 20 and take = 10
			        // add "20" and "10". A null value leaves the key out, and no range check is
			        // done here.
			        if (skip.HasValue)
                        queryParameters.Add("skip", skip.ToString());
			        if (take.HasValue)
                        queryParameters.Add("take", take.ToString());
			        if (sortColumn != null)
                        queryParameters.Add("sortColumn", sortColumn);
			        // orderAscending = false becomes the query value "false" after ToLower.
			        if (orderAscending.HasValue)
                        queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The definition travels as the request body, while filter, paging and sorting
                    // travel in the query string.
                    var table = _repositoryMain.RESTClient.Post<TableDefinition, Table>("/license/analyzeraccessusage/table", tableDefinition, queryParameters, null, true);
                    return InterfaceSupport.PatchTable(table, tableDefinition);
		        }
		
		        /// <summary>
		        /// Works like CreateTable but is scoped to one selection: the id goes into the
		        /// path, and the query and PatchTable step are built the same way.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
		        [HTTPSignature("POST", "/qrs", "/selection/{id}/license/analyzeraccessusage/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
		        public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (filter != null)
                        queryParameters.Add("filter", filter);
			        if (skip.HasValue)
                        queryParameters.Add("skip", skip.ToString());
			        if (take.HasValue)
                        queryParameters.Add("take", take.ToString());
			        if (sortColumn != null)
                        queryParameters.Add("sortColumn", sortColumn);
			        if (orderAscending.HasValue)
                        queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    var table = _repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/"+id+"/license/analyzeraccessusage/table", tableDefinition, queryParameters, null, true);
                    return InterfaceSupport.PatchTable(table, tableDefinition);
		        }
		
		        /// <summary>
		        /// Creates a selection over the analyzer access usage entries that match filter.
		        /// The path carries no id, and the server's answer is deserialized as a Selection.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
		        [HTTPSignature("POST", "/qrs", "/selection/license/analyzeraccessusage?filter={filter}")]
		        public Selection CreateSelectionByType(string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (filter != null)
                        queryParameters.Add("filter", filter);
                    // The request has no body, so the body type argument is object and its value
                    // is null; only the optional filter query goes with it.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/license/analyzeraccessusage", null, queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Fetches one entry by id. The id is placed in the path, and privileges is the
		        /// only optional query key.
		        /// </summary>
		        [StandardMethod(StandardMethod.CRUD_Get)]
		        [HTTPSignature("GET", "/qrs", "/license/analyzeraccessusage/{id}?privileges={appendPrivileges}")]
		        public LicenseAnalyzerAccessUsage Get(Guid id, bool? appendPrivileges = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (appendPrivileges.HasValue)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Get<LicenseAnalyzerAccessUsage>("/license/analyzeraccessusage/"+id, queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Unscoped counterpart of GetAllAsCondensedBySelection. It takes the same three
		        /// optional query keys, but the path has no /selection/{id} prefix.
		        /// </summary>
		        [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
		        [HTTPSignature("GET", "/qrs", "/license/analyzeraccessusage?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
		        public List<LicenseAnalyzerAccessUsageCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (appendPrivileges.HasValue)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
			        if (filter != null)
                        queryParameters.Add("filter", filter);
			        if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<LicenseAnalyzerAccessUsageCondensed>>("/license/analyzeraccessusage", queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Returns full objects across all entries. The filter and orderby strings are
		        /// passed through untouched, so their syntax is whatever the server accepts.
		        /// </summary>
		        [StandardMethod(StandardMethod.CRUD_GetAll)]
		        [HTTPSignature("GET", "/qrs", "/license/analyzeraccessusage/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
		        public List<LicenseAnalyzerAccessUsage> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (appendPrivileges.HasValue)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
			        if (filter != null)
                        queryParameters.Add("filter", filter);
			        if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<LicenseAnalyzerAccessUsage>>("/license/analyzeraccessusage/full", queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Returns the total count, optionally narrowed by filter. When filter is null, an
		        /// empty query dictionary is sent.
		        /// </summary>
		        [StandardMethod(StandardMethod.CRUD_GetCount)]
		        [HTTPSignature("GET", "/qrs", "/license/analyzeraccessusage/count?filter={filter}")]
		        public int GetCount(string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (filter != null)
                        queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>("/license/analyzeraccessusage/count", queryParameters, null, true);
		        }
		
		    }
		
		    #endregion
		
		
		
		    #region LicenseDownloadInterface
		
		    /// <summary>
		    /// Wraps the single license download endpoint. Unlike the other two groups, it has no
		    /// StandardMethod attribute and is not declared partial.
		    /// </summary>
		    public class LicenseDownloadInterface
		    {
		        /// <summary>
		        /// The Main instance whose RESTClient carries every request from this class. It is
		        /// set once in the constructor and never reassigned.
		        /// </summary>
		        private readonly Main _repositoryMain;
		
		        /// <summary>
		        /// Takes the owning Main so this group reuses that instance's client instead of
		        /// holding its own.
		        /// </summary>
		        public LicenseDownloadInterface(Main repositoryMain)
		        {
		            _repositoryMain = repositoryMain;
		        }
		
		        /// <summary>
		        /// Requests a license download and returns the response deserialized as a string.
		        /// </summary>
		        [HTTPSignature("GET", "/qrs", "/license/download?serial={serial}&control={control}&user={user}&org={org}")]
		        public string GetByName (string serial, string control, string user, string org)
                {
                    var path = "/license/download";
                    // All four keys are added on every call whatever their values, unlike the
                    // optional keys elsewhere. A Dictionary accepts null values, so a null
                    // argument still produces an entry under its key.
                    var queryParameters = new Dictionary<string, string>();
                    queryParameters.Add("serial", serial);
                    queryParameters.Add("control", control);
                    queryParameters.Add("user", user);
                    queryParameters.Add("org", org);
                    var result = _repositoryMain.RESTClient.Get<string>(path, queryParameters, null, true);
                    return result;
		        }
		    }
		
		    #endregion
		
		
		
		    #region LicenseLoginAccessTypeInterface
		
		    public partial class LicenseLoginAccessTypeInterface
		    {
		        /// <summary>
		        /// Plays the same role as in LicenseDownloadInterface: it is the shared Main whose
		        /// RESTClient and Deletes list this class uses.
		        /// </summary>
		        private readonly Main _repositoryMain;
		
		        public LicenseLoginAccessTypeInterface(Main repositoryMain)
		        {
		            _repositoryMain = repositoryMain;
		        }
		
		        /// <summary>
		        /// Lists condensed login access types in a selection. Query building and path shape
		        /// match the analyzer access usage methods, with loginaccesstype in place of
		        /// analyzeraccessusage.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
		        [HTTPSignature("GET", "/qrs", "/selection/{id}/license/loginaccesstype?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
		        public List<LicenseLoginAccessTypeCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (appendPrivileges.HasValue)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
			        if (filter != null)
                        queryParameters.Add("filter", filter);
			        if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<LicenseLoginAccessTypeCondensed>>("/selection/"+id+"/license/loginaccesstype", queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// The "/full" variant returns complete LicenseLoginAccessType objects for the
		        /// selection.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
		        [HTTPSignature("GET", "/qrs", "/selection/{id}/license/loginaccesstype/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
		        public List<LicenseLoginAccessType> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (appendPrivileges.HasValue)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
			        if (filter != null)
                        queryParameters.Add("filter", filter);
			        if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<LicenseLoginAccessType>>("/selection/"+id+"/license/loginaccesstype/full", queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Counts the login access types in the selection; only the filter key can be sent.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
		        [HTTPSignature("GET", "/qrs", "/selection/{id}/license/loginaccesstype/count?filter={filter}")]
		        public int GetCountBySelection(Guid id, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (filter != null)
                        queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>("/selection/"+id+"/license/loginaccesstype/count", queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Returns the selection's synthetic view as one SyntheticRootEntity, with the
		        /// optional privileges and filter keys.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
		        [HTTPSignature("GET", "/qrs", "/selection/{id}/license/loginaccesstype/synthetic?filter={filter}&privileges={appendPrivileges}")]
		        public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (appendPrivileges.HasValue)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
			        if (filter != null)
                        queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/"+id+"/license/loginaccesstype/synthetic", queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Posts the definition to the unscoped table endpoint and returns the result of
		        /// PatchTable, just as the analyzer access usage CreateTable does.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_CreateTable)]
		        [HTTPSignature("POST", "/qrs", "/license/loginaccesstype/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
		        public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (filter != null)
                        queryParameters.Add("filter", filter);
			        if (skip.HasValue)
                        queryParameters.Add("skip", skip.ToString());
			        if (take.HasValue)
                        queryParameters.Add("take", take.ToString());
			        if (sortColumn != null)
                        queryParameters.Add("sortColumn", sortColumn);
			        if (orderAscending.HasValue)
                        queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    var table = _repositoryMain.RESTClient.Post<TableDefinition, Table>("/license/loginaccesstype/table", tableDefinition, queryParameters, null, true);
                    return InterfaceSupport.PatchTable(table, tableDefinition);
		        }
		
		        /// <summary>
		        /// Selection-scoped table. The id goes into the path, and paging values such as
		        /// skip = 0 and take = 50 become "0" and "50" in the query.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
		        [HTTPSignature("POST", "/qrs", "/selection/{id}/license/loginaccesstype/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
		        public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (filter != null)
                        queryParameters.Add("filter", filter);
			        if (skip.HasValue)
                        queryParameters.Add("skip", skip.ToString());
			        if (take.HasValue)
                        queryParameters.Add("take", take.ToString());
			        if (sortColumn != null)
                        queryParameters.Add("sortColumn", sortColumn);
			        if (orderAscending.HasValue)
                        queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    var table = _repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/"+id+"/license/loginaccesstype/table", tableDefinition, queryParameters, null, true);
                    return InterfaceSupport.PatchTable(table, tableDefinition);
		        }
		
		        /// <summary>
		        /// Creates a selection over the login access types that match filter. It sends a
		        /// null body and returns the server's Selection.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
		        [HTTPSignature("POST", "/qrs", "/selection/license/loginaccesstype?filter={filter}")]
		        public Selection CreateSelectionByType(string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (filter != null)
                        queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/license/loginaccesstype", null, queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Sends item as the PUT body to the selection's synthetic endpoint. The method
		        /// returns nothing, so no server response reaches the caller.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
		        [HTTPSignature("PUT", "/qrs", "/selection/{id}/license/loginaccesstype/synthetic?filter={filter}")]
		        public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (filter != null)
                        queryParameters.Add("filter", filter);
                    _repositoryMain.RESTClient.Put("/selection/"+id+"/license/loginaccesstype/synthetic", item, queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Deletes the login access types in the selection that match filter. Here the
		        /// client's Delete receives only the path, the query and null, with no trailing
		        /// true argument.
		        /// </summary>
		        [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
		        [HTTPSignature("DELETE", "/qrs", "/selection/{id}/license/loginaccesstype?filter={filter}")]
		        public void DeleteBySelection(Guid id, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (filter != null)
                        queryParameters.Add("filter", filter);
                    _repositoryMain.RESTClient.Delete("/selection/"+id+"/license/loginaccesstype", queryParameters, null);
		        }
		
		        /// <summary>
		        /// Fetches one login access type by id, adding the privileges flag only when it has
		        /// a value.
		        /// </summary>
		        [StandardMethod(StandardMethod.CRUD_Get)]
		        [HTTPSignature("GET", "/qrs", "/license/loginaccesstype/{id}?privileges={appendPrivileges}")]
		        public LicenseLoginAccessType Get(Guid id, bool? appendPrivileges = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (appendPrivileges.HasValue)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Get<LicenseLoginAccessType>("/license/loginaccesstype/"+id, queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Lists every login access type in condensed form, with the same optional
		        /// privileges, filter and orderby keys.
		        /// </summary>
		        [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
		        [HTTPSignature("GET", "/qrs", "/license/loginaccesstype?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
		        public List<LicenseLoginAccessTypeCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (appendPrivileges.HasValue)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
			        if (filter != null)
                        queryParameters.Add("filter", filter);
			        if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<LicenseLoginAccessTypeCondensed>>("/license/loginaccesstype", queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Full-object counterpart of GetAllAsCondensed, served from the "/full" path.
		        /// </summary>
		        [StandardMethod(StandardMethod.CRUD_GetAll)]
		        [HTTPSignature("GET", "/qrs", "/license/loginaccesstype/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
		        public List<LicenseLoginAccessType> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (appendPrivileges.HasValue)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
			        if (filter != null)
                        queryParameters.Add("filter", filter);
			        if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<LicenseLoginAccessType>>("/license/loginaccesstype/full", queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Counts the login access types that match filter, or all of them when filter is
		        /// null.
		        /// </summary>
		        [StandardMethod(StandardMethod.CRUD_GetCount)]
		        [HTTPSignature("GET", "/qrs", "/license/loginaccesstype/count?filter={filter}")]
		        public int GetCount(string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (filter != null)
                        queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>("/license/loginaccesstype/count", queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Creates one login access type and returns the server's copy. Unless
		        /// excludeFromCleanUp is true, it also appends to Main.Deletes an action that
		        /// deletes that entry by ID. If Post throws, the exception leaves the method before
		        /// anything is queued.
		        /// </summary>
		        [StandardMethod(StandardMethod.CRUD_Add)]
		        [HTTPSignature("POST", "/qrs", "/license/loginaccesstype?privileges={appendPrivileges}")]
		        public LicenseLoginAccessType Add(LicenseLoginAccessType item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (appendPrivileges.HasValue)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // item is overwritten with the returned object before the lambda below is
                    // built. The cleanup therefore deletes by the ID in the server's reply, not by
                    // any ID on the caller's original object.
                    item = _repositoryMain.RESTClient.Post<LicenseLoginAccessType>("/license/loginaccesstype", item, queryParameters, null, true);
                    if (!excludeFromCleanUp)
                        _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    return item;
		        }
		
		        /// <summary>
		        /// Posts the whole list in one request to "/many" and returns the server's list.
		        /// Unlike Add, it queues no cleanup actions for the created items.
		        /// </summary>
		        [StandardMethod(StandardMethod.CRUD_AddMany)]
		        [HTTPSignature("POST", "/qrs", "/license/loginaccesstype/many?privileges={appendPrivileges}")]
		        public List<LicenseLoginAccessType> AddMany(List<LicenseLoginAccessType> items, bool? appendPrivileges = null)
                {
                    var queryParameters = new Dictionary<string, string>();
			        if (appendPrivileges.HasValue)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Post<List<LicenseLoginAccessType>>("/license/loginaccesstype/many", items, queryParameters, null, true);
		        }
		
		        /// <summary>
		        /// Posts item to the previewcreateprivilege endpoint and returns the server's bool
		        /// answer. No query parameters are sent, so null is passed in place of a
		        /// dictionary.
		        /// </summary>
		        [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
		        [HTTPSignature("POST", "/qrs", "/license/loginaccesstype/previewcreateprivilege")]
		        public bool PreviewCreatePrivilege(LicenseLoginAccessType item)
                {
                    return _repositoryMain.RESTClient.Post<LicenseLoginAccessType, bool>("/license/loginaccesstype/previewcreateprivilege", item, null, null, true);
		        }
		    }
		
		    #endregion
	    }
	}
}
