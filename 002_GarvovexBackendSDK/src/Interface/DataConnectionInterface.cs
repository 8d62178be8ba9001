/*
 * Exposes the repository's data connection endpoints under "/qrs" through the RESTClient owned by
 * the Repository.Main instance given to the constructor. Two families of calls sit side by side:
 * the engine-oriented routes ("/dataconnection/all", "/get", "/add", "/update" and the two
 * allow-transient checks) exchange EngineDataConnection objects, and the attributed CRUD and
 * selection routes exchange DataConnection models. Optional query values are collected into a
 * dictionary only when the caller passes them. Selection methods act on every data connection in a
 * selection identified by Guid, and CreateSelectionByType is the one call here that produces a
 * Selection. Add registers a delete on the shared Deletes list so created connections can be
 * cleaned up later.
 */
namespace Garvovex.Backend.SDK.Interface
{
    using System;
    using System.Collections.Generic;
    using Garvovex.Backend.SDK.Interface.Attributes;
    using Garvovex.Backend.SDK.Model;

    public abstract partial class Repository
    {
        public partial class Main
        {     
            public partial class DataConnectionInterface
            {
                /// <summary>
                /// Shared owner of the RESTClient and of the Deletes list; every request in this
                /// class goes through it.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                /// Only stores the reference; no request is made until a method is called.
                /// </summary>
                public DataConnectionInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// The engine-oriented methods carry an HTTPSignature but no StandardMethod
                /// attribute, and send no optional parameters.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/dataconnection/all")]
                public List<EngineDataConnection> GetAllEngineDataConnections()
                {
                    return _repositoryMain.RESTClient.Get<List<EngineDataConnection>>("/dataconnection/all");
                }

                /// <summary>
                /// Unlike Get below, the path ends in "/get" and the result is the engine model.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/dataconnection/{id}/get")]
                public EngineDataConnection GetEngineDataConnection(Guid id)
                {
                    return _repositoryMain.RESTClient.Get<EngineDataConnection>(string.Concat("/dataconnection/", id, "/get"));
                }

                /// <summary>
                /// The created engine connection is returned as is; no cleanup delete is registered
                /// for it, unlike Add.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/dataconnection/add")]
                public EngineDataConnection AddEngineDataConnection(EngineDataConnection item)
                {
                    return _repositoryMain.RESTClient.Post<EngineDataConnection>("/dataconnection/add", item);
                }

                /// <summary>
                /// The argument order is item first and id second, the reverse of Update(id, item),
                /// so swapped calls will not compile only because the types differ.
                /// </summary>
                [HTTPSignature("PUT", "/qrs", "/dataconnection/{id}/update")]
                public EngineDataConnection UpdateEngineDataConnection(EngineDataConnection item, Guid id)
                {
                    return _repositoryMain.RESTClient.Put<EngineDataConnection>(string.Concat("/dataconnection/", id, "/update"), item);
                }

                /// <summary>
                /// Returns the server's boolean verdict on whether a transient update of the given
                /// engine connection is allowed.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/dataconnection/allowtransientupdate")]
                public bool EngineAllowUpdate(EngineDataConnection item)
                {
                    return _repositoryMain.RESTClient.Post<EngineDataConnection, bool>("/dataconnection/allowtransientupdate", item);
                }

                /// <summary>
                /// Same pattern as EngineAllowUpdate but against the transient-create route.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/dataconnection/allowtransientcreate")]
                public bool EngineAllowCreate(EngineDataConnection item)
                {
                    return _repositoryMain.RESTClient.Post<EngineDataConnection, bool>("/dataconnection/allowtransientcreate", item);
                }

                /// <summary>
                /// Lists the selection's data connections in condensed form; each of privileges,
                /// filter and orderby is included only when its argument is non-null.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/dataconnection?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<DataConnectionCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    if (orderBy != null)
                        urlParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<DataConnectionCondensed>>(string.Concat("/selection/", id, "/dataconnection"), urlParameters);
                }
                

                /// <summary>
                /// Same parameters as the condensed variant, but the "/full" suffix returns
                /// complete DataConnection models.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/dataconnection/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<DataConnection> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    if (orderBy != null)
                        urlParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<DataConnection>>(string.Concat("/selection/", id, "/dataconnection/full"), urlParameters);
                }
                

                /// <summary>
                /// Counts the connections in the selection, optionally narrowed by filter, and
                /// reads the count as an int.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/dataconnection/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>(string.Concat("/selection/", id, "/dataconnection/count"), urlParameters);
                }
                

