/*
 * Wraps endpoints under the /qrs service for app status records, app upload and import, binary
 * delete records and binary download records as typed methods. Most methods build a new string
 * dictionary of query parameters, adding an entry only when the matching argument is non-null.
 * They then pass the path, that dictionary and any body to the RESTClient of the owning Main and
 * return what it yields. Table calls are the exception: their result first goes through
 * InterfaceSupport.PatchTable. The nested interface classes share no state beyond that Main, so
 * their calls need no particular order. The selection variants differ from the plain ones by a
 * /selection/{id} prefix on the path.
 */
namespace Garvovex.Backend.SDK.Interface
{
    using System;
    using System.Collections.Generic;
    using Garvovex.Backend.SDK.Interface.Attributes;
    using Garvovex.Backend.SDK.Model;
    using System.IO;
    using Stream = System.IO.Stream;

    public abstract partial class Repository
    {
        public partial class Main : IRESTInterface
        {
            public partial class AppStatusInterface
            {
                /// <summary>
                /// Counts the app status records inside one selection. The Guid is concatenated
                /// with its default ToString form, which is hyphenated lower-case hex, so the path
                /// reads /selection/&lt;id&gt;/appstatus/count. A null filter leaves the filter key
                /// out of the query entirely.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/appstatus/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    // Each call gets its own map, and each key is added at most once per call, so
                    // Dictionary.Add can never meet a duplicate key here.
                    var queryParameters = new Dictionary<string, string>();
                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/appstatus/count", queryParameters);
                }

                /// <summary>
                /// Returns the synthetic view of the selection's app status records.
                /// appendPrivileges travels under the query key privileges, not under its parameter
                /// name.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/appstatus/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public Model.SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    // A bool? with a value formats as True or False, and ToLower turns that into
                    // the lower-case form. For example, appendPrivileges = true adds privileges ->
                    // "true", while null adds nothing.
                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<Model.SyntheticRootEntity>("/selection/" + id + "/appstatus/synthetic", queryParameters);
                }

                /// <summary>
                /// Posts a table definition and returns the table built over all app status
                /// records. The five paging and sorting arguments are independent, and any that is
                /// null is simply absent from the query.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/appstatus/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    // Zero is non-null, so skip = 0 is still sent as "0". For example, skip = 20
                    // and take = 10 add skip -> "20" and take -> "10".
                    if (skip != null)
                        queryParameters.Add("skip", skip?.ToString());

                    if (take != null)
                        queryParameters.Add("take", take?.ToString());

                    if (sortColumn != null)
                        queryParameters.Add("sortColumn", sortColumn);

                    // orderAscending = false becomes "false" by the same lower-casing used for
                    // privileges.
                    if (orderAscending != null)
                        queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The server's Table and the definition that was posted both go to
                    // InterfaceSupport.PatchTable. Whatever that call returns is the result, not
                    // the raw response.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/appstatus/table", tableDefinition, queryParameters), tableDefinition);
                }

                /// <summary>
                /// Builds the same request as CreateTable, scoped to one selection by placing its
                /// id in the path. The query rules are unchanged.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/appstatus/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (skip != null)
                        queryParameters.Add("skip", skip?.ToString());

                    if (take != null)
                        queryParameters.Add("take", take?.ToString());

                    if (sortColumn != null)
                        queryParameters.Add("sortColumn", sortColumn);

