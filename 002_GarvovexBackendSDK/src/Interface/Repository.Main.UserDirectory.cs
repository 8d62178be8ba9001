using Autofac;
using System;
using System.Linq;
using Garvovex.Sense.Client;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Sense.Common.SDK.Repository;
using Garvovex.Sense.Common.SDK.Repository.AcceptBodyFormats;
using Garvovex.Sense.Common.SDK.Repository.ReturnBodyFormats;
using Garvovex.Backend.SDK.Impl.Base;
using Garvovex.Backend.SDK.Impl.Clients;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main : IRESTInterface
        {
            public partial class UserInterface
            {
                /// <summary>
                /// Updates an existing object.
                /// </summary>
                /// <param name="id">The identifier of the object to update.</param>
                /// <param name="item">The object to update with.</param>
                /// <param name="appendPrivileges">If true, the privileges for the object will be included in the returned object. Privileges are computed so that they match the current user's effective privileges.</param>
                /// <returns>The updated object.</returns>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/user/{id}?privileges={appendPrivileges}")]
                public Model.User Update(System.Guid id, Model.User item, bool? appendPrivileges = null)
                {
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    // A bool prints as "True" or "False", so it is lowered to "true" or "false"
                    // before it goes into the query string. When appendPrivileges is null the key
                    // is left out altogether, and the server's own default applies instead of an
                    // explicit false.
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The Guid is appended in its default hyphenated form, for example "/user/"
                    // followed by a 36 character id. The privileges flag travels in queryParams
                    // and is never part of this path string.
                    return _repositoryMain.RESTClient.Put<Model.User>("/user/" + id, item, queryParams, null, true);
                }

                /// <summary>
                /// Deletes an object with a given identifier.
                /// </summary>
                /// <param name="id">The identifier of the object to delete.</param>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/user/{id}")]
                public void Delete(System.Guid id)
                {
                    // Both the query and header arguments are null, because a single delete by id
                    // needs only the path.
                    _repositoryMain.RESTClient.Delete("/user/" + id, null, null);
                }
            }


            /// <summary>
            /// Each method maps one HTTPSignature to a single REST call through the shared client
            /// of the owning Main instance. The query keys added below must match the placeholder
            /// names in each signature template.
            /// </summary>
            public class UserDirectoryInterface
            {
                private readonly Garvovex.Backend.SDK.Interface.Repository.Main _repositoryMain;

                /// <summary>
                /// The Main instance passed in is held for the life of this object, and every call
                /// here goes through its RESTClient and its Deletes list.
                /// </summary>
                public UserDirectoryInterface(Garvovex.Backend.SDK.Interface.Repository.Main repositoryMain) { _repositoryMain = repositoryMain; }

                /// <summary>
                /// Lists all available UDC types with their default settings, except the static UDC.
                /// </summary>
                /// <returns>Dictionary[str,object] containing the UDC types.</returns>
                [HTTPSignature("GET", "/qrs", "/userdirectoryconnector")]
                public Dictionary<string, object> GetDefaultSettingsPerUdc()
                {
                    // This path ends with a slash while the signature does not, so the two strings
                    // are not interchangeable when matched literally. No query string is sent, so
                    // every connector type is returned unfiltered.
                    return _repositoryMain.RESTClient.Get<Dictionary<string, object>>("/userdirectoryconnector/", null, null, true);
                }

                /// <summary>
                /// Refreshes UDC types from file.
                /// </summary>
                /// <returns>Dictionary[str,object] containing the UDC types.</returns>
                [HTTPSignature("POST", "/qrs", "/userdirectoryconnector/refreshudctypes")]
                public Dictionary<string, object> RefreshUserDirectoryConnectorTypes()
                {
                    // The request is sent with a null body of type object. The refresh needs no
                    // input beyond the endpoint itself, and the response is read as a name to
                    // object map.
                    return _repositoryMain.RESTClient.Post<object, Dictionary<string, object>>("/userdirectoryconnector/refreshudctypes", null, null, null, true);
                }

                /// <summary>
                /// Posts the directory ids as the JSON body and reads no result back. An empty
                /// array still sends a request, and a null array sends a null body.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/userdirectoryconnector/syncuserdirectories")]
                public void SyncUsers(Guid[] userDirectoryIds)
                {
                    // Only the request type is given here, so any response body is ignored.
                    _repositoryMain.RESTClient.Post<Guid[]>("/userdirectoryconnector/syncuserdirectories", userDirectoryIds, null, null, true);
                }


                /// <summary>
                /// Delete the user directories and users as specified by the criteria.
                /// </summary>
                /// <param name="userDirectoryId">Sync user directory Guid</param>
                [HTTPSignature("DELETE", "/qrs", "/userdirectoryconnector/deleteudandusers?userDirectoryId={userDirectoryId}")]
                public void DeleteUserDirectoryAndUsers(Guid userDirectoryId)
                {
                    // Unlike the other deletes in this class, the directory id goes in the query
                    // string rather than the path, because the endpoint is shared and takes the id
                    // as a parameter.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    // The Guid is sent in the same hyphenated form it prints with.
                    queryParams.Add("userDirectoryId", userDirectoryId.ToString());

                    // This single call removes the directory together with its users, so no
                    // separate user deletes are needed before or after it.
                    _repositoryMain.RESTClient.Delete("/userdirectoryconnector/deleteudandusers", queryParams, null);
                }


                #region "garvovex:Selection"

                /// <summary>
                /// Retrieves a collection of condensed objects which fulfil the given selection.
                /// </summary>
                /// <param name="id">The identifier of the condensed selection for which to return objects.</param>
                /// <param name="appendPrivileges">If true, the privileges for each object will be included in the returned object. Privileges are computed so that they match the current user's effective privileges.</param>
                /// <param name="filter">A filtering on the collection of object to be returned.</param>
                /// <param name="orderBy">An ordering on the collection of objects to be returned.</param>
                /// <returns>A condensed list of objects.</returns>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/userdirectory?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<UserDirectoryCondensed> GetAllAsCondensedBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // Each optional key is added at most once, so the dictionary's Add never meets
                    // a duplicate key. A null argument leaves its key out rather than sending an
                    // empty value.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    // The key is the lowercase "orderby", matching the signature template, while
                    // the parameter is named orderBy. Renaming the key would stop the server from
                    // seeing the ordering.
                    if (orderBy != null) queryParams.Add("orderby", orderBy);
                    // This route is the condensed form. The "/full" route below returns the
                    // complete objects for the same selection and query.
                    return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<UserDirectoryCondensed>>("/selection/" + id + "/userdirectory", queryParams, null, true);
                } /// <summary>
                /// Retrieves a collection of objects which fulfil the given selection.
                /// </summary>
                /// <param name="id">The identifier of the condensed selection for which to return objects.</param>
                /// <param name="appendPrivileges">If true, the privileges for each object will be included in the returned object. Privileges are computed so that they match the current user's effective privileges.</param>
                /// <param name="filter">A filtering on the collection of object to be returned.</param>
                /// <param name="orderBy">An ordering on the collection of objects to be returned.</param>
                /// <returns>A list of objects</returns>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/userdirectory/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<UserDirectory> GetAllBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    if (orderBy != null) queryParams.Add("orderby", orderBy);
                    // This is the same query as the condensed call, except for the "/full" suffix
                    // and the richer element type.
                    return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<UserDirectory>>("/selection/" + id + "/userdirectory/full", queryParams, null, true);
                }
                /// <summary> 
                /// Returns the object count of a given type.
                /// </summary>
                /// <param name="id">The identifier of the condensed selection to return object count for.</param>
                /// <param name="filter">A filtering on the count of objects.</param>
                /// <returns>A count of objects.</returns>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/userdirectory/count?filter={filter}")]
                public int GetCountBySelection(System.Guid id, string filter = null)
                {
                    // A count query takes only a filter. Privileges and ordering do not change a
                    // count, so they are not sent.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    // The response body is deserialized directly as an int.
                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/userdirectory/count", queryParams, null, true);
                }
                /// <summary>
                /// Retrieves a condensed list of objects which fulfil the given selection. Responds with a synthetic collection, i.e. with properties and associations.
                /// </summary>
                /// <param name="id">The identifier of the selection for which to return synthetic objects.</param>
                /// <param name="appendPrivileges">If true, the privileges for the object will be included in the returned object. Privileges are computed so that they match the current user's effective privileges.</param>
                /// <param name="filter">A filtering on the collection of object to be returned.</param>
                /// <returns>A synthetic list.</returns>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/userdirectory/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    // No orderby is sent, because the synthetic result is a single root entity
                    // rather than an ordered list.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/userdirectory/synthetic", queryParams, null, true);
                }
                /// <summary>
                /// Returns a table of objects based on a table definition.
                /// </summary>
                /// <param name="tableDefinition">The definition for the table to return.</param>
                /// <param name="filter">A filtering on the table to return. Must be QRS Extended Filter Syntax.</param>
                /// <param name="skip">A skip on the table to return.</param>
                /// <param name="take">A take on the table to return.</param>
                /// <param name="sortColumn">A sorting on the table to return.</param>
                /// <param name="orderAscending">A order boolean on the table to return.</param>
                /// <returns>A table.</returns>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/userdirectory/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // All five paging and sorting values are optional and are sent only when set.
                    // For example, skip 20 with take 10 adds "skip=20" and "take=10" and leaves
                    // the other keys out.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    if (skip != null) queryParams.Add("skip", skip.ToString());
                    if (take != null) queryParams.Add("take", take.ToString());
                    if (sortColumn != null) queryParams.Add("sortColumn", sortColumn);
                    // orderAscending is lowered to "true" or "false" in the same way as the
                    // privileges flag. The key keeps the camelCase spelling used in the signature
                    // template.
                    if (orderAscending != null) queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The raw table from the server goes through InterfaceSupport.PatchTable
                    // together with the definition that was sent, so callers get the patched
                    // result and never the bare response.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/userdirectory/table", tableDefinition, queryParams, null, true), (TableDefinition)tableDefinition);
                }
                /// <summary>
                /// Returns a table of condensed objects based on a table definition which fulfil the given selection.
                /// </summary>
                /// <param name="id">The identifier of the selection for which to return a table.</param>
                /// <param name="tableDefinition">The definition for the table to return.</param>
                /// <param name="filter">A filtering on the table to return. Must be QRS Extended Filter Syntax.</param>
                /// <param name="skip">A skip on the table to return.</param>
                /// <param name="take">A take on the table to return.</param>
                /// <param name="sortColumn">A sorting on the table to return.</param>
                /// <param name="orderAscending">A order boolean on the table to return.</param>
                /// <returns>A table.</returns>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/userdirectory/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(System.Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // This builds the same optional query as CreateTable, with the selection id
                    // placed in the path.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    if (skip != null) queryParams.Add("skip", skip.ToString());
                    if (take != null) queryParams.Add("take", take.ToString());
                    if (sortColumn != null) queryParams.Add("sortColumn", sortColumn);
                    if (orderAscending != null) queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                    // Patching uses the same request definition as CreateTable, so tables produced
                    // by a selection and by type come back shaped alike.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/userdirectory/table", tableDefinition, queryParams, null, true), (TableDefinition)tableDefinition);
                }
                /// <summary>
                /// Creates a selection based on a type and filter. The type and filter are parameters. The selection can subsequently be used to create a table and perform bulk delete and update operations.
                /// </summary>
                /// <param name="filter">A filtering on the selection of objects to be returned.</param>
                /// <returns>An identifier for the selection.</returns>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/userdirectory?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    // The filter is the only input. It decides which user directories the new
                    // selection contains, and with no filter the selection is built from the type
                    // alone.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);

                    // The POST body is null, because the selection is defined entirely by the
                    // route and the query. The returned Selection holds the id that the other
                    // selection calls take as their id.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/userdirectory", null, queryParams, null, true);
                }
                /// <summary>
                /// Updates objects specified by the selection.
                /// </summary>
                /// <param name="id">The identifier of the stored selection for which to update objects.</param>
                /// <param name="item">The data to update with.</param>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/userdirectory/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(System.Guid id, SyntheticRootEntity item, string filter = null)
                {
                    // The optional filter narrows which objects in the stored selection the update
                    // applies to.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    // The synthetic item is the body, and no response is read back, so the caller
                    // does not get the updated objects.
                    _repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/" + id + "/userdirectory/synthetic", item, queryParams, null, true);
                }
                /// <summary>
                /// Deletes objects specified by the selection.
                /// </summary>
                /// <param name="id">The identifier of the stored selection for which to delete objects.</param>
                /// <param name="filter">A filtering on the table to return. Must be QRS Extended Filter Syntax.</param>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/userdirectory?filter={filter}")]
                public void DeleteBySelection(System.Guid id, string filter = null)
                {
                    // With no filter, the delete applies to every object in the selection.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    // No body is sent. The selection id in the path and the optional filter decide
                    // what is deleted.
                    _repositoryMain.RESTClient.Delete("/selection/" + id + "/userdirectory", queryParams, null);
                }


                #endregion


                /// <summary>
                /// Retrieves an object with a given identifier.
                /// </summary>
                /// <param name="id">The identifier of the object to retrieve.</param>
                /// <param name="appendPrivileges">If true, the privileges for the object will be included in the returned object. Privileges are computed so that they match the current user's effective privileges.</param>
                /// <returns>The object for the given identifier.</returns>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/userdirectory/{id}?privileges={appendPrivileges}")]
                public Model.UserDirectory Get(System.Guid id, bool? appendPrivileges = null)
                {

                    // The query is built only for the optional privileges flag. A null flag sends
                    // a bare GET by id.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The Guid is appended to the path in its default hyphenated form.
                    return _repositoryMain.RESTClient.Get<Model.UserDirectory>("/userdirectory/" + id, queryParams, null, true);
                }

                /// <summary>
                /// Retrieves a collection of condensed objects.
                /// </summary>
                /// <param name="appendPrivileges">If true, the privileges for each object will be included in the returned object. Privileges are computed so that they match the current user's effective privileges.</param>
                /// <param name="filter">A filtering on the collection of objects to return.</param>
                /// <param name="orderBy">An ordering on the collection of objects to return.</param>
                /// <returns>A condensed list of objects.</returns>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/userdirectory?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<UserDirectoryCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // This is the same optional-key pattern as the selection queries, but it runs
                    // over all user directories rather than one stored selection.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    if (orderBy != null) queryParams.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<UserDirectoryCondensed>>("/userdirectory", queryParams, null, true);
                }
                /// <summary>
                /// Retrieves a collection of objects.
                /// </summary>
                /// <param name="appendPrivileges">If true, the privileges for each object will be included in the returned object. Privileges are computed so that they match the current user's effective privileges.</param>
                /// <param name="filter">A filtering on the collection of objects to return.</param>
                /// <param name="orderBy">An ordering on the collection of objects to return.</param>
                /// <returns>A list of objects</returns>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/userdirectory/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<UserDirectory> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // The "/full" route returns complete objects, unlike the condensed list above.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    if (orderBy != null) queryParams.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<UserDirectory>>("/userdirectory/full", queryParams, null, true);
                }
                /// <summary> 
                /// Returns the object count of a given type.
                /// </summary>
                /// <param name="filter">A filtering on the count of objects.</param>
                /// <returns>A count of objects.</returns>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/userdirectory/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    // Only a filter applies to the count. Without one, the server counts every
                    // user directory.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/userdirectory/count", queryParams, null, true);
                }
                /// <summary>
                /// Adds an object.
                /// </summary>
                /// <param name="item">The object to add.</param>
                /// <param name="appendPrivileges">If true, the privileges for the object will be included in the returned object. Privileges are computed so that they match the current user's effective privileges.</param>
                /// <param name="excludeFromCleanUp">By default objects added are removed when a test run is finished. Set this flag to true if you want the object to remain after a test run.</param>
                /// <returns>The added object.</returns>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/userdirectory?privileges={appendPrivileges}")]
                public Model.UserDirectory Add(Model.UserDirectory item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    // The privileges flag affects only what the returned object contains, not what
                    // is stored.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());

                    item = _repositoryMain.RESTClient.Post<Model.UserDirectory>("/userdirectory", item, queryParams, null, true);
                    // Only after the POST has returned does item hold the server's copy, so the
                    // cleanup delegate deletes by the ID the server assigned rather than any ID
                    // the caller sent. The lambda captures the variable item, not a snapshot of
                    // it, and it is queued only when excludeFromCleanUp is false. If the POST
                    // throws, nothing is queued, because this line is never reached.
                    if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    return item;
                }
                /// <summary>
                /// Adds many objects.
                /// </summary>
                /// <param name="items">The objects to add.</param>
                /// <param name="appendPrivileges">If true, the privileges for the object will be included in the returned object. Privileges are computed so that they match the current user's effective privileges.</param>
                /// <returns>The added objects.</returns>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/userdirectory/many?privileges={appendPrivileges}")]
                public System.Collections.Generic.List<UserDirectory> AddMany(System.Collections.Generic.List<UserDirectory> items, bool? appendPrivileges = null)
                {
                    // Objects added through this call are never queued on Deletes, so they stay
                    // after a run no matter what. The item-by-item Add is the one that registers
                    // cleanup.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The whole list is sent in one POST, and the server's copies come back in the
                    // response.
                    return _repositoryMain.RESTClient.Post<System.Collections.Generic.List<UserDirectory>>("/userdirectory/many", items, queryParams, null, true);
                }
                /// <summary>
                /// Tests if the currently logged in user has privileges to create a user directory object.
                /// </summary>
                /// <param name="item">The item to use for the privilege test.</param>
                /// <returns>true or false.</returns>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/userdirectory/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(Model.UserDirectory item)
                {
                    // The item is sent only to test the caller's rights. The returned bool is the
                    // answer, and this call alone does not store the item.
                    return _repositoryMain.RESTClient.Post<Model.UserDirectory, bool>("/userdirectory/previewcreateprivilege", item, null, null, true);
                }
                /// <summary>
                /// Updates an existing object.
                /// </summary>
                /// <param name="id">The identifier of the object to update.</param>
                /// <param name="item">The object to update with.</param>
                /// <param name="appendPrivileges">If true, the privileges for the object will be included in the returned object. Privileges are computed so that they match the current user's effective privileges.</param>
                /// <returns>The updated object.</returns>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/userdirectory/{id}?privileges={appendPrivileges}")]
                public Model.UserDirectory Update(System.Guid id, Model.UserDirectory item, bool? appendPrivileges = null)
                {
                    // The id in the path picks the object to update, and item is sent as the
                    // replacement body.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The server's copy after the update is returned, including privileges when
                    // they were requested.
                    return _repositoryMain.RESTClient.Put<Model.UserDirectory>("/userdirectory/" + id, item, queryParams, null, true);
                }
                /// <summary>
                /// Deletes an object with a given identifier.
                /// </summary>
                /// <param name="id">The identifier of the object to delete.</param>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/userdirectory/{id}")]
                public void Delete(System.Guid id)
                {
                    // This is also the delete that the cleanup delegates queued by Add end up
                    // calling.
                    _repositoryMain.RESTClient.Delete("/userdirectory/" + id, null, null);
                }
            }


            public partial class UserSyncTaskInterface
            {
                /// <summary>
                /// This holds the same reference to Main as the user directory interface, and every
                /// call goes through its RESTClient.
                /// </summary>
                private readonly Garvovex.Backend.SDK.Interface.Repository.Main _repositoryMain;

                /// <summary>
                /// The explicit base() call adds nothing beyond the implicit object constructor.
                /// </summary>
                public UserSyncTaskInterface(Garvovex.Backend.SDK.Interface.Repository.Main repositoryMain) : base() { _repositoryMain = repositoryMain; }

                #region "garvovex:Selection"

                /// <summary>
                /// Retrieves a collection of condensed objects which fulfil the given selection.
                /// </summary>
                /// <param name="id">The identifier of the condensed selection for which to return objects.</param>
                /// <param name="appendPrivileges">If true, the privileges for each object will be included in the returned object. Privileges are computed so that they match the current user's effective privileges.</param>
                /// <param name="filter">A filtering on the collection of object to be returned.</param>
                /// <param name="orderBy">An ordering on the collection of objects to be returned.</param>
                /// <returns>A condensed list of objects.</returns>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/usersynctask?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<UserSyncTaskCondensed> GetAllAsCondensedBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // Query keys are added only for arguments that are set, and each key is added
                    // once, so the dictionary never throws on a duplicate.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    // The lowercase key "orderby" must match the signature template even though
                    // the parameter is camelCase.
                    if (orderBy != null) queryParams.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<UserSyncTaskCondensed>>("/selection/" + id + "/usersynctask", queryParams, null, true);
                } /// <summary>
                /// Retrieves a collection of objects which fulfil the given selection.
                /// </summary>
                /// <param name="id">The identifier of the condensed selection for which to return objects.</param>
                /// <param name="appendPrivileges">If true, the privileges for each object will be included in the returned object. Privileges are computed so that they match the current user's effective privileges.</param>
                /// <param name="filter">A filtering on the collection of object to be returned.</param>
                /// <param name="orderBy">An ordering on the collection of objects to be returned.</param>
                /// <returns>A list of objects</returns>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/usersynctask/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<UserSyncTask> GetAllBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    if (orderBy != null) queryParams.Add("orderby", orderBy);
                    // This is the full form of the condensed query above, with the same query
                    // keys.
                    return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<UserSyncTask>>("/selection/" + id + "/usersynctask/full", queryParams, null, true);
                }
                /// <summary> 
                /// Returns the object count of a given type.
                /// </summary>
                /// <param name="id">The identifier of the condensed selection to return object count for.</param>
                /// <param name="filter">A filtering on the count of objects.</param>
                /// <returns>A count of objects.</returns>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/usersynctask/count?filter={filter}")]
                public int GetCountBySelection(System.Guid id, string filter = null)
                {
                    // Counts ignore privileges and ordering, so only the filter is sent.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/usersynctask/count", queryParams, null, true);
                }
                /// <summary>
                /// Retrieves a condensed list of objects which fulfil the given selection. Responds with a synthetic collection, i.e. with properties and associations.
                /// </summary>
                /// <param name="id">The identifier of the selection for which to return synthetic objects.</param>
                /// <param name="appendPrivileges">If true, the privileges for the object will be included in the returned object. Privileges are computed so that they match the current user's effective privileges.</param>
                /// <param name="filter">A filtering on the collection of object to be returned.</param>
                /// <returns>A synthetic list.</returns>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/usersynctask/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    // Ordering is not sent, because the result is a single synthetic root entity.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParams.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/usersynctask/synthetic", queryParams, null, true);
                }
                /// <summary>
                /// Returns a table of objects based on a table definition.
                /// </summary>
                /// <param name="tableDefinition">The definition for the table to return.</param>
                /// <param name="filter">A filtering on the table to return. Must be QRS Extended Filter Syntax.</param>
                /// <param name="skip">A skip on the table to return.</param>
                /// <param name="take">A take on the table to return.</param>
                /// <param name="sortColumn">A sorting on the table to return.</param>
                /// <param name="orderAscending">A order boolean on the table to return.</param>
                /// <returns>A table.</returns>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/usersynctask/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // Paging and sort keys are included only when set. The "orderAscending" and
                    // "sortColumn" spellings follow the signature template.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    if (skip != null) queryParams.Add("skip", skip.ToString());
                    if (take != null) queryParams.Add("take", take.ToString());
                    if (sortColumn != null) queryParams.Add("sortColumn", sortColumn);
                    if (orderAscending != null) queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The server table is patched against the definition sent, as for user
                    // directories.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/usersynctask/table", tableDefinition, queryParams, null, true), (TableDefinition)tableDefinition);
                }
                /// <summary>
                /// Returns a table of condensed objects based on a table definition which fulfil the given selection.
                /// </summary>
                /// <param name="id">The identifier of the selection for which to return a table.</param>
                /// <param name="tableDefinition">The definition for the table to return.</param>
                /// <param name="filter">A filtering on the table to return. Must be QRS Extended Filter Syntax.</param>
                /// <param name="skip">A skip on the table to return.</param>
                /// <param name="take">A take on the table to return.</param>
                /// <param name="sortColumn">A sorting on the table to return.</param>
                /// <param name="orderAscending">A order boolean on the table to return.</param>
                /// <returns>A table.</returns>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/usersynctask/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(System.Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // This is the same query building as CreateTable, and the selection id goes in
                    // the path.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    if (skip != null) queryParams.Add("skip", skip.ToString());
                    if (take != null) queryParams.Add("take", take.ToString());
                    if (sortColumn != null) queryParams.Add("sortColumn", sortColumn);
                    if (orderAscending != null) queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The selection table is patched with the request definition, just like the
                    // by-type table.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/usersynctask/table", tableDefinition, queryParams, null, true), (TableDefinition)tableDefinition);
                }
                /// <summary>
                /// Creates a selection based on a type and filter. The type and filter are parameters. The selection can subsequently be used to create a table and perform bulk delete and update operations.
                /// </summary>
                /// <param name="filter">A filtering on the selection of objects to be returned.</param>
                /// <returns>An identifier for the selection.</returns>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/usersynctask?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    // The filter alone decides which user sync tasks end up in the new selection.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);

                    // The body is null, and the returned Selection's id is what the by-selection
                    // calls here expect.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/usersynctask", null, queryParams, null, true);
                }
                /// <summary>
                /// Updates objects specified by the selection.
                /// </summary>
                /// <param name="id">The identifier of the stored selection for which to update objects.</param>
                /// <param name="item">The data to update with.</param>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/usersynctask/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(System.Guid id, SyntheticRootEntity item, string filter = null)
                {
                    // The filter further narrows the stored selection before the synthetic update
                    // is applied.
                    System.Collections.Generic.IDictionary<string, string> queryParams = new System.Collections.Generic.Dictionary<string, string>();
                    if (filter != null) queryParams.Add("filter", filter);
                    // No result is read back, so callers must query again to see the updated user
                    // sync tasks.
                    _repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/" + id + "/usersynctask/synthetic", item, queryParams, null, true);
                }
                #endregion
            }
        }
    }
}
