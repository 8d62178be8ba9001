using System;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main
        {
public partial class LicenseProfessionalAccessGroupInterface
    {
        /// <summary>
        /// Every call goes through the RESTClient of the Main passed in; this type keeps no state
        /// of its own besides that reference.
        /// </summary>
        private readonly Main _repositoryMain;

        public LicenseProfessionalAccessGroupInterface(Main repositoryMain)
        {
            _repositoryMain = repositoryMain;
        }

        /// <summary>
        /// Get all LicenseProfessionalAccessGroupCondensed items
        /// </summary>
        /// <param name="id">GUID representing the selection</param>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        /// <param name="orderBy">Property to sort by, appended with :asc or :desc. Sortable properties: [all]</param>
        [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
        [HTTPSignature ("GET", "/qrs","/selection/{id}/license/professionalaccessgroup?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public System.Collections.Generic.List<Model.LicenseProfessionalAccessGroupCondensed> GetAllAsCondensedBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            // Lowercased because bool.ToString yields "True" or "False"; an unset flag adds no key
            // at all.
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

            // Null filter and orderBy are left out of the query instead of being sent empty, so
            // the server applies its own defaults.
            if (filter != null) queryParameters.Add("filter", filter);
            if (orderBy != null) queryParameters.Add("orderby", orderBy);
            // The selection id is placed in the path, so only items in that selection come back,
            // in condensed form.
            return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Model.LicenseProfessionalAccessGroupCondensed>>("/selection/" + id + "/license/professionalaccessgroup", queryParameters);
        }

        /// <summary>
        /// Get all LicenseProfessionalAccessGroup items
        /// </summary>
        /// <param name="id">GUID representing the selection</param>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        /// <param name="orderBy">Property to sort by, appended with :asc or :desc. Sortable properties: [all]</param>
        [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
        [HTTPSignature ("GET", "/qrs","/selection/{id}/license/professionalaccessgroup/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public System.Collections.Generic.List<Model.LicenseProfessionalAccessGroup> GetAllBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

            if (filter != null) queryParameters.Add("filter", filter);
            if (orderBy != null) queryParameters.Add("orderby", orderBy);
            // The "/full" path returns complete items rather than the condensed form.
            return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Model.LicenseProfessionalAccessGroup>>("/selection/" + id + "/license/professionalaccessgroup/full", queryParameters);
        }

        /// <summary>
        /// Get count of all LicenseProfessionalAccessGroup items
        /// </summary>
        /// <param name="id">GUID representing the selection</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
        [HTTPSignature ("GET", "/qrs","/selection/{id}/license/professionalaccessgroup/count?filter={filter}")]
        public int GetCountBySelection(System.Guid id, string filter = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (filter != null) queryParameters.Add("filter", filter);
            // Count takes no privileges flag; only the filter can narrow it.
            return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/license/professionalaccessgroup/count", queryParameters);
        }

        /// <summary>
        /// Get many properties of selected LicenseProfessionalAccessGroup
        /// </summary>
        /// <param name="id">GUID representing the selection</param>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
        [HTTPSignature ("GET", "/qrs","/selection/{id}/license/professionalaccessgroup/synthetic?filter={filter}&privileges={appendPrivileges}")]
        public Model.SyntheticRootEntity GetSyntheticBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

            if (filter != null) queryParameters.Add("filter", filter);
            return _repositoryMain.RESTClient.Get<Model.SyntheticRootEntity>("/selection/" + id + "/license/professionalaccessgroup/synthetic", queryParameters);
        }

        /// <summary>
        /// Create a table from LicenseProfessionalAccessGroup, as specified by the table definition and filter.
        /// </summary>
        /// <param name="tableDefinition">Definition of table to create, along with filter, sorting and pagination</param>     
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        /// <param name="skip">Number of items to skip</param>
        /// <param name="take">Number of items to return</param>
        /// <param name="sortColumn">Name of column for sorting</param>
        /// <param name="orderAscending">If set to false, sorting will use descending order</param>
        [StandardMethod(StandardMethod.Extended_CreateTable)]
        [HTTPSignature ("POST", "/qrs","/license/professionalaccessgroup/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
        public Model.Table CreateTable(Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (filter != null) queryParameters.Add("filter", filter);
            // Skip and take go out as decimal text only when given; a null leaves paging to the
            // server and to the table definition.
            if (skip != null) queryParameters.Add("skip", skip.ToString());
            if (take != null) queryParameters.Add("take", take.ToString());
            if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
            if (orderAscending != null) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
            // The server's table is passed with the definition it came from through PatchTable
            // before it is returned, so callers get the patched result, not the raw reply.
            return Interface.InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Model.TableDefinition, Model.Table>("/license/professionalaccessgroup/table", tableDefinition, queryParameters), tableDefinition);
        }

        /// <summary>
        /// Create a table from the selected LicenseProfessionalAccessGroup, as specified by the table definition and filter.
        /// </summary>
        /// <param name="tableDefinition">Definition of table to create, along with filter, sorting and pagination</param>     
        /// <param name="id">GUID representing the selection</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        /// <param name="skip">Number of items to skip</param>
        /// <param name="take">Number of items to return</param>
        /// <param name="sortColumn">Name of column for sorting</param>
        /// <param name="orderAscending">If set to false, sorting will use descending order</param>
        [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
        [HTTPSignature ("POST", "/qrs","/selection/{id}/license/professionalaccessgroup/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
        public Model.Table CreateTableBySelection(System.Guid id, Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (filter != null) queryParameters.Add("filter", filter);
            if (skip != null) queryParameters.Add("skip", skip.ToString());
            if (take != null) queryParameters.Add("take", take.ToString());
            if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
            if (orderAscending != null) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
            // Same request as CreateTable, but the path limits the rows to the given selection.
            return Interface.InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Model.TableDefinition, Model.Table>("/selection/" + id + "/license/professionalaccessgroup/table", tableDefinition, queryParameters), tableDefinition);
        }

        /// <summary>
        /// Create a new selection from the filter
        /// </summary>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
        [HTTPSignature ("POST", "/qrs","/selection/license/professionalaccessgroup?filter={filter}")]
        public Model.Selection CreateSelectionByType(string filter = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (filter != null) queryParameters.Add("filter", filter);
            // The POST carries no body; the filter alone decides which items the new selection
            // holds.
            return _repositoryMain.RESTClient.Post<object, Model.Selection>("/selection/license/professionalaccessgroup", null, queryParameters);
        }

        /// <summary>
        /// Update props of License.ProfessionalAccess.Group by matching the filter
        /// </summary>
        /// <param name="id">GUID representing the selection</param>
        /// <param name="item">Replacement content for LicenseProfessionalAccessGroup</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
        [HTTPSignature ("PUT", "/qrs","/selection/{id}/license/professionalaccessgroup/synthetic?filter={filter}")]
        public void UpdateSelectionBySynthetic(System.Guid id, Model.SyntheticRootEntity item, string filter = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (filter != null) queryParameters.Add("filter", filter);
            // The server's reply is not returned; only the selection's items, further narrowed by
            // a filter when one is given, are changed by the synthetic content.
            _repositoryMain.RESTClient.Put<Model.SyntheticRootEntity>("/selection/" + id + "/license/professionalaccessgroup/synthetic", item, queryParameters);
        }

        /// <summary>
        /// Delete all LicenseProfessionalAccessGroup matching the filter
        /// </summary>
        /// <param name="id">GUID representing the selection</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
        [HTTPSignature ("DELETE", "/qrs","/selection/{id}/license/professionalaccessgroup?filter={filter}")]
        public void DeleteBySelection(System.Guid id, string filter = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (filter != null) queryParameters.Add("filter", filter);
            // This removes every item in the selection that passes the filter; with a null filter
            // no narrowing is sent, so the whole selection is targeted.
            _repositoryMain.RESTClient.Delete("/selection/" + id + "/license/professionalaccessgroup", queryParameters);
        }

        /// <summary>
        /// Get LicenseProfessionalAccessGroup.
        /// </summary>
        /// <param name="id">GUID LicenseProfessionalAccessGroup to get</param>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        [StandardMethod(StandardMethod.CRUD_Get)]
        [HTTPSignature ("GET", "/qrs", "/license/professionalaccessgroup/{id}?privileges={appendPrivileges}")]
        public Model.LicenseProfessionalAccessGroup Get(System.Guid id, bool? appendPrivileges = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
            // The id becomes the last path segment, so this returns a single item.
            return _repositoryMain.RESTClient.Get<Model.LicenseProfessionalAccessGroup>("/license/professionalaccessgroup/" + id, queryParameters);
        }

        /// <summary>
        /// Get all LicenseProfessionalAccessGroupCondensed items
        /// </summary>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        /// <param name="orderBy">Property to sort by, appended with :asc or :desc. Sortable properties: [all]</param>
        [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
        [HTTPSignature ("GET", "/qrs","/license/professionalaccessgroup?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public System.Collections.Generic.List<Model.LicenseProfessionalAccessGroupCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

            if (filter != null) queryParameters.Add("filter", filter);
            if (orderBy != null) queryParameters.Add("orderby", orderBy);
            return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Model.LicenseProfessionalAccessGroupCondensed>>("/license/professionalaccessgroup", queryParameters);
        }

        /// <summary>
        /// Get all LicenseProfessionalAccessGroup items
        /// </summary>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        /// <param name="orderBy">Property to sort by, appended with :asc or :desc. Sortable properties: [all]</param>
        [StandardMethod(StandardMethod.CRUD_GetAll)]
        [HTTPSignature ("GET", "/qrs","/license/professionalaccessgroup/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public System.Collections.Generic.List<Model.LicenseProfessionalAccessGroup> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

            if (filter != null) queryParameters.Add("filter", filter);
            if (orderBy != null) queryParameters.Add("orderby", orderBy);
            return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Model.LicenseProfessionalAccessGroup>>("/license/professionalaccessgroup/full", queryParameters);
        }

        /// <summary>
        /// Get count of all License.ProfessionalAccess.Group items
        /// </summary>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        [StandardMethod(StandardMethod.CRUD_GetCount)]
        [HTTPSignature ("GET", "/qrs", "/license/professionalaccessgroup/count?filter={filter}")]
        public int GetCount(string filter = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (filter != null) queryParameters.Add("filter", filter);
            return _repositoryMain.RESTClient.Get<int>("/license/professionalaccessgroup/count", queryParameters);
        }

        /// <summary>
        /// Create LicenseProfessionalAccessGroup
        /// </summary>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        /// <param name="excludeFromCleanUp">If set to true, the item is not added to the internal cleanup list.</param>
        [StandardMethod(StandardMethod.CRUD_Add)]
        [HTTPSignature ("POST", "/qrs","/license/professionalaccessgroup?privileges={appendPrivileges}")]
        public Model.LicenseProfessionalAccessGroup Add(Model.LicenseProfessionalAccessGroup item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
            // The parameter is replaced by the server's reply, so the returned item and the queued
            // delete both use the ID the server assigned.
            item = _repositoryMain.RESTClient.Post<Model.LicenseProfessionalAccessGroup>("/license/professionalaccessgroup", item, queryParameters);
            // The lambda captures item after reassignment; it runs Delete for that ID whenever the
            // Deletes list is later run. Pass excludeFromCleanUp to keep the item.
            if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));
            return item;
        }

        /// <summary>
        /// Create LicenseProfessionalAccessGroup
        /// </summary>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        [StandardMethod(StandardMethod.CRUD_AddMany)]
        [HTTPSignature ("POST", "/qrs","/license/professionalaccessgroup/many?privileges={appendPrivileges}")]
        public System.Collections.Generic.List<Model.LicenseProfessionalAccessGroup> AddMany(System.Collections.Generic.List<Model.LicenseProfessionalAccessGroup> items, bool? appendPrivileges = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
             // Unlike Add, nothing is queued in Deletes here, so items created in bulk are never
             // removed by that cleanup.
             return _repositoryMain.RESTClient.Post<System.Collections.Generic.List<Model.LicenseProfessionalAccessGroup>>("/license/professionalaccessgroup/many", items, queryParameters);
        }
    }
        }
    }
}
