using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

// ReSharper disable once CheckNamespace
namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main : IRESTInterface
        {
            public partial class UserSyncTaskInterface
            {
                /// Delete a number of <see cref="UserSyncTask"/> from the API that also are part of the selection identified by the id sent.
                /// The ID of the selection.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// No object is returned.
                /// UserSyncTask entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctask/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/usersynctask?filter={filter}")]

                public void DeleteBySelection(Guid id, string filter = null)
                {

                    // Each key is added at most once per call, so Dictionary.Add never meets a
                    // duplicate key here.
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    // Only a null filter is omitted. An empty string is not null, so it is still
                    // sent as a filter parameter.
                    if (filter != null) queryParameters.Add("filter", filter);

                    // The Guid is formatted with its default "D" form inside the path, for example
                    // /selection/3f2504e0-4f89-11d3-9a0c-0305e82c3301/usersynctask. The filter
                    // narrows which members of the selection are deleted.
                    _repositoryMain.RESTClient.Delete($"/selection/{id}/usersynctask", queryParameters, null);
                }

                /// Get the <see cref="UserSyncTask"/> with the specified id.
                /// The ID of the UserSyncTask.
                /// Include the description of privileges in the returned content. Enabled by default.
                /// Returns the UserSyncTask with the given id.
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/usersynctask/{id}?privileges={appendPrivileges}")]

                public UserSyncTask Get(Guid id, bool? appendPrivileges = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    // bool? ToString yields "True" or "False", and ToLower turns these into "true"
                    // or "false", the form the query string carries. When appendPrivileges is null
                    // the key is left out entirely, so the server's own default applies.
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The ID goes into the path, not into the query, so the dictionary holds only
                    // the optional privileges flag.
                    return _repositoryMain.RESTClient.Get<UserSyncTask>($"/usersynctask/{id}", queryParameters, null, true);
                }

                /// Get a list of type <see cref="UserSyncTaskCondensed"/> of the entity.
                /// Include the description of privileges in the returned content. Enabled by default.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// An SQL like clause to sort the result. <example>PropertyName1, PropertyName2 desc</example>
                /// UserSyncTask entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctask/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// attribute1, attribute2 desc
                /// Returns a <see cref="CondensedCollection"/> with resources of type <see cref="UserSyncTask"/>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/usersynctask?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]

                public List<UserSyncTaskCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    // Parameters left null are omitted rather than sent empty, so the server
                    // applies its defaults for privileges, filtering and ordering.
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    // The query key is lowercase "orderby", even though the parameter is named
                    // orderBy.
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<UserSyncTaskCondensed>>("/usersynctask", queryParameters, null, true);
                }

                /// Get a list of type <see cref="UserSyncTask"/> of the entity, this could be a heavy operation depending on how many entities exist.
                /// Include the description of privileges in the returned content. Enabled by default.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// An SQL like clause to sort the result. <example>PropertyName1, PropertyName2 desc</example>
                /// UserSyncTask entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctask/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// attribute1, attribute2 desc
                /// Returns a array of <see cref="UserSyncTask"/>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/usersynctask/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]

                public List<UserSyncTask> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);

                    // The /full path returns complete entities rather than condensed ones, so the
                    // response can be large when many tasks match.
                    return _repositoryMain.RESTClient.Get<List<UserSyncTask>>("/usersynctask/full", queryParameters, null, true);
                }

                /// Get the number of entities available for a type.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// UserSyncTask entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctask/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// Returns the number of entities as an <see cref="int"/>.
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/usersynctask/count?filter={filter}")]

                public int GetCount(string filter = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);

                    // The count is taken on the server with the same filter syntax as the list
                    // calls, so no entities are transferred.
                    return _repositoryMain.RESTClient.Get<int>("/usersynctask/count", queryParameters, null, true);
                }

                /// Add a new  <see cref="UserSyncTask"/> to the API.
                /// A <see cref="UserSyncTask"/> to create.
                /// Append the item with appropriate missing privileges. Disabled by default.
                /// Boolean that states if the object is to be excluded from the automatic cleanup upon disconnect. Default is false.
                /// Returns the added UserSyncTask.
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/usersynctask?privileges={appendPrivileges}")]
                public UserSyncTask Add(UserSyncTask item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // Reassigning item swaps the caller's object for the server's response, so the
                    // returned task carries the server-assigned ID and state. The caller's
                    // original instance is not updated by this method.
                    item = _repositoryMain.RESTClient.Post<UserSyncTask>("/usersynctask", item, queryParameters, null, true);
                    // Cleanup is registered only after the POST has returned, so a create that
                    // throws leaves nothing queued for deletion. The lambda captures the
                    // reassigned item, so the deletion uses the ID the server returned, not
                    // whatever ID the caller's object had before the call.
                    if (!excludeFromCleanUp)
                        _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    return item;

                }
                /// Add multiple new  <see cref="UserSyncTask"/> to the API.
                /// A array of <see cref="UserSyncTask"/> to create.
                /// Append the item with appropriate missing privileges. Disabled by default.
                /// Returns a array of the added <see cref="UserSyncTask"/>.
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/usersynctask/many?privileges={appendPrivileges}")]

                public List<UserSyncTask> AddMany(List<UserSyncTask> items, bool? appendPrivileges = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // Unlike Add, this method queues nothing in Deletes, so tasks created here
                    // stay on the server after disconnect unless the caller deletes them.
                    return _repositoryMain.RESTClient.Post<List<UserSyncTask>>("/usersynctask/many", items, queryParameters, null, true);
                }

                /// Validates privileges for creating a  <see cref="UserSyncTask"/>.
                /// A <see cref="UserSyncTask"/> to create.
                /// Returns a <see cref="boolean"/> if the supplied object passes validation.
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/usersynctask/previewcreateprivilege")]

                public Boolean PreviewCreatePrivilege(UserSyncTask item)
                {


                    // Query parameters are null rather than an empty dictionary, because this call
                    // has no options. The answer is the server's privilege check on the supplied
                    // item and does not create the item.
                    return _repositoryMain.RESTClient.Post<UserSyncTask, bool>("/usersynctask/previewcreateprivilege", item, null, null, true);
                }

                /// Update the specified <see cref="UserSyncTask"/>.
                /// ID of the <see cref="UserSyncTask"/> that is to be updated.
                /// A <see cref="UserSyncTask"/> to update.
                /// Include the description of privileges in the returned content. Enabled by default.
                /// Returns the full updated <see cref="UserSyncTask"/>.
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/usersynctask/{id}?privileges={appendPrivileges}")]

                public UserSyncTask Update(Guid id, UserSyncTask item, bool? appendPrivileges = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The id in the path selects the task to update. The item is sent as the body,
                    // and the server's updated copy is returned rather than the instance passed
                    // in.
                    return _repositoryMain.RESTClient.Put<UserSyncTask>($"/usersynctask/{id}", item, queryParameters, null, true);

                }

                /// Removes the <see cref="UserSyncTask"/> with the specified id.
                /// ID of the <see cref="UserSyncTask"/> that is to be updated.
                /// No object is returned.
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/usersynctask/{id}")]

                public void Delete(Guid id)
                {

                    // No query parameters are passed. Deleting a task here does not remove any
                    // cleanup entry that Add queued for the same ID.
                    _repositoryMain.RESTClient.Delete($"/usersynctask/{id}", null, null);
                }
            }

            /// <summary>
            /// Operational entities hold run state for user sync tasks. This class adds
            /// selection-scoped, table and bulk calls on top of the plain CRUD calls.
            /// </summary>
            public class UserSyncTaskOperationalInterface
            {
                /// <summary>
                /// Every call goes through the RESTClient of this shared Main instance, which also
                /// owns the Deletes list used for cleanup.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// Get a list of type <see cref="UserSyncTaskOperationalCondensed"/> of the entity by the selection identified by the id.
                /// The ID of the selection.
                /// Include the description of privileges in the returned content. Enabled by default.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// An SQL like clause to sort the result. <example>PropertyName1, PropertyName2 desc</example>
                /// UserSyncTaskOperational entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctaskoperational/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// attribute1, attribute2 desc
                /// Returns an array of type <see cref="UserSyncTaskOperational"/> of the entity.
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/usersynctaskoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]

                public List<UserSyncTaskOperationalCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);

                    // Selection-scoped reads depend on a selection that already exists on the
                    // server, as created by CreateSelectionByType.
                    return _repositoryMain.RESTClient.Get<List<UserSyncTaskOperationalCondensed>>($"/selection/{id}/usersynctaskoperational", queryParameters, null, true);
                }

                /// Get a list of type <see cref="UserSyncTaskOperational"/> of the entity by the selection identified by the id, this could be a heavy operation depending on how many entities exist.
                /// The ID of the selection.
                /// Include the description of privileges in the returned content. Enabled by default.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// An SQL like clause to sort the result. <example>PropertyName1, PropertyName2 desc</example>
                /// UserSyncTaskOperational entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctaskoperational/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// attribute1, attribute2 desc
                /// Returns an array of type <see cref="UserSyncTaskOperational"/> of the entity.
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/usersynctaskoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]

                public List<UserSyncTaskOperational> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);

                    // The /full variant returns complete entities for every member of the
                    // selection that matches the filter.
                    return _repositoryMain.RESTClient.Get<List<UserSyncTaskOperational>>($"/selection/{id}/usersynctaskoperational/full", queryParameters, null, true);
                }

                /// Get the number of entities by the selection identified by the id.
                /// The ID of the selection.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// UserSyncTaskOperational entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctaskoperational/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// Returns the number of entities as an integer.
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/usersynctaskoperational/count?filter={filter}")]

                public int GetCountBySelection(Guid id, string filter = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);

                    // Counts only the members of the selection that match the filter.
                    return _repositoryMain.RESTClient.Get<int>($"/selection/{id}/usersynctaskoperational/count", queryParameters, null, true);
                }

                /// Gets a synthetic <see cref="UserSyncTaskOperational"/> from the API.
                /// The ID of the selection.
                /// Include the description of privileges in the returned content. Enabled by default.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// UserSyncTaskOperational entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctaskoperational/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// Returns the created synthetic selection.
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/usersynctaskoperational/synthetic?filter={filter}&privileges={appendPrivileges}")]

                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);

                    // The synthetic entity summarises the selected entities, and it is the body
                    // type UpdateSelectionBySynthetic sends back.
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>($"/selection/{id}/usersynctaskoperational/synthetic", queryParameters, null, true);
                }

                /// Create a <see cref="Table"/> based on <see cref="UserSyncTaskOperational"/> with paging and extended filtering.
                /// A <see cref="TableDefinition"/> that specifies the table to create.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// The number of entities to skip, used for paging.
                /// The number of entities, used for paging.
                /// An SQL like clause to sort the result. <example>PropertyName1, PropertyName2 desc</example>
                /// UserSyncTaskOperational entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctaskoperational/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// attribute1, attribute2 desc
                /// Returns the created <see cref="Table"/>.
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/usersynctaskoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]

                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    // skip and take are sent as decimal integers. For example, skip 20 with take
                    // 10 asks for the 21st to 30th rows, which is the third page at ten rows per
                    // page.
                    if (skip != null) queryParameters.Add("skip", skip.ToString());
                    if (take != null) queryParameters.Add("take", take.ToString());
                    // sortColumn and orderAscending are separate from the filter. Leaving both
                    // null leaves row order to the server.
                    if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
                    // Lowercased to "true" or "false". When null, the server chooses the sort
                    // direction.
                    if (orderAscending != null) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The definition travels as the POST body, while paging and sorting travel in
                    // the query.
                    var table = _repositoryMain.RESTClient.Post<TableDefinition, Table>("/usersynctaskoperational/table", tableDefinition, queryParameters, null, true);
                    // The server's table and the original definition are both handed to
                    // InterfaceSupport.PatchTable, and its result is what the caller receives.
                    return InterfaceSupport.PatchTable(table, tableDefinition);
                }

                /// Create a <see cref="Table"/> based on <see cref="UserSyncTaskOperational"/> with paging and extended filtering.
                /// The ID of the selection.
                /// A <see cref="TableDefinition"/> that specifies the table to create.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// The number of entities to skip, used for paging.
                /// The number of entities, used for paging.
                /// An SQL like clause to sort the result. <example>PropertyName1, PropertyName2 desc</example>
                /// UserSyncTaskOperational entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctaskoperational/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// attribute1, attribute2 desc
                /// Returns the created <see cref="Table"/>.
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/usersynctaskoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]

                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (skip != null) queryParameters.Add("skip", skip.ToString());
                    if (take != null) queryParameters.Add("take", take.ToString());
                    if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // Same as CreateTable, but rows are restricted to the members of the given
                    // selection.
                    var table = _repositoryMain.RESTClient.Post<TableDefinition, Table>($"/selection/{id}/usersynctaskoperational/table", tableDefinition, queryParameters, null, true);
                    // The selection-scoped table goes through the same PatchTable step as
                    // CreateTable, with the same definition.
                    return InterfaceSupport.PatchTable(table, tableDefinition);
                }

                /// Create a new <see cref="Selection"/> based on type <see cref="UserSyncTaskOperational"/> that can be used to build queries. Under the hood a datastructure will be created server side to hold the selection. After interaction with the selection it should be released to prevent allocated resources from leaking.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// UserSyncTaskOperational entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctaskoperational/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// Returns the created <see cref="Selection"/>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/usersynctaskoperational?filter={filter}")]

                public Selection CreateSelectionByType(string filter = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);

                    // The POST has no body, so null is sent and the filter alone defines the
                    // selection. The selection holds server resources until it is released, and it
                    // is not added to Deletes.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/usersynctaskoperational", null, queryParameters, null, true);
                }

                /// Update a number of <see cref="UserSyncTaskOperational"/> within the selection identified by the id with the attributes specified in the body.
                /// The ID of the selection.
                /// A <see cref="SyntheticRootEntity"/> containing the parameters that are to be updated.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// No object is returned.
                /// UserSyncTaskOperational entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctaskoperational/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/usersynctaskoperational/synthetic?filter={filter}")]

                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);

                    // The server's response is discarded, because the method returns nothing. Only
                    // the attributes set in the synthetic body are applied to the selected
                    // entities that match the filter.
                    _repositoryMain.RESTClient.Put<SyntheticRootEntity>($"/selection/{id}/usersynctaskoperational/synthetic", item, queryParameters, null, true);
                }

                /// Delete a number of <see cref="UserSyncTaskOperational"/> from the API that also are part of the selection identified by the id sent.
                /// The ID of the selection.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// No object is returned.
                /// UserSyncTaskOperational entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctaskoperational/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/usersynctaskoperational?filter={filter}")]

                public void DeleteBySelection(Guid id, string filter = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);

                    // Removes every selected entity that matches the filter. With a null filter,
                    // the key is omitted and no extra filter is sent.
                    _repositoryMain.RESTClient.Delete($"/selection/{id}/usersynctaskoperational", queryParameters, null);
                }


                /// <summary>
                /// The constructor stores the reference as given without checking it, so a null
                /// repositoryMain fails only on the first call.
                /// </summary>
                public UserSyncTaskOperationalInterface(Repository.Main repositoryMain)
                {
                    // The field is readonly, so one interface instance stays bound to one Main
                    // instance for its whole life.
                    _repositoryMain = repositoryMain;
                }

                /// Get the <see cref="UserSyncTaskOperational"/> with the specified id.
                /// The ID of the UserSyncTaskOperational.
                /// Include the description of privileges in the returned content. Enabled by default.
                /// Returns the UserSyncTaskOperational with the given id.
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/usersynctaskoperational/{id}?privileges={appendPrivileges}")]

                public UserSyncTaskOperational Get(Guid id, bool? appendPrivileges = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The ID goes in the path, and only the optional privileges flag goes in the
                    // query.
                    return _repositoryMain.RESTClient.Get<UserSyncTaskOperational>($"/usersynctaskoperational/{id}", queryParameters, null, true);
                }

                /// Get a list of type <see cref="UserSyncTaskOperationalCondensed"/> of the entity.
                /// Include the description of privileges in the returned content. Enabled by default.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// An SQL like clause to sort the result. <example>PropertyName1, PropertyName2 desc</example>
                /// UserSyncTaskOperational entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctaskoperational/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// attribute1, attribute2 desc
                /// Returns a <see cref="CondensedCollection"/> with resources of type <see cref="UserSyncTaskOperational"/>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/usersynctaskoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]

                public List<UserSyncTaskOperationalCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    // Null arguments are omitted from the query, so they never reach the server as
                    // empty values.
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<UserSyncTaskOperationalCondensed>>("/usersynctaskoperational", queryParameters, null, true);
                }

                /// Get a list of type <see cref="UserSyncTaskOperational"/> of the entity, this could be a heavy operation depending on how many entities exist.
                /// Include the description of privileges in the returned content. Enabled by default.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// An SQL like clause to sort the result. <example>PropertyName1, PropertyName2 desc</example>
                /// UserSyncTaskOperational entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctaskoperational/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// attribute1, attribute2 desc
                /// Returns a array of <see cref="UserSyncTaskOperational"/>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/usersynctaskoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]

                public List<UserSyncTaskOperational> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);

                    // The /full path returns complete entities, which can be a heavy response.
                    return _repositoryMain.RESTClient.Get<List<UserSyncTaskOperational>>("/usersynctaskoperational/full", queryParameters, null, true);
                }

                /// Get the number of entities available for a type.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// UserSyncTaskOperational entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/usersynctaskoperational/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// Returns the number of entities as an <see cref="int"/>.
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/usersynctaskoperational/count?filter={filter}")]

                public int GetCount(string filter = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);

                    // The count is computed on the server with the same filter syntax as the list
                    // calls.
                    return _repositoryMain.RESTClient.Get<int>("/usersynctaskoperational/count", queryParameters, null, true);
                }

                /// Add a new  <see cref="UserSyncTaskOperational"/> to the API.
                /// A <see cref="UserSyncTaskOperational"/> to create.
                /// Append the item with appropriate missing privileges. Disabled by default.
                /// Boolean that states if the object is to be excluded from the automatic cleanup upon disconnect. Default is false.
                /// Returns the added UserSyncTaskOperational.
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/usersynctaskoperational?privileges={appendPrivileges}")]
                public UserSyncTaskOperational Add(UserSyncTaskOperational item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // Reassigning item swaps the caller's object for the server's response, so the
                    // returned entity carries the server-assigned ID. The cleanup lambda below
                    // depends on that ID.
                    item = _repositoryMain.RESTClient.Post<UserSyncTaskOperational>("/usersynctaskoperational", item, queryParameters, null, true);
                    // Cleanup is queued only after a successful POST, so a failed create registers
                    // nothing. The closure captures the reassigned item and deletes by the ID the
                    // server returned, when the queued deletes are run.
                    if (!excludeFromCleanUp)
                        _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    return item;

                }
                /// Add multiple new  <see cref="UserSyncTaskOperational"/> to the API.
                /// A array of <see cref="UserSyncTaskOperational"/> to create.
                /// Append the item with appropriate missing privileges. Disabled by default.
                /// Returns a array of the added <see cref="UserSyncTaskOperational"/>.
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/usersynctaskoperational/many?privileges={appendPrivileges}")]

                public List<UserSyncTaskOperational> AddMany(List<UserSyncTaskOperational> items, bool? appendPrivileges = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // No entries are added to Deletes here, so entities created in bulk are not
                    // part of the automatic cleanup on disconnect.
                    return _repositoryMain.RESTClient.Post<List<UserSyncTaskOperational>>("/usersynctaskoperational/many", items, queryParameters, null, true);
                }

                /// Validates privileges for creating a  <see cref="UserSyncTaskOperational"/>.
                /// A <see cref="UserSyncTaskOperational"/> to create.
                /// Returns a <see cref="boolean"/> if the supplied object passes validation.
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/usersynctaskoperational/previewcreateprivilege")]

                public Boolean PreviewCreatePrivilege(UserSyncTaskOperational item)
                {


                    // No query options are sent. The result reflects the server's privilege check,
                    // and nothing is created.
                    return _repositoryMain.RESTClient.Post<UserSyncTaskOperational, bool>("/usersynctaskoperational/previewcreateprivilege", item, null, null, true);
                }

                /// Update the specified <see cref="UserSyncTaskOperational"/>.
                /// ID of the <see cref="UserSyncTaskOperational"/> that is to be updated.
                /// A <see cref="UserSyncTaskOperational"/> to update.
                /// Include the description of privileges in the returned content. Enabled by default.
                /// Returns the full updated <see cref="UserSyncTaskOperational"/>.
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/usersynctaskoperational/{id}?privileges={appendPrivileges}")]

                public UserSyncTaskOperational Update(Guid id, UserSyncTaskOperational item, bool? appendPrivileges = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The id in the path selects the target entity. The method returns the
                    // server's updated copy.
                    return _repositoryMain.RESTClient.Put<UserSyncTaskOperational>($"/usersynctaskoperational/{id}", item, queryParameters, null, true);

                }

                /// Removes the <see cref="UserSyncTaskOperational"/> with the specified id.
                /// ID of the <see cref="UserSyncTaskOperational"/> that is to be updated.
                /// No object is returned.
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/usersynctaskoperational/{id}")]

                public void Delete(Guid id)
                {

                    // No query parameters are passed. Any cleanup entry queued by Add for this ID
                    // is left in Deletes.
                    _repositoryMain.RESTClient.Delete($"/usersynctaskoperational/{id}", null, null);
                }
            }

            public partial class VirtualProxyConfigInterface
            {
                /// <summary>
                /// Only selection-scoped list calls are defined in this class, and all of them go
                /// through this Main's RESTClient.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// Get a list of type <see cref="VirtualProxyConfigCondensed"/> of the entity by the selection identified by the id.
                /// The ID of the selection.
                /// Include the description of privileges in the returned content. Enabled by default.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// An SQL like clause to sort the result. <example>PropertyName1, PropertyName2 desc</example>
                /// VirtualProxyConfig entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/virtualproxyconfig/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// attribute1, attribute2 desc
                /// Returns an array of type <see cref="VirtualProxyConfig"/> of the entity.
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/virtualproxyconfig?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]

                public List<VirtualProxyConfigCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);

                    // The selection ID goes in the path. Privileges, filter and orderby are added
                    // to the query only when they are not null.
                    return _repositoryMain.RESTClient.Get<List<VirtualProxyConfigCondensed>>($"/selection/{id}/virtualproxyconfig", queryParameters, null, true);
                }

                /// Get a list of type <see cref="VirtualProxyConfig"/> of the entity by the selection identified by the id, this could be a heavy operation depending on how many entities exist.
                /// The ID of the selection.
                /// Include the description of privileges in the returned content. Enabled by default.
                /// An SQL like clause to filter the result. <example>PropertyName1 eq value1 and PropertyName2 eq 'value2'</example>
                /// An SQL like clause to sort the result. <example>PropertyName1, PropertyName2 desc</example>
                /// VirtualProxyConfig entities can be filtered by all the Logical Property names, to get a list of the Logical Property names, call GET on the /qrs/virtualproxyconfig/table endpoint.
                /// attribute1, attribute2 eq 'value2', timeStamp gt '2014-12-19T16:23:01.4114930+09:00'
                /// attribute1, attribute2 desc
                /// Returns an array of type <see cref="VirtualProxyConfig"/> of the entity.
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/virtualproxyconfig/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]

                public List<VirtualProxyConfig> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);

                    // The /full variant returns complete configurations for every matching member
                    // of the selection.
                    return _repositoryMain.RESTClient.Get<List<VirtualProxyConfig>>($"/selection/{id}/virtualproxyconfig/full", queryParameters, null, true);
                }


                /// <summary>
                /// The constructor stores the Main reference without a null check. Calls fail only
                /// when they first use it.
                /// </summary>
                public VirtualProxyConfigInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }
            }
        }
    }
}
