/*
 * Wraps REST endpoints for app objects, app seed info, app status, app state, app privileges, app
 * replacement and app selections as typed C# methods. Most methods follow one path: build a string
 * dictionary of query parameters, adding a key only when its optional argument is non-null, then
 * append the Guid id to a relative path and pass both to the RESTClient of the shared
 * Repository.Main instance, returning its typed result. Each interface class keeps only that Main
 * reference, so all of them share one client. The attributes on each method record the HTTP verb,
 * the "/qrs" prefix and the URI template that the method body rebuilds by hand. Table-creating
 * methods pass the server reply and the submitted definition through InterfaceSupport.PatchTable
 * before returning.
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

            public partial class AppObjectInterface
            {
                /// <summary>
                /// Counts the app objects in an existing selection. The selection id goes into the
                /// path, and an optional filter narrows the count. Passing no filter counts the
                /// whole selection.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection), HTTPSignature("GET", "/qrs", "/selection/{id}/app/object/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    // A fresh dictionary is built on every call, so no query state carries over
                    // between requests made through the same interface object.
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    // The key is added only for a non-null filter, so the query string never
                    // carries a filter key with no value. Each key is added at most once, so
                    // Dictionary.Add cannot throw on a duplicate.
                    if (filter != null) queryParameters.Add("filter", filter);
                    // Concatenating the Guid calls its default ToString, which gives the
                    // hyphenated 32-hex-digit form. For example, a selection id 3f2a…c9 becomes
                    // "/selection/3f2a…c9/app/object/count".
                    return _repositoryMain.RESTClient.Get<int>(@"/selection/" + id + @"/app/object/count", queryParameters, null, true);
                }
                /// <summary>
                /// Fetches the synthetic (aggregated) view of the app objects in a selection. This
                /// is the same entity type that UpdateSelectionBySynthetic later sends back with
                /// PUT.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection), HTTPSignature("GET", "/qrs", "/selection/{id}/app/object/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    // bool?.ToString() yields "True" or "False", and ToLower turns these into
                    // "true" or "false" for the query string. So appendPrivileges = true sends
                    // privileges=true. The C# name appendPrivileges maps to the wire key
                    // "privileges", as in the template.
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    // The query parameters are added in privileges-then-filter order, but the
                    // dictionary carries no ordering guarantee. Nothing here depends on parameter
                    // order.
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>(@"/selection/" + id + @"/app/object/synthetic", queryParameters, null, true);
                }
                /// <summary>
                /// Posts a TableDefinition describing which columns to build and receives a Table
                /// of app-object rows. Paging (skip/take), sorting and filtering are all optional
                /// query parameters.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable), HTTPSignature("POST", "/qrs", "/app/object/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    // int?.ToString() on a set value gives its digits, so skip = 20 and take = 50
                    // add skip=20 and take=50. When left null, both keys are omitted.
                    if (skip != null) queryParameters.Add("skip", skip.ToString());
                    if (take != null) queryParameters.Add("take", take.ToString());
                    if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
                    // The key is spelled "orderAscending", unlike the lowercase "orderby" used by
                    // the list methods. Keys must match the template exactly.
                    if (orderAscending != null) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The Table returned by the POST is not handed straight back. It goes through
                    // InterfaceSupport.PatchTable together with the original definition, and the
                    // result of that call is what the caller receives.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>(@"/app/object/table", tableDefinition, queryParameters, null, true), tableDefinition);
                }
                /// <summary>
                /// Same as CreateTable, but it only covers the app objects in the selection
                /// identified by id. The body and query handling are identical; only the path
                /// differs.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection), HTTPSignature("POST", "/qrs", "/selection/{id}/app/object/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (skip != null) queryParameters.Add("skip", skip.ToString());
                    if (take != null) queryParameters.Add("take", take.ToString());
                    if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The path gets the selection id spliced in before "/app/object/table". As in
                    // CreateTable, the reply is passed through PatchTable with the submitted
                    // definition.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>(@"/selection/" + id + @"/app/object/table", tableDefinition, queryParameters, null, true), tableDefinition);
                }
                /// <summary>
                /// Creates a server-side selection of app objects that match the optional filter.
                /// The returned Selection's id is what the BySelection methods take as their id
                /// argument.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType), HTTPSignature("POST", "/qrs", "/selection/app/object?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    // No body is sent: the body type is object and the value is null, so the
                    // filter query parameter alone defines the selection.
                    return _repositoryMain.RESTClient.Post<object, Selection>(@"/selection/app/object", null, queryParameters, null, true);
                }
                /// <summary>
                /// Sends a modified synthetic entity to apply changes to every app object in the
                /// selection, optionally narrowed by filter. The method returns nothing, so any
                /// reply content is discarded.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic), HTTPSignature("PUT", "/qrs", "/selection/{id}/app/object/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    // Put is called with a single type argument here, unlike Update further down,
                    // which uses the returned value.
                    _repositoryMain.RESTClient.Put<SyntheticRootEntity>(@"/selection/" + id + @"/app/object/synthetic", item, queryParameters, null, true);
                }
                /// <summary>
                /// Deletes the app objects in a selection, optionally narrowed by filter.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection), HTTPSignature("DELETE", "/qrs", "/selection/{id}/app/object?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    // Delete takes only the path, the query dictionary and one null argument.
                    // Unlike the Get, Post and Put calls in this class, it passes no trailing
                    // true.
                    _repositoryMain.RESTClient.Delete(@"/selection/" + id + @"/app/object", queryParameters, null);
                }
                /// <summary>
                /// Reads one app object by its own id, not a selection id. Setting appendPrivileges
                /// adds privileges=true or privileges=false to the request.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get), HTTPSignature("GET", "/qrs", "/app/object/{id}?privileges={appendPrivileges}")]
                public AppObject Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The id is appended directly after "/app/object/", so the path has no
                    // trailing segment.
                    return _repositoryMain.RESTClient.Get<AppObject>(@"/app/object/" + id, queryParameters, null, true);
                }

                /// <summary>
                /// Lists app objects in condensed form from "/app/object". GetAll uses
                /// "/app/object/full" to return complete AppObject entities with the same filter,
                /// ordering and privileges options.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed), HTTPSignature("GET", "/qrs", "/app/object?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppObjectCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    // The C# parameter orderBy is sent under the lowercase key "orderby", matching
                    // the attribute template.
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<AppObjectCondensed>>(@"/app/object", queryParameters, null, true);
                }
                /// <summary>
                /// Same query options as GetAllAsCondensed, but this goes to the "/full" path and
                /// deserializes into full AppObject entities.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll), HTTPSignature("GET", "/qrs", "/app/object/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppObject> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<AppObject>>(@"/app/object/full", queryParameters, null, true);
                }
                /// <summary>
                /// Counts all app objects matching the optional filter, with no selection involved.
                /// The server reply is deserialized as an int.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount), HTTPSignature("GET", "/qrs", "/app/object/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>(@"/app/object/count", queryParameters, null, true);
                }
                /// <summary>
                /// Sends the full AppObject to its id path and returns the entity from the server's
                /// reply. The id in the path and any id inside item are not compared here.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update), HTTPSignature("PUT", "/qrs", "/app/object/{id}?privileges={appendPrivileges}")]
                public AppObject Update(Guid id, AppObject item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // Put<AppObject> uses one type for both the body and the result, whereas
                    // Republish uses Put<object, App> with separate types.
                    return _repositoryMain.RESTClient.Put<AppObject>(@"/app/object/" + id, item, queryParameters, null, true);
                }
                /// <summary>
                /// Deletes a single app object by id. It takes no options, so null is passed where
                /// the other methods pass a query dictionary.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Delete), HTTPSignature("DELETE", "/qrs", "/app/object/{id}")]
                public void Delete(Guid id)
                {
                    // Concatenating the Guid gives "/app/object/" followed by the hyphenated id,
                    // for example "/app/object/3f2a…c9".
                    _repositoryMain.RESTClient.Delete(@"/app/object/" + id, null, null);
                }
            }
            /// <summary>
            /// Reads the privileges the caller holds on one app.
            /// </summary>
            public class AppObjectPrivilegesInterface
            {
                /// <summary>
                /// This is fixed at construction because it is readonly. Every request made by this
                /// class goes through this Main instance's RESTClient.
                /// </summary>
                readonly Garvovex.Backend.SDK.Interface.Repository.Main _repositoryMain;
                /// <summary>
                /// A null repositoryMain is stored as-is. The first method call would then fail
                /// with a NullReferenceException when it dereferences RESTClient.
                /// </summary>
                public AppObjectPrivilegesInterface(Garvovex.Backend.SDK.Interface.Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }
                /// <summary>
                /// The path is "/app/{id}/privileges", not an app-object path. The result is a list
                /// of condensed privilege entries.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/app/{id}/privileges")]
                public List<ResourcePrivilegesCondensed> GetPrivileges(Guid id)
                {
                    return _repositoryMain.RESTClient.Get<List<ResourcePrivilegesCondensed>>(@"/app/" + id + @"/privileges", null, null, true);
                }
            }
            /// <summary>
            /// Groups the two operations on the "/app/{id}/replace" path: a PUT that republishes
            /// one app over another, and a POST that sends engine-level changes.
            /// </summary>
            public class AppReplaceInterface
            {
                readonly Garvovex.Backend.SDK.Interface.Repository.Main _repositoryMain;
                public AppReplaceInterface(Garvovex.Backend.SDK.Interface.Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }
                /// <summary>
                /// The app id goes in the path, and appId goes in the "app" query parameter.
                /// </summary>
                [HTTPSignature("PUT", "/qrs", "/app/{id}/replace?app={appId}")]
                public App Republish(Guid id, Guid appId)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    // appId is a non-nullable Guid, so unlike the optional parameters elsewhere,
                    // the "app" key is always present.
                    queryParameters.Add("app", appId.ToString());
                    // The body is null with type object, so the request carries only the path and
                    // the query parameter. The reply is deserialized as an App.
                    return _repositoryMain.RESTClient.Put<object, App>(@"/app/" + id + @"/replace", null, queryParameters, null, true);
                }
                /// <summary>
                /// This shares its path with Republish but uses POST with a body. Note the argument
                /// order: the change set comes first and the id second, the reverse of most methods
                /// here.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/app/{id}/replace")]
                public EngineAppBundle Replace(EngineAppChange appChanges, Guid id)
                {
                    // The EngineAppChange is sent as the body, no query parameters are passed, and
                    // the reply is read as an EngineAppBundle.
                    return _repositoryMain.RESTClient.Post<EngineAppChange, EngineAppBundle>(@"/app/" + id + @"/replace", appChanges, null, null, true);
                }
            }
            /// <summary>
            /// Exposes the same selection, table, list and count operations for app seed info that
            /// AppObjectInterface offers for app objects, rooted at "/appseedinfo". It has no
            /// update or delete methods.
            /// </summary>
            public class AppSeedInfoInterface
            {
                readonly Garvovex.Backend.SDK.Interface.Repository.Main _repositoryMain;
                public AppSeedInfoInterface(Garvovex.Backend.SDK.Interface.Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Lists condensed app seed info within a selection. The id is the selection's id,
                /// as returned by CreateSelectionByType.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection), HTTPSignature("GET", "/qrs", "/selection/{id}/appseedinfo?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppSeedInfoCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<AppSeedInfoCondensed>>(@"/selection/" + id + @"/appseedinfo", queryParameters, null, true);
                }
                /// <summary>
                /// This is the full-entity counterpart of GetAllAsCondensedBySelection, using the
                /// "/full" suffix on the selection path.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection), HTTPSignature("GET", "/qrs", "/selection/{id}/appseedinfo/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppSeedInfo> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<AppSeedInfo>>(@"/selection/" + id + @"/appseedinfo/full", queryParameters, null, true);
                }
                /// <summary>
                /// Counts the seed info entries within a selection, optionally narrowed by filter.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection), HTTPSignature("GET", "/qrs", "/selection/{id}/appseedinfo/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>(@"/selection/" + id + @"/appseedinfo/count", queryParameters, null, true);
                }
                /// <summary>
                /// Returns the synthetic view of seed info in a selection. No matching update
                /// method exists in this class.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection), HTTPSignature("GET", "/qrs", "/selection/{id}/appseedinfo/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>(@"/selection/" + id + @"/appseedinfo/synthetic", queryParameters, null, true);
                }
                /// <summary>
                /// Builds a table of seed info rows. Paging, sorting and filtering follow the same
                /// rules as AppObjectInterface.CreateTable.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable), HTTPSignature("POST", "/qrs", "/appseedinfo/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (skip != null) queryParameters.Add("skip", skip.ToString());
                    if (take != null) queryParameters.Add("take", take.ToString());
                    if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The reply goes through PatchTable with the submitted definition before it is
                    // returned, the same as the app-object tables.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>(@"/appseedinfo/table", tableDefinition, queryParameters, null, true), tableDefinition);
                }
                /// <summary>
                /// This is the selection-scoped version of CreateTable, differing only in the
                /// "/selection/{id}" prefix.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection), HTTPSignature("POST", "/qrs", "/selection/{id}/appseedinfo/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (skip != null) queryParameters.Add("skip", skip.ToString());
                    if (take != null) queryParameters.Add("take", take.ToString());
                    if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>(@"/selection/" + id + @"/appseedinfo/table", tableDefinition, queryParameters, null, true), tableDefinition);
                }
                /// <summary>
                /// Creates a selection over seed info entries. The returned Selection feeds the
                /// BySelection methods in this class.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType), HTTPSignature("POST", "/qrs", "/selection/appseedinfo?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Post<object, Selection>(@"/selection/appseedinfo", null, queryParameters, null, true);
                }
                /// <summary>
                /// Reads one seed info entry by its own id.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get), HTTPSignature("GET", "/qrs", "/appseedinfo/{id}?privileges={appendPrivileges}")]
                public AppSeedInfo Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Get<AppSeedInfo>(@"/appseedinfo/" + id, queryParameters, null, true);
                }

                /// <summary>
                /// Lists condensed seed info entries, using the same optional privileges, filter
                /// and orderby keys as the app-object list.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed), HTTPSignature("GET", "/qrs", "/appseedinfo?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppSeedInfoCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<AppSeedInfoCondensed>>(@"/appseedinfo", queryParameters, null, true);
                }
                /// <summary>
                /// Returns full AppSeedInfo entities from the "/appseedinfo/full" path.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll), HTTPSignature("GET", "/qrs", "/appseedinfo/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppSeedInfo> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<AppSeedInfo>>(@"/appseedinfo/full", queryParameters, null, true);
                }
                /// <summary>
                /// Counts seed info entries matching the optional filter across all entries, not
                /// within a selection.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount), HTTPSignature("GET", "/qrs", "/appseedinfo/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>(@"/appseedinfo/count", queryParameters, null, true);
                }
            }
            /// <summary>
            /// Deletes apps, not app objects, through a selection. The path ends in "/app" rather
            /// than "/app/object".
            /// </summary>
            public class AppSelectionInterface
            {
                readonly Garvovex.Backend.SDK.Interface.Repository.Main _repositoryMain;
                public AppSelectionInterface(Garvovex.Backend.SDK.Interface.Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }
                /// <summary>
                /// Removes every app in the selection, or only those matching the filter. This is
                /// the only member of the class.
                /// </summary>
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/app?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    // As with the other Delete calls, only the path, the query dictionary and one
                    // null are passed.
                    _repositoryMain.RESTClient.Delete(@"/selection/" + id + @"/app", queryParameters, null);
                }
            }
            /// <summary>
            /// Reads the state of one app from "/app/{id}/state".
            /// </summary>
            public class AppStateInterface
            {
                readonly Garvovex.Backend.SDK.Interface.Repository.Main _repositoryMain;
                public AppStateInterface(Garvovex.Backend.SDK.Interface.Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }
                /// <summary>
                /// No query parameters are sent, so null takes the dictionary's place in the Get
                /// call.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/app/{id}/state")]
                public AppState GetState(Guid id)
                {
                    return _repositoryMain.RESTClient.Get<AppState>(@"/app/" + id + @"/state", null, null, true);
                }
            }
            public partial class AppStatusInterface
            {
                /// <summary>
                /// Like the other interface classes, this stores the Main instance it is
                /// constructed with and reads its RESTClient on every call.
                /// </summary>
                readonly Garvovex.Backend.SDK.Interface.Repository.Main _repositoryMain;
                public AppStatusInterface(Garvovex.Backend.SDK.Interface.Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }
                /// <summary>
                /// Lists condensed app status entries within a selection, using the same optional
                /// privileges, filter and orderby keys as the other list methods.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection), HTTPSignature("GET", "/qrs", "/selection/{id}/appstatus?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppStatusCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<AppStatusCondensed>>(@"/selection/" + id + @"/appstatus", queryParameters, null, true);
                }
                /// <summary>
                /// The full-entity version of GetAllAsCondensedBySelection for app status. Only the
                /// "/full" path suffix and the result type differ.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection), HTTPSignature("GET", "/qrs", "/selection/{id}/appstatus/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppStatus> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);
                    // The reply is deserialized as List<AppStatus>, the full form, whereas the
                    // method above uses List<AppStatusCondensed>.
                    return _repositoryMain.RESTClient.Get<List<AppStatus>>(@"/selection/" + id + @"/appstatus/full", queryParameters, null, true);
                }
            }
        }
    }
}
