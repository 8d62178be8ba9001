/*
 * Builds the QRS user calls and sends them through the RESTClient of the Main instance given to
 * the constructor. Most methods follow one pattern: optional arguments become query entries only
 * when they have a value, and booleans are lowercased. The route is either /user/... for all users
 * or /selection/{id}/user/... for the users of one selection. Beyond reading, the class can update
 * and delete through a selection, create users singly or in bulk, and preview whether creation is
 * allowed. Add is the only method that touches shared state: unless told not to, it appends a
 * delete action for the new user to Main.Deletes.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.SDK.Interface.Attributes;

namespace Garvovex.Backend.SDK.Interface {
    public abstract partial class Repository
    {
        public partial class Main
        {
            // External methods (/qrs): Handlers provided directly/manually for interaction with the Garvovex Repository Service (QRS).
            public partial class UserInterface
            {
                /// <summary>
                /// The Main instance shared with its other interfaces. Every request goes through
                /// its RESTClient, and Add appends cleanup actions to its Deletes collection.
                /// </summary>
                private readonly Main _repositoryMain;
                /// <summary>
                /// Stores the given Main as is. No null check is made here, so a null argument only
                /// fails once a method is called.
                /// </summary>
                public UserInterface(Main repositoryMain) { _repositoryMain = repositoryMain; }

                // Route specific methods => refer to this class from the main interface (query by route: /user)

                // System methods
                [HTTPSignature("GET", "/qrs", "/user/ownedresources?userselection={selectionid}&limit={limit}&filter={filter}&privileges={appendprivileges}")]
                public List<OwnedResourceCondensed> OwnedResources(Guid selectionid, int? limit = null, string filter = null, bool? appendprivileges = null)
                {
                    // The selection id is always sent as userselection, using the Guid's string
                    // form. Limit, filter and privileges are sent only when given, so (id, 5)
                    // sends userselection and limit=5 only.
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    parameters.Add("userselection", selectionid.ToString());
                    if (limit.HasValue) parameters.Add("limit", limit.ToString());
                    if (filter != null) parameters.Add("filter", filter);
                    if (appendprivileges.HasValue) parameters.Add("privileges", appendprivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<List<OwnedResourceCondensed>>("/user/ownedresources", parameters);
                }
                /// <summary>
                /// Both strings are joined into the path as given, with no escaping. A "/" inside
                /// either value would therefore add a path segment. The server's reply is
                /// deserialized as a bool.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/user/sync/{userDirectory}/{userId}")]
                public bool SyncUser(string userDirectory, string userId)
                    => _repositoryMain.RESTClient.Get<bool>("/user/sync/" + userDirectory + "/" + userId);

                /// <summary>
                /// userDirectory and userid are always added, even when null, and securityHeader is
                /// added only when given. The keys keep the exact mixed case shown in the
                /// HTTPSignature.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/user/groups?userDirectory={userDirectory}&userid={userId}&securityHeader={securityHeader}")]
                public List<string> Groups(string userDirectory, string userId, string securityHeader = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    parameters.Add("userDirectory", userDirectory);
                    parameters.Add("userid", userId);
                    if (securityHeader != null) parameters.Add("securityHeader", securityHeader);

                    return _repositoryMain.RESTClient.Get<List<string>>("/user/groups", parameters);
                }

                // Selection methods
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/user?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<UserCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // Reads the users of one selection in condensed form. privileges, filter and
                    // orderby are each added only when the argument is non-null.
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<UserCondensed>>("/selection/" + id + "/user", parameters);
                }
                /// <summary>
                /// This is the same query as the condensed version, but the /full route returns
                /// complete User objects.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/user/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<User> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<User>>("/selection/" + id + "/user/full", parameters);
                }
                /// <summary>
                /// Counts the users of the selection, with the filter as the only optional input.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/user/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/user/count", parameters);
                }
                /// <summary>
                /// Reads one SyntheticRootEntity that describes the selection's users, not a list.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/user/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/user/synthetic", parameters);
                }
                /// <summary>
                /// The paging and sorting arguments map one to one onto query keys. For example,
                /// filter "name eq 'x'" with take 50 sends filter and take=50, and nothing else.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/user/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    if (skip.HasValue) parameters.Add("skip", skip.ToString());
                    if (take.HasValue) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    if (orderAscending.HasValue) parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The POST returns a Table. That Table and the TableDefinition that was sent
                    // are passed to InterfaceSupport.PatchTable, whose result is returned.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/user/table", tableDefinition, parameters), tableDefinition);
                }
                /// <summary>
                /// This is CreateTable scoped to the users of one selection id.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/user/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    if (skip.HasValue) parameters.Add("skip", skip.ToString());
                    if (take.HasValue) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    if (orderAscending.HasValue) parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/user/table", tableDefinition, parameters), tableDefinition);
                }
                /// <summary>
                /// Posts with a null body. The only input is the optional filter, and the server
                /// answers with a Selection.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/user?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/user", null, parameters);
                }
                /// <summary>
                /// Sends the synthetic entity as the PUT body to the selection's users. Nothing
                /// comes back to the caller.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/user/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    // Put is called with the entity as its only type argument, and any reply is
                    // not read.
                    _repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/" + id + "/user/synthetic", item, parameters);
                }
                /// <summary>
                /// Deletes through the selection route. The optional filter is the only query
                /// parameter.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/user?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    // This delete is not recorded in Main.Deletes, unlike the one queued by Add.
                    _repositoryMain.RESTClient.Delete("/selection/" + id + "/user", parameters);
                }

                // CRUD methods
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/user/{id}?privileges={appendPrivileges}")]
                public User Get(Guid id, bool? appendPrivileges = null)
                {
                    // Reads one user by id. Privileges are appended only when asked for.
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<User>("/user/" + id, parameters);
                }

                /// <summary>
                /// Reads all users in condensed form, across the whole repository rather than a
                /// selection.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/user?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<UserCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<UserCondensed>>("/user", parameters);
                }
                /// <summary>
                /// Uses the same keys as GetAllAsCondensed, but deserializes full User objects from
                /// /user/full.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/user/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<User> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<User>>("/user/full", parameters);
                }
                /// <summary>
                /// Counts every user that matches the optional filter.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/user/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/user/count", parameters);
                }
                /// <summary>
                /// excludeFromCleanUp defaults to false, so every added user is queued for deletion
                /// unless the caller opts out.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/user?privileges={appendPrivileges}")]
                public User Add(User item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    // Only privileges goes in the query, and the User itself travels as the POST
                    // body.
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // Cleanup handling: Add the task of deleting the object to the stack as default
                    item = _repositoryMain.RESTClient.Post<User>("/user", item, parameters);
                    // This runs after the POST, and the lambda reads item, which by then holds the
                    // server's User. Delete therefore gets the ID the server assigned, not one
                    // from the caller's object. If the POST throws, no action is queued.
                    if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));

                    // Returns the server's copy of the user, not the object that was passed in.
                    return item;
                }
                /// <summary>
                /// Posts the whole list in one request to /user/many and returns the server's list.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/user/many?privileges={appendPrivileges}")]
                public List<User> AddMany(List<User> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // Unlike Add, this path appends nothing to Main.Deletes, so these users are
                    // not queued for cleanup.
                    return _repositoryMain.RESTClient.Post<List<User>>("/user/many", items, parameters);
                }
                /// <summary>
                /// Posts the candidate user and returns the server's bool without creating
                /// anything. No query parameters are sent.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/user/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(User item) => _repositoryMain.RESTClient.Post<User, bool>("/user/previewcreateprivilege", item);
            }
        }
    }
}