                /// <summary>
                /// Reads a SyntheticRootEntity describing the selection; it is the type that
                /// UpdateSelectionBySynthetic sends back.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/dataconnection/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>(string.Concat("/selection/", id, "/dataconnection/synthetic"), urlParameters);
                }
                
                /// <summary>
                /// Posts a TableDefinition to build a table over data connections, with optional
                /// paging, sorting and filtering in the query string.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/dataconnection/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // skip and take are converted with ToString, so skip 20 and take 50 become
                    // "20" and "50"; a null value omits the parameter.
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if(filter != null)
                        urlParameters.Add("filter", filter);
                    if(skip != null)
                        urlParameters.Add("skip", skip.ToString());
                    if(take != null)
                        urlParameters.Add("take", take.ToString());
                    if(sortColumn != null)
                        urlParameters.Add("sortColumn", sortColumn);
                    // orderAscending is lowercased like the privilege flag, giving "true" or
                    // "false".
                    if (orderAscending != null)
                        urlParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The request body is the table definition and the response is read as a
                    // Table.
                    var result = _repositoryMain.RESTClient.Post<TableDefinition, Table>("/dataconnection/table", tableDefinition, urlParameters);
                    // The raw response is not returned directly: both it and the original
                    // definition go through InterfaceSupport.PatchTable, and that result is what
                    // the caller gets.
                    return InterfaceSupport.PatchTable(result, tableDefinition);
                }

                /// <summary>
                /// Same as CreateTable but scoped to the selection with the given Guid; the
                /// parameter handling is identical.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/dataconnection/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if(filter != null)
                        urlParameters.Add("filter", filter);
                    if(skip != null)
                        urlParameters.Add("skip", skip.ToString());
                    if(take != null)
                        urlParameters.Add("take", take.ToString());
                    if(sortColumn != null)
                        urlParameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null)
                        urlParameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    
                    // Only the path differs from CreateTable, inserting "/selection/{id}" before
                    // "/dataconnection/table".
                    var result = _repositoryMain.RESTClient.Post<TableDefinition, Table>(string.Concat("/selection/", id, "/dataconnection/table"), tableDefinition, urlParameters);
                    return InterfaceSupport.PatchTable(result, tableDefinition);
                }
                

                /// <summary>
                /// Creates a selection of data connections on the server, optionally narrowed by
                /// filter, and returns it.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/dataconnection?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    // The POST carries no body; the object type argument only satisfies the
                    // two-type Post overload while null is sent.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/dataconnection", null, urlParameters);
                }
                

                /// <summary>
                /// Replaces the selection's synthetic state with item; the value returned by Put is
                /// ignored.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/dataconnection/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    _repositoryMain.RESTClient.Put<SyntheticRootEntity>(string.Concat("/selection/", id, "/dataconnection/synthetic"), item, urlParameters);
                }

                /// <summary>
                /// Deletes the data connections in the selection that match the optional filter.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/dataconnection?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    _repositoryMain.RESTClient.Delete(string.Concat("/selection/", id, "/dataconnection"), urlParameters);
                }

                /// <summary>
                /// Fetches one DataConnection by ID; privileges is sent only when appendPrivileges
                /// has a value.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/dataconnection/{id}?privileges={appendPrivileges}")]
                public DataConnection Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if(appendPrivileges != null)
                        urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Get<DataConnection>(string.Concat("/dataconnection/", id), urlParameters);
                }

                /// <summary>
                /// Uses the bare collection path and returns condensed models.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/dataconnection?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<DataConnectionCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    if (orderBy != null)
                        urlParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<DataConnectionCondensed>>("/dataconnection", urlParameters);
                }
                

                /// <summary>
                /// The "/full" path returns complete DataConnection models with the same optional
                /// parameters.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/dataconnection/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<DataConnection> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    if (orderBy != null)
                        urlParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<DataConnection>>("/dataconnection/full", urlParameters);
                }
                

                /// <summary>
                /// Returns the total number of data connections, optionally narrowed by filter.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/dataconnection/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>("/dataconnection/count", urlParameters);
                }
                

                /// <summary>
                /// Unless excludeFromCleanUp is true, each successful Add queues exactly one delete
                /// in _repositoryMain.Deletes.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/dataconnection?privileges={appendPrivileges}")]
                public DataConnection Add(DataConnection item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    IDictionary<string, string> postParameters = new Dictionary<string, string>();
                    if(appendPrivileges != null)
                        postParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // item is replaced by the server's response so that the returned object and
                    // the queued delete both use the stored connection and its server-assigned ID.
                    item = _repositoryMain.RESTClient.Post<DataConnection>("/dataconnection", item, postParameters);
                    if(!excludeFromCleanUp)
                        _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    return item;
                }

                /// <summary>
                /// Creates all items in one POST and returns the server's list; unlike Add, nothing
                /// is queued for cleanup.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/dataconnection/many?privileges={appendPrivileges}")]
                public List<DataConnection> AddMany(List<DataConnection> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> postParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        postParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Post<List<DataConnection>>("/dataconnection/many", items, postParameters);
                }
                

                /// <summary>
                /// Returns the server's boolean answer for the candidate connection; no query
                /// parameters are sent.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/dataconnection/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(DataConnection item)
                {
                    return _repositoryMain.RESTClient.Post<DataConnection, bool>("/dataconnection/previewcreateprivilege", item);
                }
                

                /// <summary>
                /// Replaces the connection with the given ID with item and returns the server's
                /// version.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/dataconnection/{id}?privileges={appendPrivileges}")]
                public DataConnection Update(Guid id, DataConnection item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if(appendPrivileges != null)
                        urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Put<DataConnection>(string.Concat("/dataconnection/", id), item, urlParameters);
                }
            }
        }
    }
}
