/*
 * Wraps a REST service's event-operational, execution-result and execution-result-detail endpoints
 * as typed methods on classes nested in Repository.Main. Each method copies its non-null optional
 * arguments into a query dictionary, builds a resource path (inserting a selection or record Guid
 * where needed), and makes one call on the RESTClient of the Main instance the class holds.
 * Table-producing calls pass the server's Table and the caller's TableDefinition to
 * InterfaceSupport.PatchTable before returning. Add also queues a deferred delete in Main.Deletes
 * unless the caller opts out. Attributes on each method record its standard operation kind plus
 * its HTTP verb and route template.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface {

    public abstract partial class Repository { 

        public partial class Main : IRESTInterface {

            public partial class EventOperationalInterface {

                /// <summary>
                /// Fetches the full event-operational records in the selection with the given Guid,
                /// deserialized as a list of IEventOperational. Each optional argument is sent only
                /// when non-null, so omitting one leaves that setting to the server.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/eventoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<IEventOperational> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    // A fresh dictionary per call keeps parameters from one request out of the
                    // next; each key is added at most once, so Dictionary.Add cannot throw for a
                    // duplicate here.
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    // bool.ToString yields "True" or "False", and lowering it sends
                    // privileges=true or privileges=false; the wire key is "privileges", not the
                    // argument name.
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    // The wire key is lower-case "orderby", matching the route template, even
                    // though the argument is named orderBy.
                    if (orderBy != null) queryParams.Add("orderby", orderBy);
                    // The Guid is concatenated in its default hyphenated form, giving a path like
                    // "/selection/xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx/eventoperational/full".
                    return _repositoryMain.RESTClient.Get<List<IEventOperational>>("/selection/" + id + "/eventoperational/full", queryParams, null, true);
                }

                /// <summary>
                /// Posts a TableDefinition for event-operational records and gets back a Table,
                /// with filtering, paging and sorting passed as query parameters rather than in the
                /// body.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/eventoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    // A non-null int? formats as its value, so skip = 20 and take = 10 send
                    // skip=20 and take=10; a null leaves the key out and the server chooses the
                    // page bounds.
                    if (skip != null) queryParams.Add("skip", skip.ToString());
                    if (take != null) queryParams.Add("take", take.ToString());
                    if (sortColumn != null) queryParams.Add("sortColumn", sortColumn);
                    // Sent as "true" or "false"; when null the sort direction is left to the
                    // server.
                    if (orderAscending != null) queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The server's Table goes to InterfaceSupport.PatchTable together with the
                    // same definition that was posted, and whatever that returns is the method's
                    // result.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/eventoperational/table", tableDefinition, queryParams, null, true), tableDefinition);
                }

                           
                /// <summary>
                /// Same as CreateTable but limited to the records in the selection selectionid;
                /// query handling is identical.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{selectionid}/eventoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid selectionid, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    if (skip != null) queryParams.Add("skip", skip.ToString());
                    if (take != null) queryParams.Add("take", take.ToString());
                    if (sortColumn != null) queryParams.Add("sortColumn", sortColumn);
                    if (orderAscending != null) queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                    // Only the path differs from CreateTable: the selection Guid sits between
                    // "/selection/" and "/eventoperational/table".
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + selectionid + "/eventoperational/table", tableDefinition, queryParams, null, true), tableDefinition);
                }
                

            }


            /// <summary>
            /// Typed client for execution-result records: selection-scoped reads, tables and
            /// deletes, plus single-record create, read, update and delete. It keeps no state
            /// beyond its Main, so every call goes straight to that Main's RESTClient.
            /// </summary>
            public class ExecutionResultInterface {

                /// <summary>
                /// Readonly, so an instance stays bound to one Main for its whole lifetime.
                /// </summary>
                readonly Main _repositoryMain;

                /// <summary>
                /// The given Main supplies the RESTClient for every call and, for Add, the Deletes
                /// list that collects cleanup actions.
                /// </summary>
                public ExecutionResultInterface(Main repositoryMain) {
                    _repositoryMain = repositoryMain;
                }


                /// <summary>
                /// Condensed records in a selection; the path has no "/full" suffix, which is what
                /// separates this call from GetAllBySelection.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/executionresult?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExecutionResultCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    if (orderBy != null) queryParams.Add("orderby", orderBy);
                    // The response is deserialized as List<ExecutionResultCondensed>.
                    return _repositoryMain.RESTClient.Get<List<ExecutionResultCondensed>>("/selection/" + id + "/executionresult", queryParams, null, true);
                }


                /// <summary>
                /// Full records in the selection; query handling matches the condensed form, and
                /// only the "/full" path and the ExecutionResult element type differ.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/executionresult/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExecutionResult> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    if (orderBy != null) queryParams.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<ExecutionResult>>("/selection/" + id + "/executionresult/full", queryParams, null, true);
                }


                /// <summary>
                /// Counts execution results in the selection, optionally narrowed by filter; filter
                /// is the only query key it can send.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/executionresult/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    // The response body is deserialized directly as an int.
                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/executionresult/count", queryParams, null, true);
                }


                /// <summary>
                /// Reads the selection as a SyntheticRootEntity, accepting privileges and filter
                /// but no orderby. UpdateSelectionBySynthetic PUTs such an entity back to this same
                /// path.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/executionresult/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/executionresult/synthetic", queryParams, null, true);
                }


                /// <summary>
                /// Builds a table of execution results from the posted definition; parameters and
                /// post-processing match the other CreateTable methods.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/executionresult/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    if (skip != null) queryParams.Add("skip", skip.ToString());
                    if (take != null) queryParams.Add("take", take.ToString());
                    if (sortColumn != null) queryParams.Add("sortColumn", sortColumn);
                    if (orderAscending != null) queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The server's Table and the posted definition go to
                    // InterfaceSupport.PatchTable, and its return value is what the caller gets.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/executionresult/table", tableDefinition, queryParams, null, true), tableDefinition);
                }


                /// <summary>
                /// Selection-scoped table of execution results; the Guid id goes into the path, and
                /// everything else matches CreateTable.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/executionresult/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    if (skip != null) queryParams.Add("skip", skip.ToString());
                    if (take != null) queryParams.Add("take", take.ToString());
                    if (sortColumn != null) queryParams.Add("sortColumn", sortColumn);
                    if (orderAscending != null) queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/executionresult/table", tableDefinition, queryParams, null, true), tableDefinition);
                }


                /// <summary>
                /// Asks the server to create a Selection of execution results matching filter; with
                /// filter null, no query key is sent at all.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/executionresult?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    // The body type is object and the body is null, so only the path and the
                    // optional filter carry the request.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/executionresult", null, queryParams, null, true);
                }


                /// <summary>
                /// Sends a SyntheticRootEntity back to the selection, such as one read by
                /// GetSyntheticBySelection. Nothing is returned to the caller.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/executionresult/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    _repositoryMain.RESTClient.Put("/selection/" + id + "/executionresult/synthetic", item, queryParams, null, true);
                }


                /// <summary>
                /// Deletes the execution results in selection id, optionally narrowed by filter.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/executionresult?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    // This Delete overload takes three arguments, without the trailing true passed
                    // to the other RESTClient calls in this class.
                    _repositoryMain.RESTClient.Delete("/selection/" + id + "/executionresult", queryParams, null);
                }
                

                /// <summary>
                /// Fetches one record by Guid; privileges is the only query key it can add.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/executionresult/{id}?privileges={appendPrivileges}")]
                public ExecutionResult Get(Guid id, bool? appendPrivileges = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The path is "/executionresult/" followed by the Guid in its default
                    // hyphenated form.
                    return _repositoryMain.RESTClient.Get<ExecutionResult>("/executionresult/" + id, queryParams, null, true);
                }
                

                /// <summary>
                /// All execution results in condensed form, not limited to a selection; filter and
                /// orderby narrow and sort the list on the server.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/executionresult?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExecutionResultCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    if (orderBy != null) queryParams.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<ExecutionResultCondensed>>("/executionresult", queryParams, null, true);
                }


                /// <summary>
                /// Same as GetAllAsCondensed but calls the "/full" path and returns full
                /// ExecutionResult objects.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/executionresult/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExecutionResult> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    if (orderBy != null) queryParams.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<ExecutionResult>>("/executionresult/full", queryParams, null, true);
                }


                /// <summary>
                /// Total count of execution results, optionally filtered; no selection is involved.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/executionresult/count?filter={filter}")]
                public int GetCount(string filter = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>("/executionresult/count", queryParams, null, true);
                }


                /// <summary>
                /// Creates a record and, unless excludeFromCleanUp is true, queues its removal in
                /// the Main's Deletes list.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/executionresult?privileges={appendPrivileges}")]
                public ExecutionResult Add(ExecutionResult item, bool? appendPrivileges = null, bool excludeFromCleanUp = false) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    // item is replaced by the server's response, so the caller receives the stored
                    // record and the queued delete uses that record's ID rather than the one that
                    // was sent.
                    item = _repositoryMain.RESTClient.Post<ExecutionResult>("/executionresult", item, queryParams, null, true);
                    // The lambda captures item after the reassignment, so it calls Delete with the
                    // server-assigned ID; if Post throws, nothing is queued. This method only
                    // queues the action and never runs it.
                    if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(()=>Delete(item.ID));
                    return item;
                }


                /// <summary>
                /// Posts the whole list in one request and returns the server's list. Unlike Add,
                /// it queues no delete for the created records.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/executionresult/many?privileges={appendPrivileges}")]
                public List<ExecutionResult> AddMany(List<ExecutionResult> items, bool? appendPrivileges = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Post<List<ExecutionResult>>("/executionresult/many", items, queryParams, null, true);
                }


                /// <summary>
                /// Asks the server whether item may be created and returns its bool answer; the
                /// query dictionary passed is null rather than empty.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/executionresult/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(ExecutionResult item) {
                    return _repositoryMain.RESTClient.Post<ExecutionResult, bool>("/executionresult/previewcreateprivilege", item, null, null, true);
                }


                /// <summary>
                /// Replaces the record at id with item and returns the server's version; the id in
                /// the path comes from the argument, not from item.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/executionresult/{id}?privileges={appendPrivileges}")]
                public ExecutionResult Update(Guid id, ExecutionResult item, bool? appendPrivileges = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Put<ExecutionResult>("/executionresult/" + id, item, queryParams, null, true);
                }


                /// <summary>
                /// Removes one execution result by Guid; the cleanup actions queued by Add call
                /// this method.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/executionresult/{id}")]
                public void Delete(Guid id) {
                    _repositoryMain.RESTClient.Delete("/executionresult/" + id, null, null);
                }
                
            }


            public partial class ExecutionResultDetailInterface {

                /// <summary>
                /// Set once in the constructor and read for RESTClient by every method below.
                /// </summary>
                readonly Main _repositoryMain;

                public ExecutionResultDetailInterface(Main repositoryMain) {
                    _repositoryMain = repositoryMain;
                }


                /// <summary>
                /// Detail records live under "/executionresult/detail"; this condensed list for a
                /// selection mirrors ExecutionResultInterface.GetAllAsCondensedBySelection.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/executionresult/detail?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExecutionResultDetailCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    if (orderBy != null) queryParams.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<ExecutionResultDetailCondensed>>("/selection/" + id + "/executionresult/detail", queryParams, null, true);
                }


                /// <summary>
                /// Full detail records in the selection; the query keys are the same, but the path
                /// ends in "/full" and the element type is ExecutionResultDetail.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/executionresult/detail/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExecutionResultDetail> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    if (orderBy != null) queryParams.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<ExecutionResultDetail>>("/selection/" + id + "/executionresult/detail/full", queryParams, null, true);
                }


                /// <summary>
                /// Counts detail records in the selection; filter is the only query key.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/executionresult/detail/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/executionresult/detail/count", queryParams, null, true);
                }


                /// <summary>
                /// Reads the selection of detail records as a SyntheticRootEntity; orderby is not
                /// accepted.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/executionresult/detail/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/executionresult/detail/synthetic", queryParams, null, true);
                }


                /// <summary>
                /// Table of detail records; the server's Table and the posted definition pass
                /// through InterfaceSupport.PatchTable before returning.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/executionresult/detail/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    if (skip != null) queryParams.Add("skip", skip.ToString());
                    if (take != null) queryParams.Add("take", take.ToString());
                    if (sortColumn != null) queryParams.Add("sortColumn", sortColumn);
                    if (orderAscending != null) queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/executionresult/detail/table", tableDefinition, queryParams, null, true), tableDefinition);
                }


                /// <summary>
                /// Selection-scoped detail table, with the Guid placed between "/selection/" and
                /// "/executionresult/detail/table".
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/executionresult/detail/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    if (skip != null) queryParams.Add("skip", skip.ToString());
                    if (take != null) queryParams.Add("take", take.ToString());
                    if (sortColumn != null) queryParams.Add("sortColumn", sortColumn);
                    if (orderAscending != null) queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/executionresult/detail/table", tableDefinition, queryParams, null, true), tableDefinition);
                }


                /// <summary>
                /// Creates a Selection of detail records from filter, posting a null body as the
                /// execution-result version does.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/executionresult/detail?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null) {
                    IDictionary<string, string> queryParams = new Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/executionresult/detail", null, queryParams, null, true);
                }

            }

        }

    }

}
