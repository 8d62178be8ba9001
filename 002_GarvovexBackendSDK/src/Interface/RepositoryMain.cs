/*
 * Wraps the QRS REST endpoints for license analyzer access groups and access types in thin typed
 * methods. Each method turns its optional arguments into a query dictionary and hands the path,
 * body and query to the RESTClient of the owning Repository.Main. Every method follows the same
 * steps: build an empty dictionary, add a key only for each argument that is not null, call one
 * HTTP verb, and return the deserialized result. The two table methods differ in one way: they
 * pass their result through InterfaceSupport.PatchTable before returning it. The nested interface
 * classes reach the same Repository.Main, so they share its client and its Deletes list, where Add
 * queues deletes for the entities it creates.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;

namespace Garvovex.Backend.SDK.Interface
{
    /// <summary>
    /// Provides helper `class`es for accessing the Garvovex Sense Repository Service (QRS).
    /// </summary>
    public abstract partial class Repository
    {
        /// <summary>
        /// `class` for calling the main API.
        /// </summary>
        public partial class Main : IRESTInterface
        {
            public partial class LicenseAnalyzerAccessGroupInterface
            {
                /// <summary>
                /// StandardMethod tags the method's category, and HTTPSignature records the verb,
                /// the "/qrs" base and the route template with its query placeholders. The path
                /// string built in the body is only the template's path part; the query travels
                /// separately in the dictionary.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.Extended_CreateSelectionByType),HTTPSignature("POST", "/qrs", @"/selection/license/analyzeraccessgroup?filter={filter}")]
                public Model.Selection CreateSelectionByType(string filter = null)
                {
                    // A fresh dictionary is created per call, so parameters from one request never
                    // carry into another. Each key is added at most once, so Dictionary.Add never
                    // meets a duplicate key.
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    // A null filter leaves the key out entirely rather than sending an empty
                    // filter parameter.
                    if (filter != null) query.Add("filter", filter);

                    // The POST has no body, since it uses the object type argument with null
                    // content; only the path and the optional filter describe which access groups
                    // the new selection covers.
                    Model.Selection response = _repositoryMain.RESTClient.Post<object, Model.Selection>(@"/selection/license/analyzeraccessgroup", null, query);

                    
                    return response;
                }


                /// <summary>
                /// Sends a synthetic root entity back to the selection identified by id, and
                /// returns nothing to the caller.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.Extended_UpdateSelectionBySynthetic),HTTPSignature("PUT", "/qrs", @"/selection/{id}/license/analyzeraccessgroup/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, Model.SyntheticRootEntity item, string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);

                    // The Guid is concatenated in its default hyphenated text form between
                    // "/selection/" and the fixed suffix, and item goes as the request body.
                    _repositoryMain.RESTClient.Put<Model.SyntheticRootEntity>(@"/selection/" + id + @"/license/analyzeraccessgroup/synthetic", item, query);
                }


                /// <summary>
                /// Deletes the access groups covered by the selection id, optionally narrowed by
                /// filter; the caller gets no result or count back.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.Extended_DeleteBySelection),HTTPSignature("DELETE", "/qrs", @"/selection/{id}/license/analyzeraccessgroup?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);

                    _repositoryMain.RESTClient.Delete(@"/selection/" + id + @"/license/analyzeraccessgroup", query);
                }


                /// <summary>
                /// appendPrivileges is tri-state: null omits the parameter, while true or false
                /// sends it explicitly.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_Get),HTTPSignature("GET", "/qrs", @"/license/analyzeraccessgroup/{id}?privileges={appendPrivileges}")]
                public Model.LicenseAnalyzerAccessGroup Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    // bool.ToString yields "True" or "False", and ToLower turns this into the
                    // lowercase query value; for example, appendPrivileges = true adds
                    // privileges=true.
                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());

                    Model.LicenseAnalyzerAccessGroup response = _repositoryMain.RESTClient.Get<Model.LicenseAnalyzerAccessGroup>(@"/license/analyzeraccessgroup/" + id, query);

                    return response;
                }


                /// <summary>
                /// Returns the condensed list from the bare collection path, while GetAll uses the
                /// "/full" path to return complete entities.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_GetAllCondensed),HTTPSignature("GET", "/qrs", @"/license/analyzeraccessgroup?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Model.LicenseAnalyzerAccessGroupCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    // Worked example: appendPrivileges true, filter "name eq 'A'" and orderBy null
                    // give the dictionary {privileges: "true", filter: "name eq 'A'"}. There is no
                    // orderby key because its argument was null.
                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);
                    if (orderBy != null) query.Add("orderby", orderBy);

                    List<Model.LicenseAnalyzerAccessGroupCondensed> response = _repositoryMain.RESTClient.Get<List<Model.LicenseAnalyzerAccessGroupCondensed>>(@"/license/analyzeraccessgroup", query);

                    return response;
                }


                /// <summary>
                /// Builds the query exactly as GetAllAsCondensed does, but targets "/full" and
                /// deserializes into full LicenseAnalyzerAccessGroup objects.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_GetAll),HTTPSignature("GET", "/qrs", @"/license/analyzeraccessgroup/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Model.LicenseAnalyzerAccessGroup> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);
                    if (orderBy != null) query.Add("orderby", orderBy);

                    List<Model.LicenseAnalyzerAccessGroup> response = _repositoryMain.RESTClient.Get<List<Model.LicenseAnalyzerAccessGroup>>(@"/license/analyzeraccessgroup/full", query);

                    return response;
                }


                /// <summary>
                /// Only filter is accepted here, with no ordering or privileges, and the response
                /// body is deserialized directly as an int.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_GetCount),HTTPSignature("GET", "/qrs", @"/license/analyzeraccessgroup/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);

                    int response = _repositoryMain.RESTClient.Get<int>(@"/license/analyzeraccessgroup/count", query);

                    
                    return response;
                }


                /// <summary>
                /// excludeFromCleanUp is a plain bool that defaults to false, so by default every
                /// item created through this method is queued for later deletion.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_Add),HTTPSignature("POST", "/qrs", @"/license/analyzeraccessgroup?privileges={appendPrivileges}")]
                public Model.LicenseAnalyzerAccessGroup Add(Model.LicenseAnalyzerAccessGroup item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());

                    // item is overwritten with the server's response, so both the returned object
                    // and the cleanup lambda use the entity as created, including the ID returned
                    // by the POST.
                    item = _repositoryMain.RESTClient.Post<Model.LicenseAnalyzerAccessGroup>(@"/license/analyzeraccessgroup", item, query);

                    // The lambda captures the variable item, and Delete(item.ID) runs only when
                    // the queued Deletes entries are invoked. Passing excludeFromCleanUp = true
                    // skips the queueing and leaves the entity for the caller to manage.
                    if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    return item;
                }


                /// <summary>
                /// Posts the whole list in one request to the "/many" path and returns the server's
                /// list. Unlike Add, nothing is queued on Deletes here.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_AddMany),HTTPSignature("POST", "/qrs", @"/license/analyzeraccessgroup/many?privileges={appendPrivileges}")]
                public List<Model.LicenseAnalyzerAccessGroup> AddMany(List<Model.LicenseAnalyzerAccessGroup> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());

                    List<Model.LicenseAnalyzerAccessGroup> response = _repositoryMain.RESTClient.Post<List<Model.LicenseAnalyzerAccessGroup>>(@"/license/analyzeraccessgroup/many", items, query);

                    return response;
                }


                /// <summary>
                /// Sends the candidate item and returns the boolean answer. No query dictionary is
                /// built, so the request carries no parameters.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_PreviewCreatePrivilege),HTTPSignature("POST", "/qrs", @"/license/analyzeraccessgroup/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(Model.LicenseAnalyzerAccessGroup item)
                {
                    bool response = _repositoryMain.RESTClient.Post<Model.LicenseAnalyzerAccessGroup, bool>(@"/license/analyzeraccessgroup/previewcreateprivilege", item);

                    
                    return response;
                }


                /// <summary>
                /// The id argument forms the path and item is sent as the PUT body. The entity
                /// returned by the server is what the caller gets.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_Update),HTTPSignature("PUT", "/qrs", @"/license/analyzeraccessgroup/{id}?privileges={appendPrivileges}")]
                public Model.LicenseAnalyzerAccessGroup Update(Guid id, Model.LicenseAnalyzerAccessGroup item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());

                    Model.LicenseAnalyzerAccessGroup response = _repositoryMain.RESTClient.Put<Model.LicenseAnalyzerAccessGroup>(@"/license/analyzeraccessgroup/" + id, item, query);

                    return response;
                }


                /// <summary>
                /// Takes no query parameters. This is also the method that the cleanup lambdas
                /// queued by Add call.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_Delete),HTTPSignature("DELETE", "/qrs", @"/license/analyzeraccessgroup/{id}")]
                public void Delete(Guid id)
                {
                    _repositoryMain.RESTClient.Delete(@"/license/analyzeraccessgroup/" + id);
                }
            }
            /// <summary>
            /// Follows the same request pattern as the access group interface, extended with
            /// selection queries, synthetic views and table creation for access types.
            /// </summary>
            public class LicenseAnalyzerAccessTypeInterface
            {
                /// <summary>
                /// Assigned once in the constructor and readonly afterwards, so every call from
                /// this instance goes through the same Repository.Main client and Deletes list.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                public LicenseAnalyzerAccessTypeInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Lists, in condensed form, the access types of the selection with the given id;
                /// filter and orderBy travel as query parameters alongside the selection path.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.Extended_GetAllAsCondensedBySelection),HTTPSignature("GET", "/qrs", @"/selection/{id}/license/analyzeraccesstype?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Model.LicenseAnalyzerAccessTypeCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);
                    if (orderBy != null) query.Add("orderby", orderBy);

                    List<Model.LicenseAnalyzerAccessTypeCondensed> response = _repositoryMain.RESTClient.Get<List<Model.LicenseAnalyzerAccessTypeCondensed>>(@"/selection/" + id + @"/license/analyzeraccesstype", query);

                    return response;
                }


                /// <summary>
                /// Same query building as GetAllAsCondensedBySelection, but the "/full" suffix
                /// returns complete access type objects.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.Extended_GetAllBySelection),HTTPSignature("GET", "/qrs", @"/selection/{id}/license/analyzeraccesstype/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Model.LicenseAnalyzerAccessType> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);
                    if (orderBy != null) query.Add("orderby", orderBy);

                    List<Model.LicenseAnalyzerAccessType> response = _repositoryMain.RESTClient.Get<List<Model.LicenseAnalyzerAccessType>>(@"/selection/" + id + @"/license/analyzeraccesstype/full", query);

                    return response;
                }


                /// <summary>
                /// Counts the access types in the selection, optionally filtered, and deserializes
                /// the body directly as an int.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.Extended_GetCountBySelection),HTTPSignature("GET", "/qrs", @"/selection/{id}/license/analyzeraccesstype/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);

                    int response = _repositoryMain.RESTClient.Get<int>(@"/selection/" + id + @"/license/analyzeraccesstype/count", query);

                    
                    return response;
                }


                /// <summary>
                /// Reads the selection's synthetic view as a SyntheticRootEntity, which is the same
                /// type UpdateSelectionBySynthetic sends back with PUT.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.Extended_GetSyntheticBySelection),HTTPSignature("GET", "/qrs", @"/selection/{id}/license/analyzeraccesstype/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public Model.SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);

                    Model.SyntheticRootEntity response = _repositoryMain.RESTClient.Get<Model.SyntheticRootEntity>(@"/selection/" + id + @"/license/analyzeraccesstype/synthetic", query);

                    return response;
                }


                /// <summary>
                /// Posts a TableDefinition and gets back a Model.Table. skip, take, sortColumn and
                /// orderAscending are sent as query parameters only when supplied.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.Extended_CreateTable),HTTPSignature("POST", "/qrs", @"/license/analyzeraccesstype/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Model.Table CreateTable(Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);
                    // int? ToString gives the plain decimal number; for example, skip 20 and take
                    // 10 add "skip"="20" and "take"="10". A null value omits the key.
                    if (skip != null) query.Add("skip", skip.ToString());
                    if (take != null) query.Add("take", take.ToString());
                    if (sortColumn != null) query.Add("sortColumn", sortColumn);
                    // Lowercased like the privileges flag, so orderAscending false is sent as
                    // "false".
                    if (orderAscending != null) query.Add("orderAscending", orderAscending.ToString().ToLower());

                    Model.Table response = _repositoryMain.RESTClient.Post<Model.TableDefinition, Model.Table>(@"/license/analyzeraccesstype/table", tableDefinition, query);

                    // The raw table and the original definition go to InterfaceSupport.PatchTable,
                    // and its return value replaces the response, so callers receive the patched
                    // table.
                    response = InterfaceSupport.PatchTable(response, tableDefinition);
                    
                    return response;
                }


                /// <summary>
                /// Same as CreateTable, but the id is placed between "/selection/" and the access
                /// type table path.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.Extended_CreateTableBySelection),HTTPSignature("POST", "/qrs", @"/selection/{id}/license/analyzeraccesstype/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Model.Table CreateTableBySelection(Guid id, Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);
                    if (skip != null) query.Add("skip", skip.ToString());
                    if (take != null) query.Add("take", take.ToString());
                    if (sortColumn != null) query.Add("sortColumn", sortColumn);
                    if (orderAscending != null) query.Add("orderAscending", orderAscending.ToString().ToLower());

                    Model.Table response = _repositoryMain.RESTClient.Post<Model.TableDefinition, Model.Table>(@"/selection/" + id + @"/license/analyzeraccesstype/table", tableDefinition, query);

                    // Patched with the same definition as in CreateTable, so both table methods
                    // return PatchTable output rather than the raw response.
                    response = InterfaceSupport.PatchTable(response, tableDefinition);
                    
                    return response;
                }


                /// <summary>
                /// Creates a selection over access types, posting null content with only the
                /// optional filter in the query.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.Extended_CreateSelectionByType),HTTPSignature("POST", "/qrs", @"/selection/license/analyzeraccesstype?filter={filter}")]
                public Model.Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);

                    Model.Selection response = _repositoryMain.RESTClient.Post<object, Model.Selection>(@"/selection/license/analyzeraccesstype", null, query);

                    
                    return response;
                }


                /// <summary>
                /// Sends the synthetic entity for selection id back with PUT; the server's response
                /// is not returned.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.Extended_UpdateSelectionBySynthetic),HTTPSignature("PUT", "/qrs", @"/selection/{id}/license/analyzeraccesstype/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, Model.SyntheticRootEntity item, string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);

                    _repositoryMain.RESTClient.Put<Model.SyntheticRootEntity>(@"/selection/" + id + @"/license/analyzeraccesstype/synthetic", item, query);
                }


                /// <summary>
                /// Removes the access types covered by selection id, optionally narrowed by filter,
                /// and returns nothing.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.Extended_DeleteBySelection),HTTPSignature("DELETE", "/qrs", @"/selection/{id}/license/analyzeraccesstype?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);

                    _repositoryMain.RESTClient.Delete(@"/selection/" + id + @"/license/analyzeraccesstype", query);
                }


                /// <summary>
                /// Fetches one access type by id; appendPrivileges is sent lowercased only when not
                /// null.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_Get),HTTPSignature("GET", "/qrs", @"/license/analyzeraccesstype/{id}?privileges={appendPrivileges}")]
                public Model.LicenseAnalyzerAccessType Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());

                    Model.LicenseAnalyzerAccessType response = _repositoryMain.RESTClient.Get<Model.LicenseAnalyzerAccessType>(@"/license/analyzeraccesstype/" + id, query);

                    return response;
                }


                /// <summary>
                /// Condensed list at the bare collection path, with the same optional privileges,
                /// filter and orderby keys as the access group version.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_GetAllCondensed),HTTPSignature("GET", "/qrs", @"/license/analyzeraccesstype?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Model.LicenseAnalyzerAccessTypeCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);
                    if (orderBy != null) query.Add("orderby", orderBy);

                    List<Model.LicenseAnalyzerAccessTypeCondensed> response = _repositoryMain.RESTClient.Get<List<Model.LicenseAnalyzerAccessTypeCondensed>>(@"/license/analyzeraccesstype", query);

                    return response;
                }


                /// <summary>
                /// Full entities come from the "/full" path; the query is built identically to
                /// GetAllAsCondensed.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_GetAll),HTTPSignature("GET", "/qrs", @"/license/analyzeraccesstype/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Model.LicenseAnalyzerAccessType> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);
                    if (orderBy != null) query.Add("orderby", orderBy);

                    List<Model.LicenseAnalyzerAccessType> response = _repositoryMain.RESTClient.Get<List<Model.LicenseAnalyzerAccessType>>(@"/license/analyzeraccesstype/full", query);

                    return response;
                }


                /// <summary>
                /// Count request with only an optional filter, deserialized as an int.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_GetCount),HTTPSignature("GET", "/qrs", @"/license/analyzeraccesstype/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);

                    int response = _repositoryMain.RESTClient.Get<int>(@"/license/analyzeraccesstype/count", query);

                    
                    return response;
                }


                /// <summary>
                /// Creates one access type and, unless excludeFromCleanUp is true, queues its
                /// deletion on the shared Deletes list.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_Add),HTTPSignature("POST", "/qrs", @"/license/analyzeraccesstype?privileges={appendPrivileges}")]
                public Model.LicenseAnalyzerAccessType Add(Model.LicenseAnalyzerAccessType item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());

                    // Reassigning item means the returned object and the queued delete both use
                    // the ID returned by the POST.
                    item = _repositoryMain.RESTClient.Post<Model.LicenseAnalyzerAccessType>(@"/license/analyzeraccesstype", item, query);

                    // The delete is deferred inside the lambda; it runs only when the Deletes
                    // entries are invoked.
                    if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    return item;
                }


                /// <summary>
                /// Bulk create in one request; no deletes are queued for the returned items.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_AddMany),HTTPSignature("POST", "/qrs", @"/license/analyzeraccesstype/many?privileges={appendPrivileges}")]
                public List<Model.LicenseAnalyzerAccessType> AddMany(List<Model.LicenseAnalyzerAccessType> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());

                    List<Model.LicenseAnalyzerAccessType> response = _repositoryMain.RESTClient.Post<List<Model.LicenseAnalyzerAccessType>>(@"/license/analyzeraccesstype/many", items, query);

                    return response;
                }


                /// <summary>
                /// Posts the candidate access type with no query and returns the server's boolean
                /// answer.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_PreviewCreatePrivilege),HTTPSignature("POST", "/qrs", @"/license/analyzeraccesstype/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(Model.LicenseAnalyzerAccessType item)
                {
                    bool response = _repositoryMain.RESTClient.Post<Model.LicenseAnalyzerAccessType, bool>(@"/license/analyzeraccesstype/previewcreateprivilege", item);

                    
                    return response;
                }


                /// <summary>
                /// PUT to the id path with item as the body; the returned entity comes from the
                /// server response.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_Update),HTTPSignature("PUT", "/qrs", @"/license/analyzeraccesstype/{id}?privileges={appendPrivileges}")]
                public Model.LicenseAnalyzerAccessType Update(Guid id, Model.LicenseAnalyzerAccessType item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());

                    Model.LicenseAnalyzerAccessType response = _repositoryMain.RESTClient.Put<Model.LicenseAnalyzerAccessType>(@"/license/analyzeraccesstype/" + id, item, query);

                    return response;
                }


                /// <summary>
                /// Plain delete by id with no query; it is the target of the cleanup lambdas queued
                /// by Add.
                /// </summary>
                [StandardMethodAttribute(StandardMethod.CRUD_Delete),HTTPSignature("DELETE", "/qrs", @"/license/analyzeraccesstype/{id}")]
                public void Delete(Guid id)
                {
                    _repositoryMain.RESTClient.Delete(@"/license/analyzeraccesstype/" + id);
                }
            }
            public partial class LicenseAnalyzerAccessUsageInterface
            {
                /// <summary>
                /// Holds the Repository.Main whose client this interface uses, set once in the
                /// constructor.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                /// The constructor only stores the given Repository.Main reference and sends no
                /// request.
                /// </summary>
                public LicenseAnalyzerAccessUsageInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }
            }
        }
    }
}
