/*
 * Exposes typed client calls for two kinds of server records, composite event operational and
 * composite event rule operational, plus the selections, tables and synthetic views built over
 * them. Every public method except the constructor builds a fresh query dictionary from only the
 * optional arguments that were given. It then formats the record or selection id into the path and
 * makes one RESTClient call through the Main repository, returning whatever that call
 * deserializes. Table methods pass the server's Table through InterfaceSupport.PatchTable with the
 * definition that was sent. Add also queues a deferred Delete in Main's shared Deletes list unless
 * the caller opts out. Each method carries StandardMethod and HTTPSignature attributes naming its
 * category, its HTTP verb, the "/qrs" prefix and its route template with query keys.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main
        {
            #region Repository operational

            #region CompositeEventOperational

            public partial class CompositeEventOperationalInterface
            {
                /// <summary>
                /// Builds a table over the records in the selection with the given id, shaped by
                /// tableDefinition and paged and sorted by the optional query arguments; only
                /// non-null arguments are sent, so a call with just take = 50 sends the single pair
                /// take=50.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/compositeeventoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // The dictionary is new on every call and each key is added at most once, so
                    // Dictionary.Add cannot meet a duplicate key here.
                    var queryParameters = new Dictionary<string, string>();

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    // A null skip leaves the key out entirely rather than sending an empty value;
                    // skip = 20 is sent as the string "20".
                    if (skip != null)
                        queryParameters.Add("skip", skip.ToString());

                    if (take != null)
                        queryParameters.Add("take", take.ToString());

                    if (sortColumn != null)
                        queryParameters.Add("sortColumn", sortColumn);

                    // bool.ToString yields "True" or "False", and ToLower turns that into "true"
                    // or "false", so orderAscending = false is sent as orderAscending=false.
                    if (orderAscending != null)
                        queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The raw Table returned by the POST is handed to InterfaceSupport.PatchTable
                    // together with the same definition that was posted, and the patched result is
                    // what the caller receives.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>($"/selection/{id}/compositeeventoperational/table", tableDefinition, queryParameters), tableDefinition);
                }

                /// <summary>
                /// Asks the server to create a selection over records of this type, narrowed only
                /// by the optional filter.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/compositeeventoperational?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    // No request body is sent: the payload is null, typed as object, so the filter
                    // query value is the only input and the reply is read as a Selection.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/compositeeventoperational", null, queryParameters);
                }

                /// <summary>
                /// Sends a SyntheticRootEntity by PUT to the synthetic route of the selection with
                /// the given id; nothing is returned, so the caller learns of a failure only
                /// through how RESTClient.Put reports errors.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/compositeeventoperational/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    // The filter, when present, travels as a query value alongside the body rather
                    // than inside the entity.
                    _repositoryMain.RESTClient.Put(
                        $"/selection/{id}/compositeeventoperational/synthetic",
                        item,
                        queryParameters);
                }

                /// <summary>
                /// Deletes the records reached through the selection with the given id, optionally
                /// narrowed by filter; nothing is returned.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/compositeeventoperational?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    _repositoryMain.RESTClient.Delete($"/selection/{id}/compositeeventoperational", queryParameters);
                }

                /// <summary>
                /// Fetches one record by id; appendPrivileges is sent under the query key
                /// "privileges", and a null value sends no key at all.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/compositeeventoperational/{id}?privileges={appendPrivileges}")]
                public CompositeEventOperational Get(Guid id, bool? appendPrivileges = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<CompositeEventOperational>($"/compositeeventoperational/{id}", queryParameters);
                }

                /// <summary>
                /// Lists records in condensed form from the base route; GetAll below takes the same
                /// arguments and differs only in its "/full" path and its full element type, and
                /// orderBy goes out under the lowercase key "orderby".
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/compositeeventoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CompositeEventOperationalCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<CompositeEventOperationalCondensed>>($"/compositeeventoperational", queryParameters);
                }

                /// <summary>
                /// Lists full records from the "/full" route with the same optional privileges,
                /// filter and orderby query values as GetAllAsCondensed.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/compositeeventoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CompositeEventOperational> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<CompositeEventOperational>>("/compositeeventoperational/full", queryParameters);
                }

                /// <summary>
                /// Returns the number of records matching the optional filter, with the response
                /// deserialized directly as an int.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/compositeeventoperational/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/compositeeventoperational/count", queryParameters);
                }

                /// <summary>
                /// Creates one record on the server and, unless excludeFromCleanUp is true, queues
                /// its later deletion in Main's Deletes list.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/compositeeventoperational?privileges={appendPrivileges}")]
                public CompositeEventOperational Add(CompositeEventOperational item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The argument is replaced by the server's reply, so the following steps see
                    // values the server filled in, such as the ID.
                    item =
                        _repositoryMain.RESTClient.Post<CompositeEventOperational>("/compositeeventoperational", item,
                            queryParameters);

                    // The lambda captures the variable item, which by now holds the reply, so the
                    // queued Delete targets the created record, and item.ID is read only when the
                    // lambda runs. This line is reached only after Post returns, and passing
                    // excludeFromCleanUp = true keeps the record out of the Deletes list.
                    if (!excludeFromCleanUp)
                        _repositoryMain.Deletes.Add(() => this.Delete(item.ID));

                    return item;
                }

                /// <summary>
                /// Posts the whole list in one request to the "/many" route and returns the
                /// server's list; unlike Add, it queues no cleanup delete for the records it
                /// creates.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/compositeeventoperational/many?privileges={appendPrivileges}")]
                public List<CompositeEventOperational> AddMany(List<CompositeEventOperational> items, bool? appendPrivileges = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<List<CompositeEventOperational>>("/compositeeventoperational/many", items, queryParameters);
                }

                /// <summary>
                /// Posts the item to the preview route and returns the server's bool; this overload
                /// takes no query dictionary, so no privileges or filter value can be sent.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/compositeeventoperational/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(CompositeEventOperational item)
                {
                    return _repositoryMain.RESTClient.Post<CompositeEventOperational, bool>("/compositeeventoperational/previewcreateprivilege", item);
                }

                /// <summary>
                /// The id in the path selects which record is replaced and item is the body; the
                /// server's reply is returned, and nothing is added to Deletes.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/compositeeventoperational/{id}?privileges={appendPrivileges}")]
                public CompositeEventOperational Update(Guid id, CompositeEventOperational item, bool? appendPrivileges = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Put<CompositeEventOperational>($"/compositeeventoperational/{id}", item, queryParameters);
                }

                /// <summary>
                /// Deletes one record by id with no query values; this is the call that the lambdas
                /// queued by Add in this class invoke.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/compositeeventoperational/{id}")]
                public void Delete(Guid id)
                {
                    _repositoryMain.RESTClient.Delete($"/compositeeventoperational/{id}");
                }
            }
            #endregion

            #region CompositeEventRuleOperational
            public partial class CompositeEventRuleOperationalInterface
            {
                /// <summary>
                /// Main instance whose RESTClient and Deletes list every method of this class uses;
                /// it is set once in the constructor and never reassigned.
                /// </summary>
                private readonly Main _repositoryMain;

                /// <summary>
                /// Stores the reference without a null check, so a null repositoryMain surfaces
                /// only at the first method call, as a NullReferenceException.
                /// </summary>
                public CompositeEventRuleOperationalInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;

                }
                /// <summary>
                /// Condensed listing limited to the records in the selection with the given id,
                /// with the same optional privileges, filter and orderby query values as
                /// GetAllAsCondensed.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/compositeeventruleoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CompositeEventRuleOperationalCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<CompositeEventRuleOperationalCondensed>>($"/selection/{id}/compositeeventruleoperational", queryParameters);
                }

                /// <summary>
                /// Full-record listing limited to the selection with the given id, reached through
                /// the selection's "/full" route.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/compositeeventruleoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CompositeEventRuleOperational> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<CompositeEventRuleOperational>>($"/selection/{id}/compositeeventruleoperational/full", queryParameters);
                }

                /// <summary>
                /// Counts the records in the selection with the given id that match the optional
                /// filter, deserialized as an int.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/compositeeventruleoperational/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>($"/selection/{id}/compositeeventruleoperational/count", queryParameters);
                }

                /// <summary>
                /// Reads the selection's synthetic view as a SyntheticRootEntity, the same type
                /// that UpdateSelectionBySynthetic sends by PUT to the same route.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/compositeeventruleoperational/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>($"/selection/{id}/compositeeventruleoperational/synthetic", queryParameters);
                }

                /// <summary>
                /// Builds a table over all records of this type rather than over a selection, with
                /// the same paging and sorting query values and the same PatchTable step as
                /// CreateTableBySelection.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/compositeeventruleoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    // skip and take are int?, and only non-null values are converted with ToString
                    // and sent.
                    if (skip != null)
                        queryParameters.Add("skip", skip.ToString());

                    if (take != null)
                        queryParameters.Add("take", take.ToString());

                    if (sortColumn != null)
                        queryParameters.Add("sortColumn", sortColumn);

                    if (orderAscending != null)
                        queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The reply is patched with the posted definition before it is returned,
                    // exactly as in the selection variant.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/compositeeventruleoperational/table", tableDefinition, queryParameters), tableDefinition);
                }

                /// <summary>
                /// Same steps as CreateTable, but the selection id is placed in the path, so only
                /// that selection's records feed the table.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/compositeeventruleoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (skip != null)
                        queryParameters.Add("skip", skip.ToString());

                    if (take != null)
                        queryParameters.Add("take", take.ToString());

                    if (sortColumn != null)
                        queryParameters.Add("sortColumn", sortColumn);

                    if (orderAscending != null)
                        queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>($"/selection/{id}/compositeeventruleoperational/table", tableDefinition, queryParameters), tableDefinition);
                }

                /// <summary>
                /// Creates a selection over rule records with a null body; the optional filter is
                /// the only value sent.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/compositeeventruleoperational?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/compositeeventruleoperational", null, queryParameters);
                }

                /// <summary>
                /// PUTs a SyntheticRootEntity to the rule selection's synthetic route and returns
                /// nothing.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/compositeeventruleoperational/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    _repositoryMain.RESTClient.Put(
                        $"/selection/{id}/compositeeventruleoperational/synthetic",
                        item,
                        queryParameters);
                }

                /// <summary>
                /// Deletes the rule records reached through the selection with the given id,
                /// optionally narrowed by filter.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/compositeeventruleoperational?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    _repositoryMain.RESTClient.Delete($"/selection/{id}/compositeeventruleoperational", queryParameters);
                }

                /// <summary>
                /// Fetches one rule record by id, adding "privileges" to the query only when
                /// appendPrivileges is non-null.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/compositeeventruleoperational/{id}?privileges={appendPrivileges}")]
                public CompositeEventRuleOperational Get(Guid id, bool? appendPrivileges = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<CompositeEventRuleOperational>($"/compositeeventruleoperational/{id}", queryParameters);
                }

                /// <summary>
                /// Condensed rule listing from the base route; the "/full" GetAll below differs
                /// only in path and element type.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/compositeeventruleoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CompositeEventRuleOperationalCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<CompositeEventRuleOperationalCondensed>>("/compositeeventruleoperational", queryParameters);
                }

                /// <summary>
                /// Full rule listing with the same optional query values as the condensed form.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/compositeeventruleoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CompositeEventRuleOperational> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<CompositeEventRuleOperational>>("/compositeeventruleoperational/full", queryParameters);
                }

                /// <summary>
                /// Rule record count for the optional filter, returned as the deserialized int.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/compositeeventruleoperational/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/compositeeventruleoperational/count", queryParameters);
                }

                /// <summary>
                /// Creates one rule record and, unless excluded, queues its deletion in Main's
                /// Deletes list.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/compositeeventruleoperational?privileges={appendPrivileges}")]
                public CompositeEventRuleOperational Add(CompositeEventRuleOperational item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // Reassigning item to the reply is what makes the queued Delete use the
                    // server-side ID rather than the ID of the object that was passed in.
                    item =
                        _repositoryMain.RESTClient.Post<CompositeEventRuleOperational>("/compositeeventruleoperational", item,
                            queryParameters);

                    // This registration happens only after Post returns, and the lambda reads
                    // item.ID at the moment it runs.
                    if (!excludeFromCleanUp)
                        _repositoryMain.Deletes.Add(() => this.Delete(item.ID));

                    return item;
                }

                /// <summary>
                /// One POST for the whole list to the "/many" route; no cleanup delete is queued
                /// for these records.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/compositeeventruleoperational/many?privileges={appendPrivileges}")]
                public List<CompositeEventRuleOperational> AddMany(List<CompositeEventRuleOperational> items, bool? appendPrivileges = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<List<CompositeEventRuleOperational>>("/compositeeventruleoperational/many", items, queryParameters);
                }

                /// <summary>
                /// Posts the rule item to the preview route without query values and returns the
                /// server's bool.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/compositeeventruleoperational/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(CompositeEventRuleOperational item)
                {
                    return _repositoryMain.RESTClient.Post<CompositeEventRuleOperational, bool>("/compositeeventruleoperational/previewcreateprivilege", item);
                }

                /// <summary>
                /// Replaces the rule record chosen by the id in the path with item and returns the
                /// server's reply; nothing is queued in Deletes.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/compositeeventruleoperational/{id}?privileges={appendPrivileges}")]
                public CompositeEventRuleOperational Update(Guid id, CompositeEventRuleOperational item, bool? appendPrivileges = null)
                {
                    var queryParameters = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Put<CompositeEventRuleOperational>($"/compositeeventruleoperational/{id}", item, queryParameters);
                }
            }
            #endregion

            #endregion
        }
    }
}
