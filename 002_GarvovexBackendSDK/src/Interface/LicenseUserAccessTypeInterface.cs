/*
 * Wraps the license user access type endpoints as typed calls, each of which builds a query
 * dictionary from its optional arguments, sends one request through the shared
 * _repositoryMain.RESTClient and returns the deserialized reply. A null optional argument is left
 * out of the query. Any non-null value is sent, so zero, false and empty strings still reach the
 * server. Nullable booleans are lowercased to "true" or "false". Add is the only method here that
 * queues a follow-up step: it puts a Delete call for the new item on _repositoryMain.Deletes
 * unless the caller opts out.
 */
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public partial class Repository
    {
        public partial class Main
        {
            /// <summary>
            /// Defines the access behavior associated with a UserAccessType
            /// </summary>
            public partial class LicenseUserAccessTypeInterface
            {
                /// <summary>
                /// Posts tableDefinition as the body, with paging and sorting as query values, then
                /// passes the server's table and the same definition to InterfaceSupport.PatchTable
                /// before returning. For example, skip 0, take 50 and orderAscending true give the
                /// query skip=0, take=50, orderAscending=true, with no filter or sortColumn key.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/license/useraccesstype/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // Keys mirror the names in the HTTPSignature template, and each is added at
                    // most once, so Dictionary.Add never meets a duplicate here.
                    var query = new Dictionary<string, string>();

                    if (filter != null)
                        query.Add("filter", filter);
                    if (skip != null)
                        query.Add("skip", skip.ToString());
                    if (take != null)
                        query.Add("take", take.ToString());
                    if (sortColumn != null)
                        query.Add("sortColumn", sortColumn);
                    // bool.ToString yields "True" or "False", so it is lowercased to send "true"
                    // or "false".
                    if (orderAscending != null)
                        query.Add("orderAscending", orderAscending.ToString().ToLower());

                    return
                        InterfaceSupport.PatchTable(
                            _repositoryMain.RESTClient.Post<TableDefinition, Table>("/license/useraccesstype/table", tableDefinition, query), tableDefinition);
                }

                /// <summary>
                /// Same as CreateTable but limited to the selection identified by id, which is
                /// written into the path in Guid's default hyphenated form.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/license/useraccesstype/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(System.Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var query = new Dictionary<string, string>();

                    if (filter != null)
                        query.Add("filter", filter);
                    if (skip != null)
                        query.Add("skip", skip.ToString());
                    if (take != null)
                        query.Add("take", take.ToString());
                    if (sortColumn != null)
                        query.Add("sortColumn", sortColumn);
                    if (orderAscending != null)
                        query.Add("orderAscending", orderAscending.ToString().ToLower());

                    return
                        InterfaceSupport.PatchTable(
                            _repositoryMain.RESTClient.Post<TableDefinition, Table>($"/selection/{id}/license/useraccesstype/table", tableDefinition, query), tableDefinition);
                }

                /// <summary>
                /// Creates a selection of the license user access types matching filter; the body
                /// is null and typed as object, so the query is the only input.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/license/useraccesstype?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    var query = new Dictionary<string, string>();

                    if (filter != null)
                        query.Add("filter", filter);

                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/license/useraccesstype", null, query);
                }

                /// <summary>
                /// PUTs item as the body to the synthetic path of selection id; filter, when given,
                /// is sent as a query value and nothing is returned.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/license/useraccesstype/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(System.Guid id, SyntheticRootEntity item, string filter = null)
                {
                    var query = new Dictionary<string, string>();

                    if (filter != null)
                        query.Add("filter", filter);

                    _repositoryMain.RESTClient.Put(
                        $"/selection/{id}/license/useraccesstype/synthetic", item, query);
                }

                /// <summary>
                /// Deletes through selection id rather than by a single entity id, with filter sent
                /// only when non-null.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/license/useraccesstype?filter={filter}")]
                public void DeleteBySelection(System.Guid id, string filter = null)
                {
                    var query = new Dictionary<string, string>();

                    if (filter != null)
                        query.Add("filter", filter);

                    _repositoryMain.RESTClient.Delete(
                        $"/selection/{id}/license/useraccesstype", query);
                }

                /// <summary>
                /// Fetches one entity by id; when appendPrivileges is null, no privileges key is
                /// sent at all.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/license/useraccesstype/{id}?privileges={appendPrivileges}")]
                public LicenseUserAccessType Get(System.Guid id, bool? appendPrivileges = null)
                {
                    var query = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        query.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<LicenseUserAccessType>(
                        $"/license/useraccesstype/{id}", query);
                }

                /// <summary>
                /// Condensed listing from the base path; the orderBy argument is sent under the
                /// lowercase key orderby, and appendPrivileges under privileges.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/license/useraccesstype?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<LicenseUserAccessTypeCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var query = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        query.Add("filter", filter);
                    if (orderBy != null)
                        query.Add("orderby", orderBy);


                    return _repositoryMain.RESTClient.Get<List<LicenseUserAccessTypeCondensed>>(
                        "/license/useraccesstype", query);
                }

                /// <summary>
                /// Same query as GetAllAsCondensed but against the /full path, returning full
                /// LicenseUserAccessType objects instead of condensed ones.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/license/useraccesstype/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<LicenseUserAccessType> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var query = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        query.Add("filter", filter);
                    if (orderBy != null)
                        query.Add("orderby", orderBy);


                    return _repositoryMain.RESTClient.Get<List<LicenseUserAccessType>>(
                        "/license/useraccesstype/full", query);
                }

                /// <summary>
                /// Returns the server's count as an int; with filter null, the query is empty.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/license/useraccesstype/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    var query = new Dictionary<string, string>();

                    if (filter != null)
                        query.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>(
                        "/license/useraccesstype/count", query);
                }

                /// <summary>
                /// Posts item and returns the server's version of it, optionally queueing its
                /// deletion for later cleanup.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/license/useraccesstype?privileges={appendPrivileges}")]
                public LicenseUserAccessType Add(LicenseUserAccessType item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    var query = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        query.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The reply replaces item before the cleanup lambda is built; the lambda
                    // captures the variable, so it uses the ID from this reply.
                    item = _repositoryMain.RESTClient.Post<LicenseUserAccessType>(
                        "/license/useraccesstype", item, query);
                    // The queued lambda calls Delete(item.ID) whenever Deletes is run. With
                    // excludeFromCleanUp true nothing is queued, and the entity has to be removed
                    // some other way if needed.
                    if (!excludeFromCleanUp)
                        _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    return item;
                }

                /// <summary>
                /// Posts the whole list in one request to the /many path and returns the server's
                /// list; unlike Add, it queues nothing on _repositoryMain.Deletes.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/license/useraccesstype/many?privileges={appendPrivileges}")]
                public List<LicenseUserAccessType> AddMany(List<LicenseUserAccessType> items, bool? appendPrivileges = null)
                {
                    var query = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        query.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<List<LicenseUserAccessType>>(
                        "/license/useraccesstype/many", items, query);
                }

                /// <summary>
                /// Sends item with no query values and returns the bool the server replies with.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/license/useraccesstype/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(LicenseUserAccessType item)
                {
                    return _repositoryMain.RESTClient.Post<LicenseUserAccessType, bool>("/license/useraccesstype/previewcreateprivilege", item);
                }

                /// <summary>
                /// PUTs item to the path built from id, so the id argument, not any ID inside item,
                /// picks the target URL.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/license/useraccesstype/{id}?privileges={appendPrivileges}")]
                public LicenseUserAccessType Update(System.Guid id, LicenseUserAccessType item, bool? appendPrivileges = null)
                {
                    var query = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        query.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Put<LicenseUserAccessType>(
                        $"/license/useraccesstype/{id}", item, query);
                }

                /// <summary>
                /// Deletes by id with no query; this is the call that Add queues for cleanup.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/license/useraccesstype/{id}")]
                public void Delete(System.Guid id)
                {
                    _repositoryMain.RESTClient.Delete(
                        $"/license/useraccesstype/{id}");
                }
            }
        }
    }
}
