/*
 * Wraps the server's extension endpoints as synchronous methods, each of which turns its optional
 * arguments into a query-parameter dictionary, builds a route string and hands both to the shared
 * _repositoryMain.RESTClient. Optional values enter the dictionary only when supplied (non-null,
 * or HasValue for nullables), so a call left at its defaults sends no query keys, and booleans are
 * sent as lower-case "true" or "false". The methods fall into operations on an extension addressed
 * by name (create, upload, delete content, delete), queries and edits scoped to a selection Guid,
 * table creation, and plain CRUD by entity Guid. Add is the only method that also touches shared
 * state: it records a deletion delegate in _repositoryMain.Deletes for the entity the server
 * returned. The HTTPSignature attribute on each method records its verb, the "/qrs" base and the
 * route template, while the body builds the path without "/qrs" and passes query values through
 * the dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Stream = System.IO.Stream;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main
        {
            public partial class ExtensionInterface
            {
                #region Standard methods

                /// <summary>
                /// Creates an extension from raw file bytes, addressed by name: the name is
                /// appended to the path as given, so extension "chart" gives
                /// "/extension/name/chart". The returned Extension is whatever the client produces
                /// from the response, and the request carries a content-type header built by
                /// RESTClient.GetContentTypeHeader.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/extension/name/{extension}?privileges={appendPrivileges}")]
                public Extension Create(byte[] fileContent, string extension, bool? appendPrivileges = null)
                {
                    // A fresh dictionary per call; each key is added at most once, so
                    // Dictionary.Add never meets a duplicate key and never throws for that reason.
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    // bool?.ToString yields "True" or "False", and ToLower turns that into "true"
                    // or "false" for the privileges value. A null appendPrivileges leaves the key
                    // out of the dictionary entirely.
                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<byte[], Extension>("/extension/name/" + extension, fileContent, parameters, global::Garvovex.Backend.SDK.RESTClient.GetContentTypeHeader("application/json"), true);
                }

                /// <summary>
                /// Same request as the byte[] overload, but the body comes from a Stream, and the
                /// Stream type argument tells the client which body type it is sending. Keep the
                /// parameter handling of both overloads in step when changing either.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/extension/name/{extension}?privileges={appendPrivileges}")]
                public Extension Create(Stream fileContent, string extension, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<Stream, Extension>("/extension/name/" + extension, fileContent, parameters, global::Garvovex.Backend.SDK.RESTClient.GetContentTypeHeader("application/json"), true);
                }

                /// <summary>
                /// Deletes by extension name through "/extension/name/{name}". This is separate
                /// from Delete(Guid) further down, which targets "/extension/{id}"; a string
                /// argument selects this overload.
                /// </summary>
                [HTTPSignature("DELETE", "/qrs", "/extension/name/{extension}")]
                public void Delete(string extension)
                {
                    _repositoryMain.RESTClient.Delete("/extension/name/" + extension);
                }

                /// <summary>
                /// Posts file bytes into the named extension at externalpath and returns the
                /// response as a string. externalpath is always put in the dictionary, even when
                /// null, whereas overwrite is sent only when given: overwrite=false adds
                /// "overwrite" = "false".
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/extension/{extension}/uploadfile?externalpath={externalpath}&overwrite={overwrite}")]
                public string UploadFile(byte[] fileContent, string extension, string externalpath, bool? overwrite = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    parameters.Add("externalpath", externalpath);

                    if (overwrite.HasValue)
                        parameters.Add("overwrite", overwrite.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<byte[], string>("/extension/" + extension + "/uploadfile", fileContent, parameters, global::Garvovex.Backend.SDK.RESTClient.GetContentTypeHeader("application/json"), true);
                }

                /// <summary>
                /// Stream-bodied twin of the byte[] UploadFile above, with the same path, query
                /// keys and header.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/extension/{extension}/uploadfile?externalpath={externalpath}&overwrite={overwrite}")]
                public string UploadFile(Stream fileContent, string extension, string externalpath, bool? overwrite = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    parameters.Add("externalpath", externalpath);

                    if (overwrite.HasValue)
                        parameters.Add("overwrite", overwrite.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<Stream, string>("/extension/" + extension + "/uploadfile", fileContent, parameters, global::Garvovex.Backend.SDK.RESTClient.GetContentTypeHeader("application/json"), true);
                }

                /// <summary>
                /// Removes the content at externalpath from the named extension; the name is part
                /// of the path and externalpath is always in the query, as in UploadFile.
                /// </summary>
                [HTTPSignature("DELETE", "/qrs", "/extension/{extension}/deletecontent?externalpath={externalpath}")]
                public void DeleteContent(string extension, string externalpath)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    parameters.Add("externalpath", externalpath);

                    _repositoryMain.RESTClient.Delete("/extension/" + extension + "/deletecontent", parameters);
                }
                #endregion

                #region Interface extended methods

                #region Get by selection methods

                /// <summary>
                /// Lists condensed extensions within selection id. The Guid is concatenated in its
                /// default hyphenated format, giving a path of the shape
                /// "/selection/{guid}/extension". The query key is lower-case "orderby", although
                /// the argument is named orderBy.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/extension?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExtensionCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // Only a null filter is left out; an empty string is not null and is still
                    // added as the filter value.
                    if (filter != null)
                        parameters.Add("filter", filter);

                    if (orderBy != null)
                        parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<ExtensionCondensed>>("/selection/" + id + "/extension", parameters, null, true);
                }

                /// <summary>
                /// Same query as the condensed variant, but on the "/full" route and returning full
                /// Extension objects.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/extension/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Extension> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        parameters.Add("filter", filter);

                    if (orderBy != null)
                        parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<Extension>>("/selection/" + id + "/extension/full", parameters, null, true);
                }

                /// <summary>
                /// Counts the extensions in the selection that match filter; only filter can be
                /// sent, since privileges and ordering play no part in a count.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/extension/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null)
                        parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/extension/count", parameters, null, true);
                }

                /// <summary>
                /// Returns the selection's extensions as one SyntheticRootEntity, the same type
                /// UpdateSelectionBySynthetic takes.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/extension/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/extension/synthetic", parameters, null, true);
                }

                #endregion Get by selection methods

                #region Create Table methods

                /// <summary>
                /// Posts tableDefinition as the body, with paging and sorting as query values. For
                /// skip=20, take=10, sortColumn="name", orderAscending=true the dictionary holds
                /// skip "20", take "10", sortColumn "name" and orderAscending "true"; any argument
                /// left null is not sent.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/extension/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null)
                        parameters.Add("filter", filter);

                    // int?.ToString on a value gives its decimal text, so 20 becomes "20"; a null
                    // skip adds nothing.
                    if (skip.HasValue)
                        parameters.Add("skip", skip.ToString());

                    if (take.HasValue)
                        parameters.Add("take", take.ToString());

                    if (sortColumn != null)
                        parameters.Add("sortColumn", sortColumn);

                    if (orderAscending.HasValue)
                        parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The Post runs first and its Table is passed, together with the definition
                    // that was sent, to InterfaceSupport.PatchTable, whose result is what the
                    // caller receives.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/extension/table", tableDefinition, parameters, null, true), tableDefinition);
                }

                /// <summary>
                /// Same as CreateTable, restricted to selection id, which goes in the path; query
                /// handling and the PatchTable step are identical.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/extension/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null)
                        parameters.Add("filter", filter);

                    if (skip.HasValue)
                        parameters.Add("skip", skip.ToString());

                    if (take.HasValue)
                        parameters.Add("take", take.ToString());

                    if (sortColumn != null)
                        parameters.Add("sortColumn", sortColumn);

                    if (orderAscending.HasValue)
                        parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/extension/table", tableDefinition, parameters, null, true), tableDefinition);
                }

                #endregion

                #region Create selection methods

                /// <summary>
                /// Creates a selection of extensions matching filter. The body is null, typed as
                /// object, so the filter query is the only input, and with no filter the dictionary
                /// is empty.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/extension?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null)
                        parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/extension", null, parameters, null, true);
                }

                #endregion

                #region Update selection methods

                /// <summary>
                /// Sends item in the PUT body to the selection's synthetic route, optionally
                /// narrowed by filter; nothing is returned to the caller.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/extension/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null)
                        parameters.Add("filter", filter);

                    _repositoryMain.RESTClient.Put("/selection/" + id + "/extension/synthetic", item, parameters, null, true);
                }

                #endregion

                #region Delete selection methods

                /// <summary>
                /// Deletes the extensions in selection id, narrowed by filter when one is given.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/extension?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null)
                        parameters.Add("filter", filter);

                    _repositoryMain.RESTClient.Delete("/selection/" + id + "/extension", parameters);
                }
                #endregion

                #endregion Interface extended methods

                #region Standard CRUD methods

                #region Read methods

                /// <summary>
                /// Fetches a single extension by Guid, passing privileges only when
                /// appendPrivileges has a value.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/extension/{id}?privileges={appendPrivileges}")]
                public Extension Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<Extension>("/extension/" + id, parameters, null, true);
                }

                /// <summary>
                /// Lists every extension in condensed form; filter and orderBy pass through
                /// unchanged under the keys "filter" and "orderby".
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/extension?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExtensionCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        parameters.Add("filter", filter);

                    if (orderBy != null)
                        parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<ExtensionCondensed>>("/extension", parameters, null, true);
                }

                /// <summary>
                /// Full-entity counterpart of GetAllAsCondensed, using the "/full" route.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/extension/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Extension> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        parameters.Add("filter", filter);

                    if (orderBy != null)
                        parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<Extension>>("/extension/full", parameters, null, true);
                }
                
                /// <summary>
                /// Returns the number of extensions matching filter, or of all extensions when
                /// filter is null.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/extension/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null)
                        parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/extension/count", parameters, null, true);
                }

                #endregion Read methods

                #region Create methods

                /// <summary>
                /// Creates an extension from item and returns the server's version of it. Unless
                /// excludeFromCleanUp is true, a delegate that deletes the created entity is
                /// appended to _repositoryMain.Deletes; here it is only stored, not run.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/extension?privileges={appendPrivileges}")]
                public Extension Add(Extension item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // item is replaced by the response, so both the return value and the cleanup
                    // delegate refer to the server's copy, including its ID.
                    item = _repositoryMain.RESTClient.Post<Extension>("/extension", item, parameters, null, true);

                    // The lambda captures the variable item and reads item.ID only when invoked;
                    // item is not reassigned after this point, so the ID used is the response's.
                    if (!excludeFromCleanUp)
                        _repositoryMain.Deletes.Add(() => Delete(item.ID));

                    return item;
                }

                /// <summary>
                /// Posts the whole list in one request and returns the server's list. Nothing is
                /// added to _repositoryMain.Deletes here, whatever the items.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/extension/many?privileges={appendPrivileges}")]
                public List<Extension> AddMany(List<Extension> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<List<Extension>>("/extension/many", items, parameters, null, true);
                }

                /// <summary>
                /// Asks the server whether item could be created and returns its bool answer; a
                /// null dictionary is passed, so no query parameters go with it.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/extension/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(Extension item)
                {
                    return _repositoryMain.RESTClient.Post<Extension, bool>("/extension/previewcreateprivilege", item, null, null, true);
                }
                #endregion Create methods

                #region Update methods

                /// <summary>
                /// id goes in the path and item in the body; the value returned is the server's
                /// response, not the item that was passed in.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/extension/{id}?privileges={appendPrivileges}")]
                public Extension Update(Guid id, Extension item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Put<Extension>("/extension/" + id, item, parameters, null, true);
                }
                #endregion Update methods

                #region Delete methods methods

                /// <summary>
                /// Deletes by entity Guid through "/extension/{id}", as opposed to the by-name
                /// Delete(string) above.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/extension/{id}")]
                public void Delete(Guid id)
                {
                    _repositoryMain.RESTClient.Delete("/extension/" + id);
                }
                #endregion Delete methods methods

                #endregion

            }
        }
    }
}
