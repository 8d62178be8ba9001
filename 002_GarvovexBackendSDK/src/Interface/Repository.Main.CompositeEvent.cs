/*
 * Wraps server REST endpoints for cloud stream sync statuses, composite events and composite event
 * operational records in typed methods, one per endpoint, grouped in interface classes nested
 * under Repository.Main. Every method follows the same path. Optional arguments that are not null
 * are copied into a query-string dictionary under the key that the HTTPSignature template names.
 * The path is then built with any id interpolated, and the call goes through the RESTClient of the
 * owning Repository.Main. Table-producing calls pass the server's Table and the caller's
 * TableDefinition through InterfaceSupport.PatchTable before returning. CompositeEvent's Add also
 * queues a delete callback in the repository's Deletes collection unless told not to.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface {
    public abstract partial class Repository {

        public partial class Main {

            #region CloudStreamSyncStatus

            public partial class CloudStreamSyncStatusInterface {

                /// <summary>
                /// Posts a column definition for the records in selection id and returns the
                /// resulting table. filter, skip, take, sortColumn and orderAscending become query
                /// parameters only when supplied. For example, skip 20 and take 10 with nothing
                /// else sends skip=20&amp;take=10 and leaves the other three out.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/cloudstreamsyncstatus/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null) {
                    // Keys added here must match the names in the HTTPSignature query template.
                    // Each key is added at most once, so Dictionary.Add never meets a duplicate.
                    var _queryParameters = new Dictionary<string, string>();
                    if (filter != null) _queryParameters.Add("filter", filter);
                    if (skip != null) _queryParameters.Add("skip", skip.ToString());
                    if (take != null) _queryParameters.Add("take", take.ToString());
                    if (sortColumn != null) _queryParameters.Add("sortColumn", sortColumn);
                    // bool.ToString yields True or False, so it is lowered to send true or false.
                    if (orderAscending != null) _queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The TableDefinition is the request body, and the selection id is
                    // interpolated into the path rather than sent as a query parameter.
                    Table _table = _repositoryMain.RESTClient.Post<TableDefinition, Table>($"/selection/{id}/cloudstreamsyncstatus/table", tableDefinition, _queryParameters);
                    // PatchTable receives the response together with the definition that was sent,
                    // and the caller gets its result, not the raw response.
                    return InterfaceSupport.PatchTable(_table, tableDefinition);
                }

                /// <summary>
                /// Creates a selection of the sync status records matching filter, with no filter
                /// parameter sent when it is null, and returns the Selection whose id the
                /// BySelection methods take.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/cloudstreamsyncstatus?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (filter != null) _queryParameters.Add("filter", filter);
                    // There is no request body: null is posted with dynamic as the body type, and
                    // only the query string carries the filter.
                    return _repositoryMain.RESTClient.Post<dynamic, Selection>($"/selection/cloudstreamsyncstatus", null, _queryParameters);
                }

                /// <summary>
                /// Fetches one record by id. appendPrivileges, when given, is sent as
                /// privileges=true or privileges=false, and when null the parameter is left out
                /// entirely.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/cloudstreamsyncstatus/{id}?privileges={appendPrivileges}")]
                public CloudStreamSyncStatus Get(Guid id, bool? appendPrivileges = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Get<CloudStreamSyncStatus>($"/cloudstreamsyncstatus/{id}", _queryParameters);
                }

                /// <summary>
                /// The condensed and full lists share the same parameters and differ only in path
                /// and element type. The bare type path yields condensed items and the /full suffix
                /// yields complete entities. The C# parameter orderBy travels as lower-case
                /// orderby, and appendPrivileges travels as privileges.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/cloudstreamsyncstatus?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CloudStreamSyncStatusCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) _queryParameters.Add("filter", filter);
                    if (orderBy != null) _queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<CloudStreamSyncStatusCondensed>>($"/cloudstreamsyncstatus", _queryParameters);
                }

                /// <summary>
                /// Full-entity counterpart of GetAllAsCondensed, with the same filter, ordering and
                /// privileges handling but the /full path.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/cloudstreamsyncstatus/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CloudStreamSyncStatus> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) _queryParameters.Add("filter", filter);
                    if (orderBy != null) _queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<CloudStreamSyncStatus>>($"/cloudstreamsyncstatus/full", _queryParameters);
                }

                /// <summary>
                /// Returns the number of records matching filter, with no filter sent when it is
                /// null, deserialized directly as an int.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/cloudstreamsyncstatus/count?filter={filter}")]
                public int GetCount(string filter = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (filter != null) _queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>($"/cloudstreamsyncstatus/count", _queryParameters);
                }
                
            }

            #endregion
            
            #region CompositeEvent

            /// <summary>
            /// Binds every composite event endpoint, plain and selection-scoped, to one
            /// Repository.Main. This class declares its own field and constructor here.
            /// </summary>
            public class CompositeEventInterface {
				
                /// <summary>
                /// Set once in the constructor and read by every method to reach the RESTClient
                /// and, in Add, the Deletes collection.
                /// </summary>
                readonly Repository.Main _repositoryMain;

                /// <summary>
                /// A null repository is stored as given, and any later method call then throws when
                /// it dereferences _repositoryMain.
                /// </summary>
                public CompositeEventInterface(Repository.Main repositoryMain) {
                    _repositoryMain = repositoryMain;
                }
				
                /// <summary>
                /// Lists condensed composite events inside selection id, optionally narrowed by
                /// filter and ordered by orderBy. The id can come from CreateSelectionByType.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/compositeevent?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CompositeEventCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) _queryParameters.Add("filter", filter);
                    if (orderBy != null) _queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<CompositeEventCondensed>>($"/selection/{id}/compositeevent", _queryParameters);
                }
				
                /// <summary>
                /// Same query as GetAllAsCondensedBySelection, but the /full path returns complete
                /// CompositeEvent entities.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/compositeevent/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CompositeEvent> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) _queryParameters.Add("filter", filter);
                    if (orderBy != null) _queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<CompositeEvent>>($"/selection/{id}/compositeevent/full", _queryParameters);
                }
				
                /// <summary>
                /// Counts the events in the selection, after applying filter when one is given.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/compositeevent/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (filter != null) _queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>($"/selection/{id}/compositeevent/count", _queryParameters);
                }
				
                /// <summary>
                /// Returns the selection's contents as one SyntheticRootEntity.
                /// UpdateSelectionBySynthetic sends a PUT to this same path, so an entity read here
                /// can be changed and sent back.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/compositeevent/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) _queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>($"/selection/{id}/compositeevent/synthetic", _queryParameters);
                }
				
                /// <summary>
                /// Builds a table over all composite events rather than over a selection. Apart
                /// from the path, it matches CreateTableBySelection, including the PatchTable step.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/compositeevent/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (filter != null) _queryParameters.Add("filter", filter);
                    // skip and take are sent only when non-null, so omitting both sends no paging
                    // parameters. A skip of 0 is still sent, because only null is left out.
                    if (skip != null) _queryParameters.Add("skip", skip.ToString());
                    if (take != null) _queryParameters.Add("take", take.ToString());
                    if (sortColumn != null) _queryParameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) _queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    Table _table = _repositoryMain.RESTClient.Post<TableDefinition, Table>($"/compositeevent/table", tableDefinition, _queryParameters);
                    return InterfaceSupport.PatchTable(_table, tableDefinition);
                }
				
                /// <summary>
                /// Selection-scoped table: the id picks the selection, the body defines the
                /// columns, and filter, paging and sorting arrive as optional query parameters.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/compositeevent/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (filter != null) _queryParameters.Add("filter", filter);
                    if (skip != null) _queryParameters.Add("skip", skip.ToString());
                    if (take != null) _queryParameters.Add("take", take.ToString());
                    if (sortColumn != null) _queryParameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) _queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    Table _table = _repositoryMain.RESTClient.Post<TableDefinition, Table>($"/selection/{id}/compositeevent/table", tableDefinition, _queryParameters);
                    return InterfaceSupport.PatchTable(_table, tableDefinition);
                }
				
                /// <summary>
                /// Creates a selection of composite events matching filter and returns it. Its id
                /// feeds the BySelection, synthetic and DeleteBySelection methods.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/compositeevent?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (filter != null) _queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Post<dynamic, Selection>($"/selection/compositeevent", null, _queryParameters);
                }
                
                /// <summary>
                /// Sends item as the PUT body for the events in selection id, optionally narrowed
                /// by filter. Whatever Put returns is discarded, so the caller gets nothing back.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/compositeevent/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (filter != null) _queryParameters.Add("filter", filter);
                    _repositoryMain.RESTClient.Put<SyntheticRootEntity>($"/selection/{id}/compositeevent/synthetic", item, _queryParameters);
                }
				
                /// <summary>
                /// Deletes the events in selection id, narrowed by filter when given, in one
                /// request. No cleanup callbacks are added or removed here.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/compositeevent?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (filter != null) _queryParameters.Add("filter", filter);
                    _repositoryMain.RESTClient.Delete($"/selection/{id}/compositeevent", _queryParameters);
                }
				
                /// <summary>
                /// Fetches a single composite event by id. The privileges parameter is added only
                /// when appendPrivileges is non-null.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/compositeevent/{id}?privileges={appendPrivileges}")]
                public CompositeEvent Get(Guid id, bool? appendPrivileges = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Get<CompositeEvent>($"/compositeevent/{id}", _queryParameters);
                }
				
                /// <summary>
                /// Condensed list of all composite events, with optional privileges, filter and
                /// orderby parameters.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/compositeevent?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CompositeEventCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) _queryParameters.Add("filter", filter);
                    if (orderBy != null) _queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<CompositeEventCondensed>>($"/compositeevent", _queryParameters);
                }
				
                /// <summary>
                /// Full-entity list from the /full path, taking the same optional parameters as
                /// GetAllAsCondensed.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/compositeevent/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CompositeEvent> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) _queryParameters.Add("filter", filter);
                    if (orderBy != null) _queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<CompositeEvent>>($"/compositeevent/full", _queryParameters);
                }
				
                /// <summary>
                /// Counts all composite events, or only those matching filter when it is non-null.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/compositeevent/count?filter={filter}")]
                public int GetCount(string filter = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (filter != null) _queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>($"/compositeevent/count", _queryParameters);
                }
				
                /// <summary>
                /// Creates an event and returns the server's copy. Unless excludeFromCleanUp is
                /// true, a callback that deletes the new event is queued in the repository's
                /// Deletes collection. Pass true for events that must not be removed when those
                /// callbacks run.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/compositeevent?privileges={appendPrivileges}")]
                public CompositeEvent Add(CompositeEvent item, bool ? appendPrivileges = null, bool excludeFromCleanUp = false) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // item is replaced by the server's response, so both the returned object and
                    // the cleanup callback carry the ID from that response rather than any ID set
                    // on the input.
                    item = _repositoryMain.RESTClient.Post<CompositeEvent>($"/compositeevent", item, _queryParameters);
                    // The lambda captures the variable item and reads item.ID only when invoked.
                    // item is not reassigned after this line, so the callback calls Delete on the
                    // created event's ID.
                    if(!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    return item;
                }
				
                /// <summary>
                /// Posts the whole list in one request and returns the server's list. Unlike Add,
                /// it queues no cleanup callbacks for the created events.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/compositeevent/many?privileges={appendPrivileges}")]
                public List<CompositeEvent> AddMany(List<CompositeEvent> items, bool? appendPrivileges = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Post<List<CompositeEvent>>($"/compositeevent/many", items, _queryParameters);
                }
				
                /// <summary>
                /// Posts item and returns the boolean the server sends back. Unlike Add, it sends
                /// no query parameters and queues no cleanup callback.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/compositeevent/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(CompositeEvent item) {
                    return _repositoryMain.RESTClient.Post<CompositeEvent, bool>($"/compositeevent/previewcreateprivilege", item);
                }
				
                /// <summary>
                /// The id in the path selects the event, item is the body, and the server's
                /// returned copy is passed back to the caller.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/compositeevent/{id}?privileges={appendPrivileges}")]
                public CompositeEvent Update(Guid id, CompositeEvent item, bool? appendPrivileges = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Put<CompositeEvent>($"/compositeevent/{id}", item, _queryParameters);
                }
				
                /// <summary>
                /// Deletes one event by id with no query parameters. The cleanup callback queued by
                /// Add calls this method.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/compositeevent/{id}")]
                public void Delete(Guid id) {
                    _repositoryMain.RESTClient.Delete($"/compositeevent/{id}");
                }
				
            }
            #endregion
            
            #region CompositeEventOperational

            public partial class CompositeEventOperationalInterface {
				
                /// <summary>
                /// Set once by the constructor and used by every method to reach the RESTClient.
                /// </summary>
                readonly Repository.Main _repositoryMain;

                /// <summary>
                /// A null repository is stored as given, and any later method call then throws when
                /// it dereferences _repositoryMain.
                /// </summary>
                public CompositeEventOperationalInterface(Repository.Main repositoryMain) {
                    _repositoryMain = repositoryMain;
                }
				
                /// <summary>
                /// The operational methods mirror the composite event selection methods. They
                /// differ only in the compositeeventoperational path segment and the element types.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/compositeeventoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CompositeEventOperationalCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) _queryParameters.Add("filter", filter);
                    if (orderBy != null) _queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<CompositeEventOperationalCondensed>>($"/selection/{id}/compositeeventoperational", _queryParameters);
                }
				
                /// <summary>
                /// Same query as the condensed selection list, returning complete
                /// CompositeEventOperational entities from the /full path.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/compositeeventoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CompositeEventOperational> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) _queryParameters.Add("filter", filter);
                    if (orderBy != null) _queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<CompositeEventOperational>>($"/selection/{id}/compositeeventoperational/full", _queryParameters);
                }
				
                /// <summary>
                /// Counts the operational records in selection id, narrowed by filter when one is
                /// given.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/compositeeventoperational/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (filter != null) _queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>($"/selection/{id}/compositeeventoperational/count", _queryParameters);
                }
				
                /// <summary>
                /// Returns the selection's operational records as one SyntheticRootEntity, sending
                /// privileges and filter only when they are non-null.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/compositeeventoperational/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) _queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) _queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>($"/selection/{id}/compositeeventoperational/synthetic", _queryParameters);
                }
				
                /// <summary>
                /// Table over all operational records, with the same optional filter, paging and
                /// sorting parameters as the composite event CreateTable.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/compositeeventoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null) {
                    var _queryParameters = new Dictionary<string, string>();
                    if (filter != null) _queryParameters.Add("filter", filter);
                    if (skip != null) _queryParameters.Add("skip", skip.ToString());
                    if (take != null) _queryParameters.Add("take", take.ToString());
                    if (sortColumn != null) _queryParameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) _queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    Table _table = _repositoryMain.RESTClient.Post<TableDefinition, Table>($"/compositeeventoperational/table", tableDefinition, _queryParameters);
                    // As in the other table methods, the caller receives PatchTable's result built
                    // from the response and the definition that was sent.
                    return InterfaceSupport.PatchTable(_table, tableDefinition);
                }
                
            }
            #endregion
        }
    }
}
