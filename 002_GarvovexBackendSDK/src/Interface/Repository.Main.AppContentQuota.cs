/*
 * Wraps REST endpoints for app content, app content quotas and app data segments as typed C# calls
 * on classes nested in Repository.Main. Every method follows the same path. It copies each
 * optional argument that is set into a string dictionary of query parameters, builds the resource
 * path by joining fixed segments with a Guid, and passes both to the RESTClient of the shared
 * Repository.Main. It then returns whatever that client deserializes. Table-creating calls also
 * route the server's Table and the caller's TableDefinition through InterfaceSupport.PatchTable
 * before returning. The HTTPSignature attribute on each method records the verb and route template
 * that the call mirrors.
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
            public partial class AppContentInterface
            {
                /// <summary>
                /// The attribute's route carries a "/qrs" segment, but the path string handed to
                /// RESTClient starts at "/selection" without it. Keep the attribute template and
                /// the concatenated path in step when either one changes.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/selection/{id}/app/content?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppContentCondensed> GetAllAsCondensedBySelection(Guid id, string filter = null, string orderBy = null, bool? appendPrivileges = null)
                {
                    // Only arguments that are set become query parameters. A null filter or
                    // orderBy, or an appendPrivileges with no value, leaves its key out entirely
                    // instead of sending an empty value. An empty-string filter is not null, so it
                    // is still added, as filter with an empty value.
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (orderBy != null)
                        parameters.Add("orderby", orderBy);
                    // bool.ToString yields "True" or "False", and ToLower turns that into the
                    // lower-case form. For example, appendPrivileges = true adds privileges=true
                    // and false adds privileges=false.
                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // Concatenating the Guid uses its default hyphenated 36-character form, so the
                    // id sits directly between "/selection/" and "/app/content" with no extra
                    // encoding.
                    return _repositoryMain.RESTClient.Get<List<AppContentCondensed>>("/selection/" + id + "/app/content", parameters);
                }

                /// <summary>
                /// Takes the same arguments as the condensed variant. It differs only in the
                /// "/full" path suffix and in deserializing to full AppContent items.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/selection/{id}/app/content/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppContent> GetAllBySelection(Guid id, string filter = null, string orderBy = null, bool? appendPrivileges = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (orderBy != null)
                        parameters.Add("orderby", orderBy);
                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<List<AppContent>>("/selection/" + id + "/app/content/full", parameters);
                }

                /// <summary>
                /// Synthetic requests accept no ordering, so only filter and privileges can be
                /// sent.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/selection/{id}/app/content/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, string filter = null, bool? appendPrivileges = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/app/content/synthetic", parameters);
                }

                /// <summary>
                /// In this class the arguments run filter, skip, take, sortColumn, orderAscending,
                /// after the definition that forms the POST body.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/app/content/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // skip and take are sent whenever they hold a value, including zero: skip = 0
                    // and take = 50 add skip=0 and take=50. These keys use the camel-case names
                    // sortColumn and orderAscending, unlike the lower-case orderby used by the
                    // list calls.
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (skip != null)
                        parameters.Add("skip", skip.ToString());
                    if (take != null)
                        parameters.Add("take", take.ToString());
                    if (sortColumn != null)
                        parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null)
                        parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The server's Table and the original definition both go to
                    // InterfaceSupport.PatchTable, and whatever it returns is what the caller
                    // receives.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/app/content/table", tableDefinition, parameters), tableDefinition);
                }

                /// <summary>
                /// Here tableDefinition comes before id, while CreateTableBySelection in the quota
                /// and data segment classes takes id first. Positional callers must match the
                /// signature of the class they use.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/selection/{id}/app/content/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(TableDefinition tableDefinition, Guid id, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (skip != null)
                        parameters.Add("skip", skip.ToString());
                    if (take != null)
                        parameters.Add("take", take.ToString());
                    if (sortColumn != null)
                        parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null)
                        parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/app/content/table", tableDefinition, parameters), tableDefinition);
                }

                /// <summary>
                /// Sends no body: the new selection is described only by the optional filter. With
                /// no filter the parameter dictionary stays empty and the POST carries no query
                /// string values.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/selection/app/content?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);

                    // Post is given object as its body type and a null body, and the returned
                    // Selection is deserialized from the response.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/app/content", null, parameters);
                }

                /// <summary>
                /// Counts are deserialized straight into an int, so the reply must be a bare number
                /// the client can convert.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/app/content/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/app/content/count", parameters);
                }

                /// <summary>
                /// Without an id this counts app content across the whole repository, narrowed only
                /// by the optional filter.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/app/content/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/app/content/count", parameters);
                }
            }

            /// <summary>
            /// Exposes the app content quota endpoints through one Repository.Main reference.
            /// Unlike AppContentInterface, its list and synthetic methods take appendPrivileges
            /// before filter and orderBy. Each endpoint method here also carries a StandardMethod
            /// tag naming the generic operation it provides.
            /// </summary>
            public class AppContentQuotaInterface
            {
                /// <summary>
                /// The object's only state. It is readonly and set once by the constructor, so
                /// every call made through this instance uses the same RESTClient.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                /// The reference is stored without a check. A null repositoryMain goes unnoticed
                /// here and surfaces as a NullReferenceException on the first method that reads
                /// RESTClient.
                /// </summary>
                public AppContentQuotaInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }


                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/appcontentquota?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppContentQuotaCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // Positional order is appendPrivileges, filter, orderBy. For example,
                    // GetAllAsCondensedBySelection(id, true, "x") sends privileges=true and
                    // filter=x.
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (orderBy != null)
                        parameters.Add("orderby", orderBy);

                    // Returns the condensed quota list for the entities held by the selection with
                    // this id.
                    return _repositoryMain.RESTClient.Get<List<AppContentQuotaCondensed>>("/selection/" + id + "/appcontentquota", parameters);
                }

                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/appcontentquota/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppContentQuota> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // Same parameter handling as the condensed call; only the "/full" suffix and
                    // the AppContentQuota element type differ.
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (orderBy != null)
                        parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<AppContentQuota>>("/selection/" + id + "/appcontentquota/full", parameters);
                }

                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/appcontentquota/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    // Only a filter can narrow a selection count; privileges and ordering are not
                    // offered.
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/appcontentquota/count", parameters);
                }

                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/appcontentquota/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    // appendPrivileges is added before filter, but each key is added at most once,
                    // so Dictionary.Add cannot meet a duplicate key here.
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/appcontentquota/synthetic", parameters);
                }

                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/appcontentquota/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // Every optional table argument is independent: any mix may be present, and
                    // each one that is null is simply left off the request.
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (skip != null)
                        parameters.Add("skip", skip.ToString());
                    if (take != null)
                        parameters.Add("take", take.ToString());
                    if (sortColumn != null)
                        parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null)
                        parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The definition is both the POST body and the second argument to PatchTable,
                    // so a caller that changes it after this call returns does not affect the
                    // request already sent.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/appcontentquota/table", tableDefinition, parameters), tableDefinition);
                }

                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/appcontentquota/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // Takes id first, then the definition, which matches AppDataSegmentInterface
                    // but is the reverse of AppContentInterface.CreateTableBySelection.
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (skip != null)
                        parameters.Add("skip", skip.ToString());
                    if (take != null)
                        parameters.Add("take", take.ToString());
                    if (sortColumn != null)
                        parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null)
                        parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/appcontentquota/table", tableDefinition, parameters), tableDefinition);
                }

                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/appcontentquota?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    // Builds only the filter parameter; the selection is created from whatever
                    // quotas match it.
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/appcontentquota", null, parameters);
                }

                /// <summary>
                /// Sends a synthetic entity back to the selection with a PUT. Nothing is returned,
                /// so seeing the resulting state takes a separate read such as
                /// GetSyntheticBySelection.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/appcontentquota/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);

                    // The Put overload used here has no result type, unlike the one in Update, so
                    // any response body is not read.
                    _repositoryMain.RESTClient.Put("/selection/" + id + "/appcontentquota/synthetic", item, parameters);
                }

                /// <summary>
                /// Single-item read: the id goes into the path and privileges is the only possible
                /// query parameter.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/appcontentquota/{id}?privileges={appendPrivileges}")]
                public AppContentQuota Get(Guid id, bool? appendPrivileges = null)
                {
                    // With appendPrivileges left null the dictionary is empty and only the bare
                    // path is requested.
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<AppContentQuota>("/appcontentquota/" + id, parameters);
                }

                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/appcontentquota?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppContentQuotaCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // Same three optional parameters as the selection-based list call, but the
                    // path has no selection id, so it covers every quota the filter matches.
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (orderBy != null)
                        parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<AppContentQuotaCondensed>>("/appcontentquota", parameters);
                }

                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/appcontentquota/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppContentQuota> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // Identical parameter building to GetAllAsCondensed; only the "/full" route
                    // and the element type change.
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (orderBy != null)
                        parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<AppContentQuota>>("/appcontentquota/full", parameters);
                }

                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/appcontentquota/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);

                    // The count path takes no id and only an optional filter.
                    return _repositoryMain.RESTClient.Get<int>("/appcontentquota/count", parameters);
                }

                /// <summary>
                /// The id argument chooses the path, and the item is sent as the body. Nothing here
                /// compares the id with any identifier the item itself holds.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/appcontentquota/{id}?privileges={appendPrivileges}")]
                public AppContentQuota Update(Guid id, AppContentQuota item, bool? appendPrivileges = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The response body is deserialized into an AppContentQuota and returned.
                    return _repositoryMain.RESTClient.Put<AppContentQuota>("/appcontentquota/" + id, item, parameters);
                }
            }

            public partial class AppDataSegmentInterface
            {
                /// <summary>
                /// Holds the same Repository.Main reference as the other interface classes and is
                /// likewise assigned only once, in the constructor.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                public AppDataSegmentInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// The path keeps its trailing slash both in the attribute and in the string given
                /// to Post, so the two stay identical.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/app/datasegment/?privileges={appendPrivileges}")]
                public AppDataSegment Add(AppDataSegment item, bool? appendPrivileges = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // Post with a single type argument sends the item and deserializes the reply
                    // into the same type.
                    return _repositoryMain.RESTClient.Post<AppDataSegment>("/app/datasegment/", item, parameters);
                }

                /// <summary>
                /// Takes the item before the id, the reverse of AppContentQuotaInterface.Update, so
                /// positional calls cannot be copied between the two classes unchanged.
                /// </summary>
                [HTTPSignature("PUT", "/qrs", "/app/datasegment/{id}?privileges={appendPrivileges}")]
                public AppDataSegment Update(AppDataSegment item, Guid id, bool? appendPrivileges = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Put<AppDataSegment>("/app/datasegment/" + id, item, parameters);
                }

                /// <summary>
                /// Builds no parameter dictionary: the call carries only the id in the path and
                /// returns nothing.
                /// </summary>
                [HTTPSignature("DELETE", "/qrs", "/app/datasegment/{id}")]
                public void Delete(Guid id)
                {
                    _repositoryMain.RESTClient.Delete("/app/datasegment/" + id);
                }

                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/app/datasegment?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppDataSegmentCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // As in the quota class, appendPrivileges comes first positionally, then
                    // filter and orderBy, and each is sent only when set.
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (orderBy != null)
                        parameters.Add("orderby", orderBy);

                    // Data segments sit under "/app/datasegment" in the selection route, nested
                    // below app like app content.
                    return _repositoryMain.RESTClient.Get<List<AppDataSegmentCondensed>>("/selection/" + id + "/app/datasegment", parameters);
                }

                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/app/datasegment/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppDataSegment> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (orderBy != null)
                        parameters.Add("orderby", orderBy);

                    // Same as the condensed call except for the "/full" suffix and the
                    // AppDataSegment element type.
                    return _repositoryMain.RESTClient.Get<List<AppDataSegment>>("/selection/" + id + "/app/datasegment/full", parameters);
                }

                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/app/datasegment/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);

                    // Returns the number of data segments in the selection that match the optional
                    // filter.
                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/app/datasegment/count", parameters);
                }

                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/app/datasegment/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        parameters.Add("filter", filter);

                    // The synthetic view is requested with privileges and filter only; no ordering
                    // applies.
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/app/datasegment/synthetic", parameters);
                }

                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/app/datasegment/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // skip and take are serialized with int.ToString, so negative or zero values
                    // are passed on as they are; nothing here checks their range.
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (skip != null)
                        parameters.Add("skip", skip.ToString());
                    if (take != null)
                        parameters.Add("take", take.ToString());
                    if (sortColumn != null)
                        parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null)
                        parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The definition is posted and the server's Table is handed to
                    // InterfaceSupport.PatchTable together with that same definition.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/app/datasegment/table", tableDefinition, parameters), tableDefinition);
                }

                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/app/datasegment/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // Same five optional table parameters as CreateTable, with the selection id
                    // placed in the path.
                    var parameters = new Dictionary<string, string>();
                    if (filter != null)
                        parameters.Add("filter", filter);
                    if (skip != null)
                        parameters.Add("skip", skip.ToString());
                    if (take != null)
                        parameters.Add("take", take.ToString());
                    if (sortColumn != null)
                        parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null)
                        parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The id is placed between "/selection/" and "/app/datasegment/table", so only
                    // segments in that selection feed the table.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/app/datasegment/table", tableDefinition, parameters), tableDefinition);
                }
            }
        }
    }
}
