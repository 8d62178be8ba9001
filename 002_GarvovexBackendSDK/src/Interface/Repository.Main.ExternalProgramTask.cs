/*
 * Most methods here turn their optional arguments into a fresh string dictionary of query keys and
 * pass it, with a path built by concatenating ids, to the RESTClient of a shared Main. A key is
 * added only when its argument is non-null, with bools sent lower-case and ints sent as plain
 * digits. Selection-scoped methods put the selection id first in the path as /selection/{id}/...,
 * while the standard methods address a single entity or the whole collection. Add methods post
 * first and then queue a delete delegate on Main.Deletes, which a later cleanup pass can run.
 * AddMany and PreviewCreatePrivilege never touch that list. The operational, failover and file
 * reference interfaces get their Main through their constructors and keep it in a readonly field.
 */
namespace Garvovex.Backend.SDK.Interface
{
    using System;
    using System.Collections.Generic;

    using Interface.Attributes;
    using Model;


    public abstract partial class Repository
    {

        public partial class Main : IRESTInterface
        {

            public partial class ExternalProgramTaskInterface
            {
                /// <summary>
                /// The selection id goes into the path, so the tasks removed are those the server
                /// holds under that selection when the call is made, narrowed by filter if one is
                /// given. This method does not touch Main.Deletes, so delegates that Add queued for
                /// the same tasks stay queued.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/externalprogramtask?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    // Each call builds a fresh dictionary, so parameters never carry over between
                    // requests, and a null filter leaves the query empty.
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    // The key is the lower-case string filter, which matches the {filter}
                    // placeholder in the HTTPSignature above.
                    if (filter != null) queryParams.Add("filter", filter);
                    // Removes every external program task in the selection that matches filter;
                    // with no filter, the request is sent without a filter parameter.
                    _repositoryMain.RESTClient.Delete("/selection/" + id + "/externalprogramtask", queryParams);
                }

                /// <summary>
                /// Fetches one task by id. The Get, Post and Put calls in this class pass two
                /// trailing arguments, null and true, to RESTClient, while the Delete calls do not.
                /// New calls need the same arguments to behave like their neighbours.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/externalprogramtask/{id}?privileges={appendPrivileges}")]
                public ExternalProgramTask Get(Guid id, bool? appendPrivileges = null)
                {
                    // The dictionary starts empty, so a call with appendPrivileges null sends only
                    // the id path.
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    // bool.ToString() yields "True" or "False"; lowering gives "true" or "false"
                    // for the query string. A null flag sends no privileges parameter at all.
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The Guid is concatenated with its default ToString, which gives the
                    // hyphenated 8-4-4-4-12 hex form, so the path is /externalprogramtask/
                    // followed by 36 characters.
                    return _repositoryMain.RESTClient.Get<ExternalProgramTask>("/externalprogramtask/" + id, queryParams, null, true);
                }

                /// <summary>
                /// Returns the condensed list from the base path. GetAll below differs only by the
                /// /full suffix and its element type, and both take the same three optional
                /// arguments in the same order.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/externalprogramtask?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExternalProgramTaskCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
					// Each optional argument maps to its own key. For example, appendPrivileges
					// false, filter null and orderBy "name" produce exactly two keys:
					// privileges=false and orderby=name.
					if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParams.Add("filter", filter);
					// The key is orderby in lower case, although the parameter is named orderBy.
					if (orderBy != null) queryParams.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<ExternalProgramTaskCondensed>>("/externalprogramtask", queryParams, null, true);
                }

                /// <summary>
                /// Full entities for the whole collection. The query building is the same as in
                /// GetAllAsCondensed, so a change to one usually belongs in both.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/externalprogramtask/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExternalProgramTask> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParams.Add("filter", filter);
					if (orderBy != null) queryParams.Add("orderby", orderBy);
                    // The response is deserialized as a list of full ExternalProgramTask objects
                    // rather than the condensed type.
                    return _repositoryMain.RESTClient.Get<List<ExternalProgramTask>>("/externalprogramtask/full", queryParams, null, true);
                }

