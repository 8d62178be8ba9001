/*
 * Typed wrappers for the virtual proxy configuration endpoints of the Main repository, plus three
 * nested interface classes that only keep a reference to their Main. Each
 * VirtualProxyConfigInterface method builds a fresh query dictionary and adds an optional argument
 * only when it is non-null or has a value. It then makes one call on the shared RESTClient of
 * _repositoryMain and returns the deserialized result. The Selection region works on a server-side
 * selection named by a Guid in the path, while the CRUD region addresses entities directly. Add is
 * the one method here that records a delete action in Main's Deletes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main : IRESTInterface
        {
            public partial class VirtualProxyConfigInterface
            {
                #region Selection

                /// <summary>
                /// Counts the configurations in a selection. The Guid is concatenated with its
                /// default ToString, the hyphenated 36-character form, giving a path such as
                /// /selection/xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx/virtualproxyconfig/count. With a
                /// null filter the query dictionary is passed empty.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/virtualproxyconfig/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/virtualproxyconfig/count", query);
                }

                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/virtualproxyconfig/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    // A bool? with a value prints as "True" or "False", so ToLower turns true into
                    // "true". A null appendPrivileges leaves the privileges key out entirely
                    // rather than sending false.
                    if (appendPrivileges.HasValue) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/virtualproxyconfig/synthetic", query);
                }

                /// <summary>
                /// Posts a table definition and asks for one page of rows. The paging arguments are
                /// independent: skip 20 with take 10 adds skip=20 and take=10, while a null take
                /// adds only skip. The Table the server returns is passed to
                /// InterfaceSupport.PatchTable together with the original definition before it is
                /// returned.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/virtualproxyconfig/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null,
            string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);
                    if (skip.HasValue) query.Add("skip", skip.ToString());
                    if (take.HasValue) query.Add("take", take.ToString());
                    if (sortColumn != null) query.Add("sortColumn", sortColumn);
                    if (orderAscending.HasValue) query.Add("orderAscending", orderAscending.ToString().ToLower());

                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/virtualproxyconfig/table", tableDefinition, query), tableDefinition);
                }

                /// <summary>
                /// Same query building as CreateTable, but the path is rooted at the selection
                /// whose id is placed in it.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/virtualproxyconfig/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null,
                    string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);
                    if (skip.HasValue) query.Add("skip", skip.ToString());
                    if (take.HasValue) query.Add("take", take.ToString());
                    if (sortColumn != null) query.Add("sortColumn", sortColumn);
                    if (orderAscending.HasValue) query.Add("orderAscending", orderAscending.ToString().ToLower());

                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/virtualproxyconfig/table", tableDefinition, query), tableDefinition);
                }

                /// <summary>
                /// Creates a selection of virtual proxy configurations, narrowed by filter when one
                /// is given. The body is null and typed as object, so the Post overload with a
                /// separate response type can return the Selection. The BySelection methods in this
                /// region take such a selection id in their path.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/virtualproxyconfig?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);

                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/virtualproxyconfig", null, query);
                }

                /// <summary>
                /// Puts the synthetic entity to the selection's synthetic endpoint, the counterpart
                /// of GetSyntheticBySelection; nothing is returned.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/virtualproxyconfig/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);

                    _repositoryMain.RESTClient.Put("/selection/" + id + "/virtualproxyconfig/synthetic", item, query);
                }

                /// <summary>
                /// Sends one DELETE for the selection path and leaves Deletes untouched.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/virtualproxyconfig?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);

                    _repositoryMain.RESTClient.Delete("/selection/" + id + "/virtualproxyconfig", query);
                }

                #endregion

                #region CRUD

                /// <summary>
                /// Reads one configuration by id. appendPrivileges is lowered to "true" or "false"
                /// as in the other methods and left out when null.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/virtualproxyconfig/{id}?privileges={appendPrivileges}")]
                public VirtualProxyConfig Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue) query.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<VirtualProxyConfig>("/virtualproxyconfig/" + id, query);
                }

                /// <summary>
                /// Lists condensed configurations from the base path. The key is sent as lower-case
                /// orderby even though the parameter is orderBy. GetAll below builds the same query
                /// against /full and returns full VirtualProxyConfig objects.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/virtualproxyconfig?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<VirtualProxyConfigCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);
                    if (orderBy != null) query.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<VirtualProxyConfigCondensed>>("/virtualproxyconfig", query);
                }
                
                [StandardMethod(StandardMethod.CRUD_GetAll)]
            [HTTPSignature("GET", "/qrs", "/virtualproxyconfig/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<VirtualProxyConfig> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);
                    if (orderBy != null) query.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<VirtualProxyConfig>>("/virtualproxyconfig/full", query);
                }
                
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/virtualproxyconfig/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (filter != null) query.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/virtualproxyconfig/count", query);
                }

                /// <summary>
                /// Posts the new configuration and replaces item with the entity the server
                /// returns, so the caller gets the stored version including its ID. Unless
                /// excludeFromCleanUp is true, a lambda that deletes by item.ID is then added to
                /// Main's Deletes. Because item is not reassigned afterwards, the lambda reads the
                /// returned object and uses the server-assigned ID, not the one on the object
                /// passed in.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/virtualproxyconfig?privileges={appendPrivileges}")]
                public VirtualProxyConfig Add(VirtualProxyConfig item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue) query.Add("privileges", appendPrivileges.ToString().ToLower());

                    item = _repositoryMain.RESTClient.Post<VirtualProxyConfig>("/virtualproxyconfig", item, query);

                    if (!excludeFromCleanUp)
                        _repositoryMain.Deletes.Add(() => Delete(item.ID));

                    return item;
                }

                /// <summary>
                /// Creates several configurations in one request and returns the server's list.
                /// Unlike Add, it registers no delete actions, so these items are not removed
                /// through Deletes.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/virtualproxyconfig/many?privileges={appendPrivileges}")]
                public List<VirtualProxyConfig> AddMany(List<VirtualProxyConfig> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue) query.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<List<VirtualProxyConfig>>("/virtualproxyconfig/many", items, query);
                }

                /// <summary>
                /// Posts the item to the preview endpoint with a null query and returns the
                /// server's bool answer.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/virtualproxyconfig/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(VirtualProxyConfig item)
                {
                    return _repositoryMain.RESTClient.Post<VirtualProxyConfig, bool>("/virtualproxyconfig/previewcreateprivilege", item, null);
                }

                /// <summary>
                /// Puts item to the path built from the id argument, not from the item, and returns
                /// the server's copy.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/virtualproxyconfig/{id}?privileges={appendPrivileges}")]
                public VirtualProxyConfig Update(Guid id, VirtualProxyConfig item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue) query.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Put<VirtualProxyConfig>("/virtualproxyconfig/" + id, item, query);
                }

                /// <summary>
                /// Called by the cleanup lambda registered in Add. It sends a DELETE with no query
                /// and does not touch Deletes.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/virtualproxyconfig/{id}")]
                public void Delete(Guid id)
                {
                    _repositoryMain.RESTClient.Delete("/virtualproxyconfig/" + id);
                }

                #endregion
            }

            /// <summary>
            /// Defines no endpoint methods; it only keeps the owning Main.
            /// </summary>
            public class WidgetInterface
            {
                private readonly Main _repositoryMain;

                public WidgetInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }
            }

            /// <summary>
            /// Like WidgetInterface, it only stores the owning Main.
            /// </summary>
            public class WebExtensionTypeInterface
            {
                private readonly Main _repositoryMain;

                public WebExtensionTypeInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }
            }

            public class WebExtensionLibraryInterface
            {
                private readonly Main _repositoryMain;

                public WebExtensionLibraryInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }
            }
        }
    }
}
