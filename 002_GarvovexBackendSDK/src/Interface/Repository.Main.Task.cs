/*
 * Wraps the repository REST endpoints for tags, tasks, operational task data and temp content, as
 * nested classes of Repository.Main. Each method follows the same pattern. It copies only the
 * optional arguments that are non-null into a query-string dictionary, joins a resource path with
 * any Guid, and hands both to the RESTClient of the shared Repository.Main. Table methods pass the
 * server's table through PatchTable together with the definition that was sent. Tag.Add also
 * queues a delete callback in the shared Deletes list, so a later cleanup pass can remove the tags
 * it created.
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
            /// <summary>
            /// OpenAPI path: /tag
            /// </summary>
            public partial class TagInterface
            {
                /// <summary>
                /// Posts the column definition for the tags inside the given selection and returns
                /// the resulting table. The same definition is then handed to PatchTable on the
                /// response, so the caller receives the table only after that step. Paging values
                /// map directly to query keys: skip = 20, take = 10 produces "skip=20" and
                /// "take=10".
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/tag/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // Each key is added at most once per call, so Dictionary.Add cannot throw on a
                    // duplicate key. Omitted arguments leave their key out entirely rather than
                    // sending an empty value.
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (filter != null) qS.Add("filter", filter);
                    if (skip != null) qS.Add("skip", skip.ToString());
                    if (take != null) qS.Add("take", take.ToString());
                    if (sortColumn != null) qS.Add("sortColumn", sortColumn);
                    // Lower-casing turns bool.ToString()'s "True"/"False" into "true"/"false"; for
                    // example, orderAscending = true is sent as orderAscending=true.
                    if (orderAscending != null) qS.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The Guid concatenates in its default hyphenated form, giving
                    // "/selection/<guid>/tag/table". The path passed here omits the "/qrs" prefix
                    // that the attribute lists.
                    return _repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/tag/table", tableDefinition, qS).PatchTable(tableDefinition);
                }

                /// <summary>
                /// Creates a selection of the tags matching the filter by posting an empty body,
                /// and returns the Selection the server responds with. With no filter, the query
                /// string stays empty.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/tag?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (filter != null) qS.Add("filter", filter);

                    // The object type argument together with a null body means no request payload
                    // is supplied; only the query string carries the input.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/tag", null, qS);
                }

                /// <summary>
                /// Sends the synthetic entity to the selection's tag endpoint with PUT. Nothing is
                /// returned; the filter, when given, travels as the only query parameter.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/tag/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (filter != null) qS.Add("filter", filter);

                    _repositoryMain.RESTClient.Put("/selection/" + id + "/tag/synthetic", item, qS);
                }

                /// <summary>
                /// Deletes the tags covered by the selection, narrowed by the optional filter.
                /// Unlike Add, this records nothing in Deletes.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/tag?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (filter != null) qS.Add("filter", filter);

                    _repositoryMain.RESTClient.Delete("/selection/" + id + "/tag", qS);
                }

                /// <summary>
                /// Reads a single tag by ID. Setting appendPrivileges to true or false adds
                /// "privileges=true" or "privileges=false"; leaving it null omits the key.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/tag/{id}?privileges={appendPrivileges}")]
                public Tag Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    // The C# argument appendPrivileges is sent under the shorter query key
                    // "privileges", matching the attribute template.
                    if (appendPrivileges != null) qS.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<Tag>("/tag/" + id, qS);
                }

                /// <summary>
                /// Lists tags in condensed form from "/tag", while GetAll reads "/tag/full". Both
                /// send the same three optional query keys.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/tag?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<TagCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        qS.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        qS.Add("filter", filter);
                    if (orderBy != null)
                        qS.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<TagCondensed>>("/tag", qS);
                }

                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/tag/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Tag> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        qS.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        qS.Add("filter", filter);
                    if (orderBy != null)
                        qS.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<Tag>>("/tag/full", qS);
                }

                /// <summary>
                /// Returns the number of tags matching the filter, deserialised directly as an int.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/tag/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (filter != null)
                        qS.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/tag/count", qS);
                }

                /// <summary>
                /// Creates a tag and returns the server's version of it. Unless excludeFromCleanUp
                /// is true, it also registers a callback that deletes the created tag.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/tag?privileges={appendPrivileges}")]
                public Tag Add(Tag item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        qS.Add("privileges", appendPrivileges.ToString().ToLower());

                    // Reassigning item means the returned tag, and the one the cleanup closure
                    // sees, is the server's response rather than the object the caller passed in.
                    item = _repositoryMain.RESTClient.Post<Tag>("/tag", item, qS);
                    if (!excludeFromCleanUp)
                    {
                        // The lambda captures the variable item and reads item.ID only when the
                        // callback runs. It calls this class's Delete, so cleanup sends DELETE
                        // "/tag/<guid>".
                        _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    }

                    return item;
                }

                /// <summary>
                /// Posts several tags in one request to "/tag/many" and returns the server's list.
                /// No callbacks are added to Deletes for these tags.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/tag/many?privileges={appendPrivileges}")]
                public List<Tag> AddMany(List<Tag> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        qS.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<List<Tag>>("/tag/many", items, qS);
                }

                /// <summary>
                /// Posts the tag to ask whether creating it would be permitted, and returns the
                /// server's bool answer. No query string is sent.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/tag/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(Tag item)
                {
                    return _repositoryMain.RESTClient.Post<Tag, bool>("/tag/previewcreateprivilege", item);
                }

                /// <summary>
                /// Replaces the tag with the given ID by sending the whole item with PUT, and
                /// returns the updated tag the server sends back.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/tag/{id}?privileges={appendPrivileges}")]
                public Tag Update(Guid id, Tag item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        qS.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Put<Tag>("/tag/" + id, item, qS);
                }

                /// <summary>
                /// Removes one tag by ID. It takes no query parameters, and it is the call that
                /// Add's cleanup callback runs.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/tag/{id}")]
                public void Delete(Guid id)
                {
                    _repositoryMain.RESTClient.Delete("/tag/" + id);
                }
            }

            /// <summary>
            /// OpenAPI path: /task
            /// </summary>
            public class TaskInterface
            {
                /// <summary>
                /// The shared repository whose RESTClient carries every request of this class; it
                /// is set once in the constructor.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                /// repositoryMain must be non-null for any later call to work, because every method
                /// dereferences it to reach RESTClient.
                /// </summary>
                public TaskInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Posts to the "start/synchronous" route with no body and returns the Guid from
                /// the response. StartAsync uses the plain "start" route and returns nothing.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/task/{id}/start/synchronous")]
                public Guid Start(Guid id)
                {
                    return _repositoryMain.RESTClient.Post<object, Guid>("/task/" + id + "/start/synchronous", null);
                }

                [HTTPSignature("POST", "/qrs", "/task/{id}/start")]
                public void StartAsync(Guid id)
                {
                    _repositoryMain.RESTClient.Post<object>("/task/" + id + "/start", null);
                }

                /// <summary>
                /// The name is always added to the query string, without a null check, unlike the
                /// optional parameters elsewhere in this class.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/task/start/synchronous?name={name}")]
                public Guid StartByName(string name)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    qS.Add("name", name);

                    return _repositoryMain.RESTClient.Post<object, Guid>("/task/start/synchronous", null, qS);
                }

                /// <summary>
                /// Same query as StartByName, but it posts to "/task/start" and discards any
                /// response.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/task/start?name={name}")]
                public void StartByNameAsync(string name)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    qS.Add("name", name);

                    _repositoryMain.RESTClient.Post<object>("/task/start", null, qS);
                }

                /// <summary>
                /// The Guid array itself is the request body, so starting three tasks sends one
                /// POST whose body holds all three IDs.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/task/start/many")]
                public void StartMany(Guid[] taskIDs)
                {
                    _repositoryMain.RESTClient.Post("/task/start/many", taskIDs);
                }

                /// <summary>
                /// Posts an empty body to "/task/&lt;guid&gt;/stop"; StopMany below does the same
                /// for an array of IDs in the body.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/task/{id}/stop")]
                public void Stop(Guid id)
                {
                    _repositoryMain.RESTClient.Post<object>("/task/" + id +"/stop", null);
                }

                [HTTPSignature("POST", "/qrs", "/task/stop/many")]
                public void StopMany(Guid[] taskIDs)
                {
                    _repositoryMain.RESTClient.Post("/task/stop/many", taskIDs);
                }

                /// <summary>
                /// Condensed task list from "/task". The "/full" variant below differs only in its
                /// path and its element type.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_GetAllAsCondensed)]
                [HTTPSignature("GET", "/qrs", "/task?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<TaskCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        qS.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        qS.Add("filter", filter);
                    if (orderBy != null)
                        qS.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<TaskCondensed>>("/task", qS);
                }

                [StandardMethod(StandardMethod.BaseObject_GetAll)]
                [HTTPSignature("GET", "/qrs", "/task/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Task> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        qS.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        qS.Add("filter", filter);
                    if (orderBy != null)
                        qS.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<Task>>("/task/full", qS);
                }

                /// <summary>
                /// Lists, in condensed form, the tasks inside a selection. The selection Guid goes
                /// in the path, and the same three optional keys form the query.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/task?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<TaskCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        qS.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        qS.Add("filter", filter);
                    if (orderBy != null)
                        qS.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<TaskCondensed>>("/selection/" + id + "/task", qS);
                }

                [StandardMethod(StandardMethod.BaseObject_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/task/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Task> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        qS.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        qS.Add("filter", filter);
                    if (orderBy != null)
                        qS.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<Task>>("/selection/" + id + "/task/full", qS);
                }

                /// <summary>
                /// Builds a table over all tasks. It mirrors TagInterface.CreateTableBySelection,
                /// but its path has no selection segment.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/task/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // Declared as Dictionary rather than IDictionary; the resulting query content
                    // is the same as in the other table methods.
                    var qS = new Dictionary<string, string>();
                    if (filter != null) qS.Add("filter", filter);
                    if (skip != null) qS.Add("skip", skip.ToString());
                    if (take != null) qS.Add("take", take.ToString());
                    if (sortColumn != null) qS.Add("sortColumn", sortColumn);
                    if (orderAscending != null) qS.Add("orderAscending", orderAscending.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<TableDefinition, Table>("/task/table", tableDefinition, qS).PatchTable(tableDefinition);
                }

                /// <summary>
                /// Here the selection ID parameter is named selectionid, but it fills the same path
                /// position as id does in the tag version.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{selectionid}/task/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid selectionid, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (filter != null) qS.Add("filter", filter);
                    if (skip != null) qS.Add("skip", skip.ToString());
                    if (take != null) qS.Add("take", take.ToString());
                    if (sortColumn != null) qS.Add("sortColumn", sortColumn);
                    if (orderAscending != null) qS.Add("orderAscending", orderAscending.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + selectionid + "/task/table", tableDefinition, qS).PatchTable(tableDefinition);
                }
            }

            /// <summary>
            /// OpenAPI path: /taskoperational
            /// </summary>
            public class TaskOperationalInterface
            {
                /// <summary>
                /// Holds the repository used to reach RESTClient; it is assigned only in the
                /// constructor.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                public TaskOperationalInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Returns condensed operational records as a list of ITaskOperationalCondensed,
                /// requesting the interface type from Get directly.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_GetAllAsCondensed)]
                [HTTPSignature("GET", "/qrs", "/taskoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ITaskOperationalCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        qS.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        qS.Add("filter", filter);
                    if (orderBy != null)
                        qS.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<ITaskOperationalCondensed>>("/taskoperational", qS);
                }

                /// <summary>
                /// Full operational records come from "/taskoperational/full". The query handling
                /// is identical to the condensed call.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_GetAll)]
                [HTTPSignature("GET", "/qrs", "/taskoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ITaskOperational> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        qS.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        qS.Add("filter", filter);
                    if (orderBy != null)
                        qS.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<ITaskOperational>>("/taskoperational/full", qS);
                }

                /// <summary>
                /// Selection-scoped condensed operational records; the Guid is concatenated into
                /// "/selection/&lt;guid&gt;/taskoperational".
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/taskoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ITaskOperationalCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        qS.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        qS.Add("filter", filter);
                    if (orderBy != null)
                        qS.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<ITaskOperationalCondensed>>("/selection/" + id + "/taskoperational", qS);
                }

                [StandardMethod(StandardMethod.BaseObject_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/taskoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ITaskOperational> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        qS.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        qS.Add("filter", filter);
                    if (orderBy != null)
                        qS.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<ITaskOperational>>("/selection/" + id + "/taskoperational/full", qS);
                }

                /// <summary>
                /// Posts the table definition for operational task data, and then passes the
                /// server's table and the same definition to PatchTable.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/taskoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var qS = new Dictionary<string, string>();
                    if (filter != null) qS.Add("filter", filter);
                    if (skip != null) qS.Add("skip", skip.ToString());
                    if (take != null) qS.Add("take", take.ToString());
                    if (sortColumn != null) qS.Add("sortColumn", sortColumn);
                    if (orderAscending != null) qS.Add("orderAscending", orderAscending.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<TableDefinition, Table>("/taskoperational/table", tableDefinition, qS).PatchTable(tableDefinition);
                }

                /// <summary>
                /// Selection-scoped table of operational task data. skip and take become decimal
                /// strings, for example take = 50 becomes "take=50".
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{selectionid}/taskoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid selectionid, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> qS = new Dictionary<string, string>();
                    if (filter != null) qS.Add("filter", filter);
                    if (skip != null) qS.Add("skip", skip.ToString());
                    if (take != null) qS.Add("take", take.ToString());
                    if (sortColumn != null) qS.Add("sortColumn", sortColumn);
                    if (orderAscending != null) qS.Add("orderAscending", orderAscending.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + selectionid + "/taskoperational/table", tableDefinition, qS).PatchTable(tableDefinition);
                }
            }

            /// <summary>
            /// OpenAPI path: /tempcontent
            /// </summary>
            public partial class TempContentInterface
            {
                /// <summary>
                /// Stores the shared repository; as shown, this class adds no request methods of
                /// its own.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                public TempContentInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

            }
        }
    }
}