                    if (orderAscending != null)
                        queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The path is built from the id as in the other selection calls, for example
                    // /selection/<id>/appstatus/table, and the result again passes through
                    // PatchTable.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/appstatus/table", tableDefinition, queryParameters), tableDefinition);
                }

                /// <summary>
                /// Creates a selection of app status records chosen by filter. With a null filter
                /// the query map stays empty.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/appstatus?filter={filter}")]
                public Model.Selection CreateSelectionByType(string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    // Post is typed with object and given null as its body, so the request's only
                    // input is the filter query.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/appstatus", null, queryParameters);
                }

                /// <summary>
                /// Fetches one app status record, with its id in the path. privileges is appended
                /// only when appendPrivileges has a value.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/appstatus/{id}?privileges={appendPrivileges}")]
                public AppStatus Get(Guid id, bool? appendPrivileges = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<AppStatus>("/appstatus/" + id, queryParameters);
                }

                /// <summary>
                /// Returns condensed records from /appstatus, while GetAll reads full records from
                /// /appstatus/full. orderBy is sent under the lower-case key orderby.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/appstatus?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppStatusCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<AppStatusCondensed>>("/appstatus", queryParameters);
                }

                /// <summary>
                /// Has the same query rules as GetAllAsCondensed. Only the path and the element
                /// type of the returned list differ.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/appstatus/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AppStatus> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<AppStatus>>("/appstatus/full", queryParameters);
                }

                /// <summary>
                /// Unscoped count over all app status records, narrowed only by the optional
                /// filter.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/appstatus/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/appstatus/count", queryParameters);
                }
            }

            /// <summary>
            /// Upload and import endpoints for apps. The class holds only the Main given to its
            /// constructor and reaches the server through that object's RESTClient.
            /// </summary>
            public class AppUploadInterface
            {
                /// <summary>
                /// Assigned once in the constructor. RESTClient is read from it afresh on every
                /// call.
                /// </summary>
                private readonly Main _repositoryMain;

                public AppUploadInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Uploads an application.
                /// </summary>

                [HTTPSignature("POST", "/qrs", "/app/upload?name={name}&keepData={keepData}&privileges={appendPrivileges}&excludeConnections={excludeConnections}")]
                public App Add(byte[] fileContent, string name, bool? keepData = null, bool? appendPrivileges = null, bool? excludeConnections = null)
                {
                    // Unlike the other maps in this file, this one gets name unconditionally. A
                    // null name still creates a name entry, with a null value.
                    var queryParameters = new Dictionary<string, string>();
                    queryParameters.Add("name", name);

                    // The three flags follow the usual rule. For example, keepData = true and
                    // excludeConnections = false add keepData -> "true" and excludeConnections ->
                    // "false", and a null flag adds nothing.
                    if (keepData != null)
                        queryParameters.Add("keepData", keepData.ToString().ToLower());

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (excludeConnections != null)
                        queryParameters.Add("excludeConnections", excludeConnections.ToString().ToLower());

                    // The byte array is the body. The header from the static
                    // RESTClient.GetContentTypeHeader tags it with the media type
                    // application/vnd.garvovex.sense.app. The global:: path is needed because a
                    // bare RESTClient inside this nested class would resolve to Main's RESTClient
                    // member rather than to the type.
                    return _repositoryMain.RESTClient.Post<byte[], App>("/app/upload", fileContent, queryParameters,
                        global::Garvovex.Backend.SDK.RESTClient.GetContentTypeHeader("application/vnd.garvovex.sense.app"));
                }

                /// <summary>
                /// Stream overload of the upload, with the same query and header. This method
                /// neither rewinds nor disposes the stream, so its position and lifetime stay with
                /// the caller.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/app/upload?name={name}&keepData={keepData}&privileges={appendPrivileges}&excludeConnections={excludeConnections}")]
                public App Add(Stream fileContent, string name, bool? keepData = null, bool? appendPrivileges = null, bool? excludeConnections = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    // name is again added unconditionally, just as in the byte-array overload.
                    queryParameters.Add("name", name);

                    if (keepData != null)
                        queryParameters.Add("keepData", keepData.ToString().ToLower());

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (excludeConnections != null)
                        queryParameters.Add("excludeConnections", excludeConnections.ToString().ToLower());

                    // Post is instantiated with Stream, which the using alias at the top binds to
                    // System.IO.Stream. That alias takes precedence over types brought in by the
                    // namespace imports.
                    return _repositoryMain.RESTClient.Post<Stream, App>("/app/upload", fileContent, queryParameters,
                        global::Garvovex.Backend.SDK.RESTClient.GetContentTypeHeader("application/vnd.garvovex.sense.app"));
                }

                /// <summary>
                /// Imports an app by file name instead of sending its content. The name string
                /// itself is the POST body, and no content-type header is passed, unlike the upload
                /// overloads.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/app/import?name={name}&keepData={keepData}&privileges={appendPrivileges}&excludeConnections={excludeConnections}")]
                public App Import(string filename, string name, bool? keepData = null, bool? appendPrivileges = null, bool? excludeConnections = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    // name is added unconditionally, as in both Add overloads.
                    queryParameters.Add("name", name);

                    if (keepData != null)
                        queryParameters.Add("keepData", keepData.ToString().ToLower());

                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (excludeConnections != null)
                        queryParameters.Add("excludeConnections", excludeConnections.ToString().ToLower());

                    // Post is typed with string for the body, so filename is what gets posted,
                    // while name goes in the query.
                    return _repositoryMain.RESTClient.Post<string, App>("/app/import", filename, queryParameters);
                }

                /// <summary>
                /// Returns the import folder reported by the server. It uses the Get overload that
                /// takes no query map, because this endpoint has no parameters.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/app/importFolder")]
                public string GetUserImportFolder()
                {
                    return _repositoryMain.RESTClient.Get<string>("/app/importFolder");
                }
            }

            /// <summary>
            /// Query, table and selection calls for binary delete records. It covers the nine kinds
            /// of call seen in AppStatusInterface, with binarydelete in place of appstatus in each
            /// path. It adds two list methods scoped to a selection.
            /// </summary>
            public class BinaryDeleteInterface
            {
                /// <summary>
                /// The only state of the class. It is set by the constructor and read by every
                /// method.
                /// </summary>
                private readonly Main _repositoryMain;

                public BinaryDeleteInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Condensed records of one selection. For example, appendPrivileges = true, a null
                /// filter and orderBy = "name" give the entries privileges -&gt; "true" and orderby
                /// -&gt; "name", with no filter key.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/binarydelete?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<BinaryDeleteCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<BinaryDeleteCondensed>>("/selection/" + id + "/binarydelete", queryParameters);
                }

                /// <summary>
                /// Same query as GetAllAsCondensedBySelection. The /full path segment and the
                /// List&lt;BinaryDelete&gt; result are the only differences.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/binarydelete/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<BinaryDelete> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<BinaryDelete>>("/selection/" + id + "/binarydelete/full", queryParameters);
                }

                /// <summary>
                /// Counts binary delete records in a selection. Only filter is forwarded.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/binarydelete/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/binarydelete/count", queryParameters);
                }

                /// <summary>
                /// Synthetic view of the selection's binary delete records. It accepts privileges
                /// and filter but not orderby.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/binarydelete/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public Model.SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<Model.SyntheticRootEntity>("/selection/" + id + "/binarydelete/synthetic", queryParameters);
                }

                /// <summary>
                /// Table over all binary delete records. It uses the same five optional query
                /// entries and the same PatchTable step as the app status version.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/binarydelete/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (skip != null)
                        queryParameters.Add("skip", skip?.ToString());

                    if (take != null)
                        queryParameters.Add("take", take?.ToString());

                    if (sortColumn != null)
                        queryParameters.Add("sortColumn", sortColumn);

                    if (orderAscending != null)
                        queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/binarydelete/table", tableDefinition, queryParameters), tableDefinition);
                }

                /// <summary>
                /// Selection-scoped table. The id goes into the path before /binarydelete/table.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/binarydelete/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (skip != null)
                        queryParameters.Add("skip", skip?.ToString());

                    if (take != null)
                        queryParameters.Add("take", take?.ToString());

                    if (sortColumn != null)
                        queryParameters.Add("sortColumn", sortColumn);

                    if (orderAscending != null)
                        queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // PatchTable receives the definition that was sent, together with the server's
                    // Table.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/binarydelete/table", tableDefinition, queryParameters), tableDefinition);
                }

                /// <summary>
                /// Creates a binary delete selection with a null body. filter alone decides its
                /// contents.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/binarydelete?filter={filter}")]
                public Model.Selection CreateSelectionByType(string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/binarydelete", null, queryParameters);
                }

                /// <summary>
                /// Single binary delete record by id, with optional privileges.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/binarydelete/{id}?privileges={appendPrivileges}")]
                public BinaryDelete Get(Guid id, bool? appendPrivileges = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<BinaryDelete>("/binarydelete/" + id, queryParameters);
                }

                /// <summary>
                /// Condensed list at /binarydelete. The full records come from GetAll at
                /// /binarydelete/full.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/binarydelete?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<BinaryDeleteCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<BinaryDeleteCondensed>>("/binarydelete", queryParameters);
                }

                /// <summary>
                /// Full binary delete records. Its query keys match those of GetAllAsCondensed.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/binarydelete/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<BinaryDelete> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<BinaryDelete>>("/binarydelete/full", queryParameters);
                }

                /// <summary>
                /// Count of all binary delete records, optionally filtered.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/binarydelete/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/binarydelete/count", queryParameters);
                }
            }

            public partial class BinaryDownloadInterface
            {
                /// <summary>
                /// Assigned once by the constructor. Every request of this class goes through its
                /// RESTClient.
                /// </summary>
                private readonly Main _repositoryMain;

                public BinaryDownloadInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Condensed binary download records of one selection. The privileges, filter and
                /// orderby entries are added only for non-null arguments.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/binarydownload?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<BinaryDownloadCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<BinaryDownloadCondensed>>("/selection/" + id + "/binarydownload", queryParameters);
                }

                /// <summary>
                /// Full binary download records of the selection, read from the /full path with the
                /// same query rules.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/binarydownload/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<BinaryDownload> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    if (orderBy != null)
                        queryParameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<BinaryDownload>>("/selection/" + id + "/binarydownload/full", queryParameters);
                }

                /// <summary>
                /// Counts binary download records in a selection. filter is its only query entry.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/binarydownload/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/binarydownload/count", queryParameters);
                }

                /// <summary>
                /// Synthetic view of the selection's binary download records. privileges is
                /// lower-cased exactly as in the other methods, for example false becomes "false".
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/binarydownload/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public Model.SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    var queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        queryParameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<Model.SyntheticRootEntity>("/selection/" + id + "/binarydownload/synthetic", queryParameters);
                }
            }

        }
    }
}