                /// <summary>
                /// Takes only a filter, so no privileges key is ever sent for a count.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/externalprogramtask/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    // Get<int> reads the response body as a single integer.
                    return _repositoryMain.RESTClient.Get<int>("/externalprogramtask/count", queryParams, null, true);
                }

                /// <summary>
                /// excludeFromCleanUp defaults to false, so a plain Add(item) queues a delete.
                /// appendPrivileges affects only the POST query and is not carried into the queued
                /// delete.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/externalprogramtask?privileges={appendPrivileges}")]
                public ExternalProgramTask Add(ExternalProgramTask item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The returned entity replaces the argument so the cleanup delegate below
                    // captures the server-assigned ID, not the ID of the object that was sent.
                    item = _repositoryMain.RESTClient.Post<ExternalProgramTask>("/externalprogramtask", item, queryParams, null, true);
                    // Cleanup is registered only after the POST succeeds, so a failed add leaves
                    // nothing queued; the lambda reads item when it runs, so it deletes whatever
                    // item refers to at that moment.
                    if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    // Reassigning item rebinds only the local parameter. The caller's own variable
                    // still refers to the object it passed in, so use the returned object to get
                    // what the server holds.
                    return item;
                }

                /// <summary>
                /// Sends the whole list in one POST to the /many path and returns the server's
                /// list. This method has no excludeFromCleanUp parameter.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/externalprogramtask/many?privileges={appendPrivileges}")]
                public List<ExternalProgramTask> AddMany(List<ExternalProgramTask> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    // Unlike Add, items created here are never queued in Deletes, so they outlive
                    // any cleanup pass unless deleted explicitly.
                    return _repositoryMain.RESTClient.Post<List<ExternalProgramTask>>("/externalprogramtask/many", items, queryParams, null, true);
                }

                /// <summary>
                /// Unlike Add, a null goes where the query dictionary would be, so appendPrivileges
                /// cannot be requested for a preview.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/externalprogramtask/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(ExternalProgramTask item)
                {
                    // Sends the candidate task and reads back a bool; nothing is created, and no
                    // privileges parameter is passed.
                    return _repositoryMain.RESTClient.Post<ExternalProgramTask, bool>("/externalprogramtask/previewcreateprivilege", item, null, null, true);
                }

                /// <summary>
                /// The id argument is not checked against item.ID. Both are sent exactly as given.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/externalprogramtask/{id}?privileges={appendPrivileges}")]
                public ExternalProgramTask Update(Guid id, ExternalProgramTask item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The ID in the path picks the target; item supplies the new state and the
                    // server's version is returned.
                    return _repositoryMain.RESTClient.Put<ExternalProgramTask>("/externalprogramtask/" + id, item, queryParams, null, true);
                }

                /// <summary>
                /// Calling this does not remove anything from Main.Deletes. A delegate that Add
                /// queued for the same id stays queued and sends this same request again when it
                /// runs.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/externalprogramtask/{id}")]
                public void Delete(Guid id)
                {
                    // No query parameters; this is also the call the Add cleanup delegate invokes.
                    _repositoryMain.RESTClient.Delete("/externalprogramtask/" + id);
                }
                
                
            }

            /// <summary>
            /// Wraps the run-state endpoints of external program tasks; every request goes through
            /// the RESTClient of the Main passed in.
            /// </summary>
            public class ExternalProgramTaskOperationalInterface
            {
                /// <summary>
                /// Set once in the constructor and never reassigned, so all calls share that Main's
                /// client and Deletes list.
                /// </summary>
                private readonly Main _repositoryMain;

                /// <summary>
                /// Stores the given Main without checking it, so the interface uses that instance's
                /// RESTClient and Deletes list for as long as it lives.
                /// </summary>
                public ExternalProgramTaskOperationalInterface(Main repositoryMain)
                {
                    // A null Main is accepted here and fails only when a method dereferences
                    // RESTClient.
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Operational records for the tasks in one selection, returned as condensed
                /// entities. GetAllBySelection below uses the /full suffix for complete records.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/externalprogramtaskoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExternalProgramTaskOperationalCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    if (orderBy != null) queryParams.Add("orderby", orderBy);
                    // The path is /selection/{id}/externalprogramtaskoperational. The same
                    // trailing null and true arguments are passed as in the task interface.
                    return _repositoryMain.RESTClient.Get<List<ExternalProgramTaskOperationalCondensed>>("/selection/" + id + "/externalprogramtaskoperational", queryParams, null, true);
                }

                /// <summary>
                /// Same arguments and query keys as the condensed selection call. Only the /full
                /// suffix and the element type differ.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/externalprogramtaskoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExternalProgramTaskOperational> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    if (orderBy != null) queryParams.Add("orderby", orderBy);
                    // Returns full ExternalProgramTaskOperational objects for the selection.
                    return _repositoryMain.RESTClient.Get<List<ExternalProgramTaskOperational>>("/selection/" + id + "/externalprogramtaskoperational/full", queryParams, null, true);
                }

                /// <summary>
                /// Counts the records in the selection that match filter. As with GetCount, no
                /// privileges key is sent.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/externalprogramtaskoperational/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    // The count path adds /count after the selection-scoped collection path.
                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/externalprogramtaskoperational/count", queryParams, null, true);
                }

                /// <summary>
                /// Returns one SyntheticRootEntity for the whole selection rather than a list. That
                /// is the type UpdateSelectionBySynthetic accepts for the same selection id.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/externalprogramtaskoperational/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    // Privileges and filter are the only keys here. A synthetic read has no
                    // ordering parameter.
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/externalprogramtaskoperational/synthetic", queryParams, null, true);
                }
                
                /// <summary>
                /// Posts the caller's TableDefinition as the body and sends paging and sorting as
                /// query keys. Each of the five optional arguments is omitted when null.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/externalprogramtaskoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    // The filter narrows the rows before the server applies skip and take.
                    if (filter != null) queryParams.Add("filter", filter);
                    // Paging values go out only when given, so skip = 20 and take = 10 produce
                    // "skip=20&take=10" while null leaves both to the server.
                    if (skip != null) queryParams.Add("skip", skip.ToString());
                    if (take != null) queryParams.Add("take", take.ToString());
                    // sortColumn is passed through unchanged, with no lower-casing, unlike
                    // orderAscending.
                    if (sortColumn != null) queryParams.Add("sortColumn", sortColumn);
                    // Lowered so a value of true is sent as "orderAscending=true".
                    if (orderAscending != null) queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The table returned by the server is passed through PatchTable with the same
                    // definition that was posted, so the result is adjusted against the caller's
                    // definition before it is returned.
                    return _repositoryMain.RESTClient.Post<TableDefinition, Table>("/externalprogramtaskoperational/table", tableDefinition, queryParams, null, true).PatchTable(tableDefinition);
                }

                /// <summary>
                /// Takes the same arguments as CreateTable plus the selection id, which goes into
                /// the path ahead of the table suffix.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/externalprogramtaskoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    if (skip != null) queryParams.Add("skip", skip.ToString());
                    if (take != null) queryParams.Add("take", take.ToString());
                    if (sortColumn != null) queryParams.Add("sortColumn", sortColumn);
                    // The query building matches CreateTable key for key, so both methods change
                    // together.
                    if (orderAscending != null) queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                    // Same as CreateTable but scoped to the selection; the returned table is
                    // patched with the posted definition.
                    return _repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/externalprogramtaskoperational/table", tableDefinition, queryParams, null, true).PatchTable(tableDefinition);
                }
                
                /// <summary>
                /// Creates a new selection over operational records and returns it. The filter is
                /// the only input.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/externalprogramtaskoperational?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    // A null filter sends no filter key, and the server decides what the selection
                    // then covers.
                    if (filter != null) queryParams.Add("filter", filter);
                    // The POST carries no body; only the optional filter decides which items the
                    // new selection holds.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/externalprogramtaskoperational", null, queryParams, null, true);
                }

                /// <summary>
                /// Applies the synthetic entity to the records in the selection, optionally
                /// narrowed by filter, and returns nothing.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/externalprogramtaskoperational/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    // Only the filter is sent as a query key. No privileges key is sent for this
                    // update.
                    if (filter != null) queryParams.Add("filter", filter);
                     // The PUT response is discarded; this method returns nothing to the caller.
                     _repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/" + id + "/externalprogramtaskoperational/synthetic", item, queryParams, null, true);
                }

                /// <summary>
                /// Bulk delete by selection. Like the task version, this leaves Main.Deletes
                /// unchanged.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/externalprogramtaskoperational?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    // An empty dictionary is still passed when filter is null, so the request is
                    // the bare selection path.
                    if (filter != null) queryParams.Add("filter", filter);
                    // Deletes every operational entry in the selection that matches filter; a null
                    // filter sends no filter parameter.
                    _repositoryMain.RESTClient.Delete("/selection/" + id + "/externalprogramtaskoperational", queryParams);
                }

                /// <summary>
                /// The standard methods from here mirror ExternalProgramTaskInterface call for
                /// call, with /externalprogramtaskoperational in place of /externalprogramtask.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/externalprogramtaskoperational/{id}?privileges={appendPrivileges}")]
                public ExternalProgramTaskOperational Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The Guid is appended in its default hyphenated form, just as in the task
                    // Get.
                    return _repositoryMain.RESTClient.Get<ExternalProgramTaskOperational>("/externalprogramtaskoperational/" + id, queryParams, null, true);
                }

                /// <summary>
                /// Condensed list of all operational records. The same three optional keys are
                /// added in the same way as in the other list calls.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/externalprogramtaskoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExternalProgramTaskOperationalCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParams.Add("filter", filter);
					if (orderBy != null) queryParams.Add("orderby", orderBy);
                    // Calls the base collection path with no id or suffix.
                    return _repositoryMain.RESTClient.Get<List<ExternalProgramTaskOperationalCondensed>>("/externalprogramtaskoperational", queryParams, null, true);
                }

                /// <summary>
                /// Complete records from the /full path, with the same query keys as the condensed
                /// call.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/externalprogramtaskoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExternalProgramTaskOperational> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
					if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) queryParams.Add("filter", filter);
					if (orderBy != null) queryParams.Add("orderby", orderBy);
                    // The same trailing null and true arguments are passed here as in every Get in
                    // this class.
                    return _repositoryMain.RESTClient.Get<List<ExternalProgramTaskOperational>>("/externalprogramtaskoperational/full", queryParams, null, true);
                }

                /// <summary>
                /// Counts operational records across the whole collection, narrowed only by filter.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/externalprogramtaskoperational/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    // Returns the server's count as an int.
                    return _repositoryMain.RESTClient.Get<int>("/externalprogramtaskoperational/count", queryParams, null, true);
                }

                /// <summary>
                /// excludeFromCleanUp defaults to false here too, so each plain Add queues one
                /// delete delegate on the shared Main.Deletes list.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/externalprogramtaskoperational?privileges={appendPrivileges}")]
                public ExternalProgramTaskOperational Add(ExternalProgramTaskOperational item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    // privileges is sent only on the POST. The later cleanup delete sends no
                    // query.
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The server response replaces the argument so the cleanup delegate captures
                    // the ID the server assigned; reusing the input object would queue a delete
                    // for an ID that may be empty.
                    item = _repositoryMain.RESTClient.Post<ExternalProgramTaskOperational>("/externalprogramtaskoperational", item, queryParams, null, true);
                    // Registered only after a successful POST and only when excludeFromCleanUp is
                    // false; the delete runs later through Delete, which sends no query
                    // parameters.
                    if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    // The returned object is the deserialized server copy, the same one the queued
                    // delegate reads its ID from.
                    return item;
                }

                /// <summary>
                /// One POST to the /many path creates the whole list, and nothing is queued for
                /// cleanup.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/externalprogramtaskoperational/many?privileges={appendPrivileges}")]
                public List<ExternalProgramTaskOperational> AddMany(List<ExternalProgramTaskOperational> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    // A null appendPrivileges leaves the dictionary empty, but it is still passed
                    // to Post.
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    // Nothing created here is queued for cleanup, unlike Add; callers that need
                    // removal must delete these items themselves.
                    return _repositoryMain.RESTClient.Post<List<ExternalProgramTaskOperational>>("/externalprogramtaskoperational/many", items, queryParams, null, true);
                }

                /// <summary>
                /// As in the task interface, a null is passed in place of a query dictionary, so no
                /// privileges key can be sent.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/externalprogramtaskoperational/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(ExternalProgramTaskOperational item)
                {
                    // Only checks whether creation would be allowed; nothing is stored and nothing
                    // is queued for cleanup.
                    return _repositoryMain.RESTClient.Post<ExternalProgramTaskOperational, bool>("/externalprogramtaskoperational/previewcreateprivilege", item, null, null, true);
                }

                /// <summary>
                /// The path id selects the record and item is the body. The two are not compared
                /// before sending.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/externalprogramtaskoperational/{id}?privileges={appendPrivileges}")]
                public ExternalProgramTaskOperational Update(Guid id, ExternalProgramTaskOperational item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    // Returns the server's copy of the updated record from the PUT.
                    return _repositoryMain.RESTClient.Put<ExternalProgramTaskOperational>("/externalprogramtaskoperational/" + id, item, queryParams, null, true);
                }

                /// <summary>
                /// This is the method the Add cleanup delegates call. Calling it directly leaves
                /// any queued delegate for the same id in Main.Deletes.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/externalprogramtaskoperational/{id}")]
                public void Delete(Guid id)
                {
                    // Sends a bare DELETE with no query and no trailing arguments, matching the
                    // task Delete.
                    _repositoryMain.RESTClient.Delete("/externalprogramtaskoperational/" + id);
                }
            }

            /// <summary>
            /// Offers a single call that asks the repository to fail over to the given server node
            /// configuration.
            /// </summary>
            public class FailoverInterface
            {
                /// <summary>
                /// Readonly, so FailoverTo always goes through the Main given at construction.
                /// </summary>
                private readonly Main _repositoryMain;

                /// <summary>
                /// The Main is stored as given. Nothing is queued or sent until FailoverTo is
                /// called.
                /// </summary>
                public FailoverInterface(Main repositoryMain)
                {
                    // A null Main is stored here and fails only when FailoverTo dereferences
                    // RESTClient.
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// The node configuration id is the only input, and this call returns nothing to
                /// the caller.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/failover/tonode/{serverNodeConfigurationID}")]
                public void FailoverTo(Guid serverNodeConfigurationID)
                {
                    // Posts with no body and no query; the node ID travels only in the path.
                    _repositoryMain.RESTClient.Post<object>("/failover/tonode/" + serverNodeConfigurationID, null);
                }
            }

            public partial class FileReferenceInterface
            {
                /// <summary>
                /// Set only in the constructor, so the file reference queries use that Main's
                /// RESTClient.
                /// </summary>
                private readonly Main _repositoryMain;

                /// <summary>
                /// No request is made at construction. The Main is only kept for later calls.
                /// </summary>
                public FileReferenceInterface(Main repositoryMain)
                {
                    // A null Main is accepted here and fails later when RESTClient is read.
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// With every optional argument null, the request carries only the selection ID in
                /// its path.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/filereference?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<FileReferenceCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // The same key-building pattern as the other selection-scoped list calls. Each
                    // non-null argument adds one key.
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    // A null flag adds no key, and true is sent as privileges=true after lowering.
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The filter is sent as given, with no trimming or validation here.
                    if (filter != null) queryParams.Add("filter", filter);
                    // The key is orderby in lower case, matching the HTTPSignature placeholder.
                    if (orderBy != null) queryParams.Add("orderby", orderBy);
                    // Returns condensed file references for the selection, passing the same
                    // trailing null and true arguments as the other Get calls.
                    return _repositoryMain.RESTClient.Get<List<FileReferenceCondensed>>("/selection/" + id + "/filereference", queryParams, null, true);
                }
            }
        }
    }
}
