/*
 * Exposes the app, app availability, app component and app content endpoints under the "/qrs"
 * prefix as typed C# methods. Each method builds a string dictionary of query parameters from its
 * non-null arguments, puts any Guid into the path, and passes both to the RESTClient of the shared
 * Repository.Main instance, returning whatever that client yields for the requested type. The
 * HTTPSignature attribute records the verb, prefix and URL template of the call, and
 * StandardMethod, where present, tags the method's role. The table methods also pass the server's
 * Table and the sent TableDefinition through InterfaceSupport.PatchTable. The only state is the
 * Main reference each interface object receives at construction, so calls are independent and can
 * come in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Stream = System.IO.Stream;
using System.Linq;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Interface;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main : IRESTInterface
        {
            public partial class AppInterface
            {
                /// <summary>
                /// The path passed to RESTClient leaves out the "/qrs" prefix named in the
                /// attribute and appends the Guid in its default hyphenated form. The filter is
                /// added only when it is non-null, so omitting it sends no filter key at all, while
                /// an empty string is still added as an empty value. For example, filter "name eq
                /// 'A'" yields a one-entry dictionary, and a null filter yields an empty one. The
                /// PUT result is read as a SyntheticRootEntity but discarded, because the method
                /// returns void. Every method here adds each key at most once, so Dictionary.Add
                /// never meets a duplicate.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/app/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null) { var _urlParameters = new Dictionary<string, string>(); if (filter != null) _urlParameters.Add("filter", filter); _repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/" + id + "/app/synthetic", item, _urlParameters);  }
                //Returns a app from a given id
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/app/{id}?privileges={appendPrivileges}")]
                public App Get(Guid id, bool? appendPrivileges = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());  return _repositoryMain.RESTClient.Get<App>("/app/" + id, _urlParameters); }
                //Returns a list of apps
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/app?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower()); if (filter != null) _urlParameters.Add("filter", filter); if (orderBy != null) _urlParameters.Add("orderby", orderBy);  return _repositoryMain.RESTClient.Get<List<AppCondensed>>("/app", _urlParameters); }
                //Returns a list of apps
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/app/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<App> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower()); if (filter != null) _urlParameters.Add("filter", filter); if (orderBy != null) _urlParameters.Add("orderby", orderBy);  return _repositoryMain.RESTClient.Get<List<App>>("/app/full", _urlParameters); }
                //Returns the count of apps.
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/app/count?filter={filter}")]
                public int GetCount(string filter = null) { var _urlParameters = new Dictionary<string, string>(); if (filter != null) _urlParameters.Add("filter", filter);  return _repositoryMain.RESTClient.Get<int>("/app/count", _urlParameters); }
                //Updates the app which is related to the given id.
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/app/{id}?privileges={appendPrivileges}")]
                public App Update(Guid id, App item, bool? appendPrivileges = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());  return _repositoryMain.RESTClient.Put<App>("/app/" + id, item, _urlParameters); }
            }

            /// <summary>
            /// Wraps the AppAvailability endpoints, both on their own and scoped by a selection id
            /// under "/selection/{id}/appavailability". For the table calls, skip and take are
            /// written with int.ToString and the booleans are lower-cased. For example, skip 20,
            /// take 10 and orderAscending false produce
            /// {"skip":"20","take":"10","orderAscending":"false"}. A null sortColumn leaves that
            /// key out. The query keys must match the names in the HTTPSignature template:
            /// "orderby" is lower-case even though the parameter is orderBy, while "sortColumn" and
            /// "orderAscending" keep their camel case. CreateSelectionByType posts a null body
            /// typed as object, so only the filter travels with it.
            /// </summary>
            public class AppAvailabilityInterface
            {
                /// <summary>
                /// Holds the Repository.Main whose RESTClient carries every request; it is set once
                /// in the constructor and never reassigned.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                /// Takes the Main instance that owns the REST client. Nothing here checks for null,
                /// so a null argument surfaces only at the first method call, when RESTClient is
                /// read through the field.
                /// </summary>
                public AppAvailabilityInterface(Main repositoryMain)
                {
                    // Stores the reference without copying it, so every call uses whatever client
                    // that Main instance exposes at call time.
                    _repositoryMain = repositoryMain;
                }
                //Returns a list of AppAvailability by a given selection
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/appavailability?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppAvailabilityCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower()); if (filter != null) _urlParameters.Add("filter", filter); if (orderBy != null) _urlParameters.Add("orderby", orderBy);  return _repositoryMain.RESTClient.Get<List<AppAvailabilityCondensed>>("/selection/" + id + "/appavailability", _urlParameters); }
                //Returns a full list of AppAvailability by a given selection
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/appavailability/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppAvailability> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower()); if (filter != null) _urlParameters.Add("filter", filter); if (orderBy != null) _urlParameters.Add("orderby", orderBy);  return _repositoryMain.RESTClient.Get<List<AppAvailability>>("/selection/" + id + "/appavailability/full", _urlParameters); }
                //Returns the count of app (availabilities) in a selection.
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/appavailability/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null) { var _urlParameters = new Dictionary<string, string>(); if (filter != null) _urlParameters.Add("filter", filter);  return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/appavailability/count", _urlParameters); }
                //Returns the synthetic entity of a given selection
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/appavailability/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower()); if (filter != null) _urlParameters.Add("filter", filter);  return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/appavailability/synthetic", _urlParameters); }
                //Returns a table of AppAvailability
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/appavailability/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null) { var _urlParameters = new Dictionary<string, string>(); if (filter != null) _urlParameters.Add("filter", filter); if (skip != null) _urlParameters.Add("skip", skip.ToString()); if (take != null) _urlParameters.Add("take", take.ToString()); if (sortColumn != null) _urlParameters.Add("sortColumn", sortColumn); if (orderAscending != null) _urlParameters.Add("orderAscending", orderAscending.ToString().ToLower());  return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/appavailability/table", tableDefinition, _urlParameters), tableDefinition); }
                //Returns a table of AppAvailability by a given selection
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/appavailability/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null) { var _urlParameters = new Dictionary<string, string>(); if (filter != null) _urlParameters.Add("filter", filter); if (skip != null) _urlParameters.Add("skip", skip.ToString()); if (take != null) _urlParameters.Add("take", take.ToString()); if (sortColumn != null) _urlParameters.Add("sortColumn", sortColumn); if (orderAscending != null) _urlParameters.Add("orderAscending", orderAscending.ToString().ToLower());  return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/appavailability/table", tableDefinition, _urlParameters), tableDefinition); }
                //Create a new selection by type, without filling it.
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/appavailability?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null) { var _urlParameters = new Dictionary<string, string>(); if (filter != null) _urlParameters.Add("filter", filter);  return _repositoryMain.RESTClient.Post<object, Selection>("/selection/appavailability", null, _urlParameters); }
                //Returns an AppAvailability from a given id
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/appavailability/{id}?privileges={appendPrivileges}")]
                public AppAvailability Get(Guid id, bool? appendPrivileges = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());  return _repositoryMain.RESTClient.Get<AppAvailability>("/appavailability/" + id, _urlParameters); }
                //Returns a list of AppAvailability
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/appavailability?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppAvailabilityCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower()); if (filter != null) _urlParameters.Add("filter", filter); if (orderBy != null) _urlParameters.Add("orderby", orderBy);  return _repositoryMain.RESTClient.Get<List<AppAvailabilityCondensed>>("/appavailability", _urlParameters); }
                //Returns a list of AppAvailability
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/appavailability/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppAvailability> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower()); if (filter != null) _urlParameters.Add("filter", filter); if (orderBy != null) _urlParameters.Add("orderby", orderBy);  return _repositoryMain.RESTClient.Get<List<AppAvailability>>("/appavailability/full", _urlParameters); }
                //Returns the count of AppAvailability.
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/appavailability/count?filter={filter}")]
                public int GetCount(string filter = null) { var _urlParameters = new Dictionary<string, string>(); if (filter != null) _urlParameters.Add("filter", filter);  return _repositoryMain.RESTClient.Get<int>("/appavailability/count", _urlParameters); }
            }

            /// <summary>
            /// Wraps the AppComponent endpoints, and every method returns values typed by the
            /// interfaces IAppComponentCondensed and IAppComponent rather than concrete classes.
            /// The condensed and full variants differ only in the "/full" path suffix and the
            /// element type requested. CreateTableBySelection names its Guid selectionid, matching
            /// the "{selectionid}" placeholder in its template, where the AppAvailability version
            /// uses id. Both table methods hand the posted TableDefinition to
            /// InterfaceSupport.PatchTable together with the server's result, so the definition
            /// object must stay available until the call returns.
            /// </summary>
            public class AppComponentInterface
            {
                /// <summary>
                /// Shared source of RESTClient for all calls of this interface; it is readonly, so
                /// it is assigned only by the constructor.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                /// Accepts the owning Main. Like the other interfaces, it performs no validation
                /// and keeps only this one reference as state.
                /// </summary>
                public AppComponentInterface(Main repositoryMain)
                {
                    // Keeps the passed instance as is; all path building happens per call and
                    // never touches this field beyond reading RESTClient.
                    _repositoryMain = repositoryMain;
                }
                //Returns a list of AppComponent
                [StandardMethod(StandardMethod.BaseObject_GetAllAsCondensed)]
                [HTTPSignature("GET", "/qrs", "/appcomponent?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<IAppComponentCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower()); if (filter != null) _urlParameters.Add("filter", filter); if (orderBy != null) _urlParameters.Add("orderby", orderBy);  return _repositoryMain.RESTClient.Get<List<IAppComponentCondensed>>("/appcomponent", _urlParameters); }
                //Returns a full list of AppComponent
                [StandardMethod(StandardMethod.BaseObject_GetAll)]
                [HTTPSignature("GET", "/qrs", "/appcomponent/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<IAppComponent> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower()); if (filter != null) _urlParameters.Add("filter", filter); if (orderBy != null) _urlParameters.Add("orderby", orderBy);  return _repositoryMain.RESTClient.Get<List<IAppComponent>>("/appcomponent/full", _urlParameters); }
                //Returns a list of AppComponents by a given selection
                [StandardMethod(StandardMethod.BaseObject_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/appcomponent?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<IAppComponentCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower()); if (filter != null) _urlParameters.Add("filter", filter); if (orderBy != null) _urlParameters.Add("orderby", orderBy);  return _repositoryMain.RESTClient.Get<List<IAppComponentCondensed>>("/selection/" + id + "/appcomponent", _urlParameters); }
                //Returns a full list of AppComponent by a given selection
                [StandardMethod(StandardMethod.BaseObject_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/appcomponent/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<IAppComponent> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower()); if (filter != null) _urlParameters.Add("filter", filter); if (orderBy != null) _urlParameters.Add("orderby", orderBy);  return _repositoryMain.RESTClient.Get<List<IAppComponent>>("/selection/" + id + "/appcomponent/full", _urlParameters); }
                //Returns a table of AppComponent
                [StandardMethod(StandardMethod.BaseObject_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/appcomponent/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null) { var _urlParameters = new Dictionary<string, string>(); if (filter != null) _urlParameters.Add("filter", filter); if (skip != null) _urlParameters.Add("skip", skip.ToString()); if (take != null) _urlParameters.Add("take", take.ToString()); if (sortColumn != null) _urlParameters.Add("sortColumn", sortColumn); if (orderAscending != null) _urlParameters.Add("orderAscending", orderAscending.ToString().ToLower());  return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/appcomponent/table", tableDefinition, _urlParameters), tableDefinition); }
                //Returns a table of AppComponent by a selection
                [StandardMethod(StandardMethod.BaseObject_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{selectionid}/appcomponent/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid selectionid, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null) { var _urlParameters = new Dictionary<string, string>(); if (filter != null) _urlParameters.Add("filter", filter); if (skip != null) _urlParameters.Add("skip", skip.ToString()); if (take != null) _urlParameters.Add("take", take.ToString()); if (sortColumn != null) _urlParameters.Add("sortColumn", sortColumn); if (orderAscending != null) _urlParameters.Add("orderAscending", orderAscending.ToString().ToLower());  return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + selectionid + "/appcomponent/table", tableDefinition, _urlParameters), tableDefinition); }
            }

            public partial class AppContentInterface
            {
                /// <summary>
                /// Serves the media endpoints of an app. The two UploadFile overloads differ only
                /// in whether the content is a byte[] or a Stream, passed as the body of a POST to
                /// "/appcontent/{appId}/uploadfile". Both pass the header from
                /// RESTClient.GetContentTypeHeader as a fourth argument. Unlike the optional
                /// arguments, externalpath is added unconditionally, so the key is present even
                /// when the caller passes null. The overwrite value is lower-cased, so true becomes
                /// "true". DeleteContent likewise always sends externalpath.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                /// Receives the owning Repository.Main. The Get and list methods below take filter,
                /// orderBy and appendPrivileges in that order, unlike the other interfaces, where
                /// appendPrivileges comes first. A positional call such as GetAll(null, null, true)
                /// therefore sets privileges here but would set orderBy elsewhere.
                /// </summary>
                public AppContentInterface(Repository.Main repositoryMain)
                {
                    // Keeps the Main reference used for every content call, including the Stream
                    // upload. The Stream is handed to RESTClient directly, and it is neither
                    // opened nor closed here.
                    _repositoryMain = repositoryMain;
                }
                //media upload
                [HTTPSignature("POST", "/qrs", "/appcontent/{appId}/uploadfile?externalpath={externalpath}&overwrite={overwrite}")]
                public string UploadFile(byte[] fileContent, Guid appId, string externalpath, bool? overwrite = null) { var _urlParameters = new Dictionary<string, string>(); 	_urlParameters.Add("externalpath", externalpath); if (overwrite != null) _urlParameters.Add("overwrite", overwrite.ToString().ToLower());  return _repositoryMain.RESTClient.Post<byte[], string>("/appcontent/" + appId + "/uploadfile", fileContent, _urlParameters, global::Garvovex.Backend.SDK.RESTClient.GetContentTypeHeader("application/json")); }
                //media upload
                [HTTPSignature("POST", "/qrs", "/appcontent/{appId}/uploadfile?externalpath={externalpath}&overwrite={overwrite}")]
                public string UploadFile(Stream fileContent, Guid appId, string externalpath, bool? overwrite = null) { var _urlParameters = new Dictionary<string, string>(); 	_urlParameters.Add("externalpath", externalpath); if (overwrite != null) _urlParameters.Add("overwrite", overwrite.ToString().ToLower());  return _repositoryMain.RESTClient.Post<Stream, string>("/appcontent/" + appId + "/uploadfile", fileContent, _urlParameters, global::Garvovex.Backend.SDK.RESTClient.GetContentTypeHeader("application/json")); }
                //delete of appcontent
                [HTTPSignature("DELETE", "/qrs", "/appcontent/{appId}/deletecontent?externalpath={externalpath}")]
                public void DeleteContent(Guid appId, string externalpath) { var _urlParameters = new Dictionary<string, string>(); 	_urlParameters.Add("externalpath", externalpath);  _repositoryMain.RESTClient.Delete("/appcontent/" + appId + "/deletecontent", _urlParameters); }
                //Returns a appContent from a given id
                [HTTPSignature("GET", "/qrs", "/app/content/{id}?privileges={appendPrivileges}")]
                public AppContent Get(Guid id, bool? appendPrivileges = null) { var _urlParameters = new Dictionary<string, string>(); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());  return _repositoryMain.RESTClient.Get<AppContent>("/app/content/" + id, _urlParameters); }
                //Returns a list of app content
                [HTTPSignature("GET", "/qrs", "/app/content?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppContentCondensed> GetAllAsCondensed(string filter = null, string orderBy = null, bool? appendPrivileges = null) { var _urlParameters = new Dictionary<string, string>(); if (filter != null) _urlParameters.Add("filter", filter); if (orderBy != null) _urlParameters.Add("orderby", orderBy); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());  return _repositoryMain.RESTClient.Get<List<AppContentCondensed>>("/app/content", _urlParameters); }
                //Returns a full list of app content
                [HTTPSignature("GET", "/qrs", "/app/content/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppContent> GetAll(string filter = null, string orderBy = null, bool? appendPrivileges = null) { var _urlParameters = new Dictionary<string, string>(); if (filter != null) _urlParameters.Add("filter", filter); if (orderBy != null) _urlParameters.Add("orderby", orderBy); if (appendPrivileges != null) _urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());  return _repositoryMain.RESTClient.Get<List<AppContent>>("/app/content/full", _urlParameters); }
            }
        }
    }
}
