/*
 * Exposes the app endpoints under /qrs as typed calls on the REST client of the Main instance
 * passed to the constructor. Most methods add their optional arguments to a query dictionary, put
 * the app or selection id into the route by string concatenation, and return the deserialized
 * response. The /app/{id}/open routes return export bundles or app bundles for one app. The
 * /selection/{id} routes act on a selection id. The table methods pass the server's table and the
 * original definition to InterfaceSupport.PatchTable. Unlike AnalyticConnectionInterface.Add,
 * nothing here registers objects in the Deletes list.
 */
using Garvovex.Backend.SDK.Communication;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.SDK.Utility;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main : IRESTInterface
        {
            public partial class AppInterface
            {
                /// <summary>
                /// The owning Main instance. Every request goes through its RESTClient, so the
                /// interface cannot work without it.
                /// </summary>
                private readonly Main _repositoryMain;

                /// <summary>
                /// Stores the owner as given; a null repositoryMain only fails when the first
                /// request reads RESTClient.
                /// </summary>
                public AppInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                [HTTPSignature("POST", "/qrs", "/app/?privileges={appendPrivileges}")]
                public App Add(App item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The route keeps its trailing slash. The created app is returned without
                    // adding a cleanup deletion.
                    return _repositoryMain.RESTClient.Post<App>("/app/", item, query);
                }

                [HTTPSignature("POST", "/qrs", "/app/{id}/copy?name={name}")]
                public App MakeCopy(Guid id, string name = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (name != null) query.Add("name", name);
                    // The body is null. When name is null the "name" key is left out and the copy
                    // is made without a name argument.
                    return _repositoryMain.RESTClient.Post<object, App>("/app/" + id + "/copy", null, query);
                }

                [HTTPSignature("PUT", "/qrs", "/app/{id}/publish?stream={streamId}&name={name}")]
                public App Publish(Guid id, Guid streamId, string name = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    // The stream id is required, so it is always added, unlike the optional name.
                    query.Add("stream", streamId.ToString());
                    if (name != null) query.Add("name", name);
                    return _repositoryMain.RESTClient.Put<object, App>("/app/" + id + "/publish", null, query);
                }

                [HTTPSignature("POST", "/qrs", "/app/{id}/reload")]
                public void Reload(Guid id)
                {
                    // Posts a null body and discards the deserialized response, so callers only
                    // see errors the client raises.
                    _repositoryMain.RESTClient.Post<object>("/app/" + id + "/reload", null);
                }

                [HTTPSignature("GET", "/qrs", "/app/{id}/open/export")]
                public EngineExportAppBundle OpenExport(Guid id)
                {
                    // The open routes differ only in their last path segment: export, exportable
                    // and offlineaccess return EngineExportAppBundle.
                    return _repositoryMain.RESTClient.Get<EngineExportAppBundle>("/app/" + id + "/open/export");
                }

                [HTTPSignature("GET", "/qrs", "/app/{id}/open/exportable")]
                public EngineExportAppBundle OpenExportable(Guid id)
                {
                    return _repositoryMain.RESTClient.Get<EngineExportAppBundle>("/app/" + id + "/open/exportable");
                }

                [HTTPSignature("GET", "/qrs", "/app/{id}/open/offlineaccess")]
                public EngineExportAppBundle OpenOfflineAccess(Guid id)
                {
                    return _repositoryMain.RESTClient.Get<EngineExportAppBundle>("/app/" + id + "/open/offlineaccess");
                }

                [HTTPSignature("GET", "/qrs", "/app/{id}/open/full")]
                public EngineAppBundle Open(Guid id)
                {
                    // The /open/full route and the plain /open route used by OpenCondensed both
                    // deserialize into EngineAppBundle.
                    return _repositoryMain.RESTClient.Get<EngineAppBundle>("/app/" + id + "/open/full");
                }

                [HTTPSignature("GET", "/qrs", "/app/{id}/open")]
                public EngineAppBundle OpenCondensed(Guid id)
                {
                    return _repositoryMain.RESTClient.Get<EngineAppBundle>("/app/" + id + "/open");
                }

                [HTTPSignature("POST", "/qrs", "/app/create")]
                public EngineAppBundleAdded Create(EngineAppBundle bundle)
                {
                    // Posts the bundle as the body and returns the server's EngineAppBundleAdded
                    // response.
                    return _repositoryMain.RESTClient.Post<EngineAppBundle, EngineAppBundleAdded>("/app/create", bundle);
                }

                [HTTPSignature("GET", "/qrs", "/app/list")]
                public List<EngineApp> List()
                {
                    // /app/list returns EngineApp objects, while the hublist routes below return
                    // App or AppCondensed.
                    return _repositoryMain.RESTClient.Get<List<EngineApp>>("/app/list");
                }

                [HTTPSignature("GET", "/qrs", "/app/hublist/full")]
                public List<App> HubAppList()
                {
                    // No query is sent, so the hub list cannot be filtered or ordered through this
                    // call.
                    return _repositoryMain.RESTClient.Get<List<App>>("/app/hublist/full");
                }

                [HTTPSignature("GET", "/qrs", "/app/hublist")]
                public List<AppCondensed> HubAppListCondensed()
                {
                    return _repositoryMain.RESTClient.Get<List<AppCondensed>>("/app/hublist");
                }

                [HTTPSignature("GET", "/qrs", "/app/{id}/hubinfo?privileges={appendPrivileges}")]
                public App HubInfo(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    // appendPrivileges is sent as "privileges" in lower-case form, for example
                    // true becomes "true".
                    return _repositoryMain.RESTClient.Get<App>("/app/" + id + "/hubinfo", query);
                }

                [HTTPSignature("POST", "/qrs", "/app/{id}/bulk")]
                public EngineAppBundle Bulk(EngineAppChange appChanges, Guid id)
                {
                    return _repositoryMain.RESTClient.Post<EngineAppChange, EngineAppBundle>("/app/" + id + "/bulk",
                        appChanges);
                }

                [HTTPSignature("DELETE", "/qrs", "/app/{id}/delete")]
                public void DeleteApp(Guid id)
                {
                    // This route ends in /delete, while Delete below sends DELETE to /app/{id}.
                    _repositoryMain.RESTClient.Delete("/app/" + id + "/delete");
                }

                [HTTPSignature("DELETE", "/qrs", "/app/{id}")]
                public void Delete(Guid id)
                {
                    _repositoryMain.RESTClient.Delete("/app/" + id);
                }

                [HTTPSignature("POST", "/qrs", "/app/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(App item)
                {
                    // Sends the app as the body and returns the server's bool answer without a
                    // query.
                    return _repositoryMain.RESTClient.Post<App, bool>("/app/previewcreateprivilege", item);
                }

                [HTTPSignature("GET", "/qrs", "/app/{id}/availabilitystatus")]
                public AppAvailabilityStatus AvailabilityStatus(Guid id)
                {
                    return _repositoryMain.RESTClient.Get<AppAvailabilityStatus>("/app/" + id + "/availabilitystatus");
                }

                [HTTPSignature("GET", "/qrs", "/app/{id}/enginedatasegment")]
                public EngineAppBundle OpenWithOnlyAppDataSegment(Guid id)
                {
                    // The route is /enginedatasegment under the app, and the result uses the same
                    // EngineAppBundle type as Open.
                    return _repositoryMain.RESTClient.Get<EngineAppBundle>("/app/" + id + "/enginedatasegment");
                }

                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/app?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // var gives a concrete Dictionary here, and the rules are the same as
                    // elsewhere: only arguments that are not null are added, each under its own
                    // key.
                    var query = new Dictionary<string, string>();
                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);
                    if (orderBy != null) query.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<AppCondensed>>("/selection/" + id + "/app", query);
                }

                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/app/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<App> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var query = new Dictionary<string, string>();
                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);
                    if (orderBy != null) query.Add("orderby", orderBy);
                    // The /full route returns complete App objects, while
                    // GetAllAsCondensedBySelection uses the plain route for AppCondensed.
                    return _repositoryMain.RESTClient.Get<List<App>>("/selection/" + id + "/app/full", query);
                }

                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/app/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    var query = new Dictionary<string, string>();
                    if (filter != null) query.Add("filter", filter);
                    // The count comes back as an int deserialized from the response.
                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/app/count", query);
                }

                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/app/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    var query = new Dictionary<string, string>();
                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);
                    // Returns a single SyntheticRootEntity for the whole selection rather than a
                    // list.
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/app/synthetic", query);
                }

                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/app/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null,
                    int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // Same query rules as the selection version: options that are null are left
                    // out, skip and take are written as digits, and orderAscending is lower-cased.
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (filter != null) query.Add("filter", filter);
                    if (skip != null) query.Add("skip", skip.ToString());
                    if (take != null) query.Add("take", take.ToString());
                    if (sortColumn != null) query.Add("sortColumn", sortColumn);
                    if (orderAscending != null) query.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The table covers apps matched by filter, with no selection. The response and
                    // the definition that was sent go to PatchTable together.
                    return
                        InterfaceSupport.PatchTable(
                            _repositoryMain.RESTClient.Post<TableDefinition, Table>("/app/table", tableDefinition, query),
                            tableDefinition);
                }

                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/app/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (filter != null) query.Add("filter", filter);
                    if (skip != null) query.Add("skip", skip.ToString());
                    if (take != null) query.Add("take", take.ToString());
                    if (sortColumn != null) query.Add("sortColumn", sortColumn);
                    if (orderAscending != null) query.Add("orderAscending", orderAscending.ToString().ToLower());
                    // Same as CreateTable, but the route is scoped to the selection id.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/app/table", tableDefinition, query), tableDefinition);
                }

                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/app?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (filter != null) query.Add("filter", filter);
                    // Posts a null body; filter is the only input, and the returned Selection is
                    // deserialized from the response.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/app", null, query);
                }
            }
        }
    }
}
