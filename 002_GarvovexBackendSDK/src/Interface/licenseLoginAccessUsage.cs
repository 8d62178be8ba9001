using System;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main
        {
/// <summary>
/// Every call goes through the RESTClient of the Main passed in; this type keeps no state of its
/// own besides that reference.
/// </summary>
public class LicenseLoginAccessUsageInterface
    {
        private readonly Main _repositoryMain;

        public LicenseLoginAccessUsageInterface(Main repositoryMain)
        {
            _repositoryMain = repositoryMain;
        }

        /// <summary>
        /// Get all LicenseLoginAccessUsageCondensed items
        /// </summary>
        /// <param name="id">GUID representing the selection</param>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        /// <param name="orderBy">Property to sort by, appended with :asc or :desc. Sortable properties: [all]</param>
        [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
        [HTTPSignature ("GET", "/qrs","/selection/{id}/license/loginaccessusage?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public System.Collections.Generic.List<Model.LicenseLoginAccessUsageCondensed> GetAllAsCondensedBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            // Lowercased because bool.ToString yields "True" or "False"; an unset flag adds no key
            // at all.
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

            // Null filter and orderBy are left out of the query instead of being sent empty, so
            // the server applies its own defaults.
            if (filter != null) queryParameters.Add("filter", filter);
            if (orderBy != null) queryParameters.Add("orderby", orderBy);
            // The selection id is placed in the path, so one call reads only the items held in
            // that selection.
            return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Model.LicenseLoginAccessUsageCondensed>>("/selection/" + id + "/license/loginaccessusage", queryParameters);
        }

        /// <summary>
        /// Get all LicenseLoginAccessUsage items
        /// </summary>
        /// <param name="id">GUID representing the selection</param>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        /// <param name="orderBy">Property to sort by, appended with :asc or :desc. Sortable properties: [all]</param>
        [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
        [HTTPSignature ("GET", "/qrs","/selection/{id}/license/loginaccessusage/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public System.Collections.Generic.List<Model.LicenseLoginAccessUsage> GetAllBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

            if (filter != null) queryParameters.Add("filter", filter);
            if (orderBy != null) queryParameters.Add("orderby", orderBy);
            return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Model.LicenseLoginAccessUsage>>("/selection/" + id + "/license/loginaccessusage/full", queryParameters);
        }

        /// <summary>
        /// Get count of all LicenseLoginAccessUsage items
        /// </summary>
        /// <param name="id">GUID representing the selection</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
        [HTTPSignature ("GET", "/qrs","/selection/{id}/license/loginaccessusage/count?filter={filter}")]
        public int GetCountBySelection(System.Guid id, string filter = null)
        {
            // Count takes no privileges flag; only the filter can narrow it.
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (filter != null) queryParameters.Add("filter", filter);
            return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/license/loginaccessusage/count", queryParameters);
        }

        /// <summary>
        /// Get many properties of selected LicenseLoginAccessUsage
        /// </summary>
        /// <param name="id">GUID representing the selection</param>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
        [HTTPSignature ("GET", "/qrs","/selection/{id}/license/loginaccessusage/synthetic?filter={filter}&privileges={appendPrivileges}")]
        public Model.SyntheticRootEntity GetSyntheticBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            // Each optional value adds its key once to a fresh dictionary, so no key can be added
            // twice within one call.
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

            if (filter != null) queryParameters.Add("filter", filter);
            return _repositoryMain.RESTClient.Get<Model.SyntheticRootEntity>("/selection/" + id + "/license/loginaccessusage/synthetic", queryParameters);
        }

        /// <summary>
        /// Create a table from LicenseLoginAccessUsage, as specified by the table definition and filter.
        /// </summary>
        /// <param name="tableDefinition">Definition of table to create, along with filter, sorting and pagination</param>     
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        /// <param name="skip">Number of items to skip</param>
        /// <param name="take">Number of items to return</param>
        /// <param name="sortColumn">Name of column for sorting</param>
        /// <param name="orderAscending">If set to false, sorting will use descending order</param>
        [StandardMethod(StandardMethod.Extended_CreateTable)]
        [HTTPSignature ("POST", "/qrs","/license/loginaccessusage/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
        public Model.Table CreateTable(Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (filter != null) queryParameters.Add("filter", filter);
            // Skip and take go out as decimal text only when given; a null leaves paging to the
            // server and to the table definition.
            if (skip != null) queryParameters.Add("skip", skip.ToString());
            if (take != null) queryParameters.Add("take", take.ToString());
            if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
            // Lowercased for the same reason as the privileges flag: the server sees "true" or
            // "false".
            if (orderAscending != null) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
            // The server's table is passed with the definition it came from through PatchTable
            // before it is returned, so callers get the patched result, not the raw reply.
            return Interface.InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Model.TableDefinition, Model.Table>("/license/loginaccessusage/table", tableDefinition, queryParameters), tableDefinition);
        }

        /// <summary>
        /// Create a table from the selected LicenseLoginAccessUsage, as specified by the table definition and filter.
        /// </summary>
        /// <param name="tableDefinition">Definition of table to create, along with filter, sorting and pagination</param>     
        /// <param name="id">GUID representing the selection</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        /// <param name="skip">Number of items to skip</param>
        /// <param name="take">Number of items to return</param>
        /// <param name="sortColumn">Name of column for sorting</param>
        /// <param name="orderAscending">If set to false, sorting will use descending order</param>
        [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
        [HTTPSignature ("POST", "/qrs","/selection/{id}/license/loginaccessusage/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
        public Model.Table CreateTableBySelection(System.Guid id, Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (filter != null) queryParameters.Add("filter", filter);
            if (skip != null) queryParameters.Add("skip", skip.ToString());
            if (take != null) queryParameters.Add("take", take.ToString());
            if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
            if (orderAscending != null) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());
            // Same request as CreateTable, but the path limits the rows to the given selection.
            return Interface.InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Model.TableDefinition, Model.Table>("/selection/" + id + "/license/loginaccessusage/table", tableDefinition, queryParameters), tableDefinition);
        }

        /// <summary>
        /// Create a new selection from the filter
        /// </summary>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
        [HTTPSignature ("POST", "/qrs","/selection/license/loginaccessusage?filter={filter}")]
        public Model.Selection CreateSelectionByType(string filter = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (filter != null) queryParameters.Add("filter", filter);
            // The POST carries no body; the filter alone decides which items the new selection
            // holds.
            return _repositoryMain.RESTClient.Post<object, Model.Selection>("/selection/license/loginaccessusage", null, queryParameters);
        }

        /// <summary>
        /// Get LicenseLoginAccessUsage.
        /// </summary>
        /// <param name="id">GUID LicenseLoginAccessUsage to get</param>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        [StandardMethod(StandardMethod.CRUD_Get)]
        [HTTPSignature ("GET", "/qrs", "/license/loginaccessusage/{id}?privileges={appendPrivileges}")]
        public Model.LicenseLoginAccessUsage Get(System.Guid id, bool? appendPrivileges = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
            // The id becomes the last path segment, so this returns a single item.
            return _repositoryMain.RESTClient.Get<Model.LicenseLoginAccessUsage>("/license/loginaccessusage/" + id, queryParameters);
        }

        /// <summary>
        /// Get all LicenseLoginAccessUsageCondensed items
        /// </summary>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        /// <param name="orderBy">Property to sort by, appended with :asc or :desc. Sortable properties: [all]</param>
        [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
        [HTTPSignature ("GET", "/qrs","/license/loginaccessusage?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public System.Collections.Generic.List<Model.LicenseLoginAccessUsageCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

            if (filter != null) queryParameters.Add("filter", filter);
            if (orderBy != null) queryParameters.Add("orderby", orderBy);
            // The base path returns the condensed form; the "/full" path in GetAll returns
            // complete items.
            return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Model.LicenseLoginAccessUsageCondensed>>("/license/loginaccessusage", queryParameters);
        }

        /// <summary>
        /// Get all LicenseLoginAccessUsage items
        /// </summary>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        /// <param name="orderBy">Property to sort by, appended with :asc or :desc. Sortable properties: [all]</param>
        [StandardMethod(StandardMethod.CRUD_GetAll)]
        [HTTPSignature ("GET", "/qrs","/license/loginaccessusage/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
        public System.Collections.Generic.List<Model.LicenseLoginAccessUsage> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());

            if (filter != null) queryParameters.Add("filter", filter);
            if (orderBy != null) queryParameters.Add("orderby", orderBy);
            return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Model.LicenseLoginAccessUsage>>("/license/loginaccessusage/full", queryParameters);
        }

        /// <summary>
        /// Get count of all LicenseLoginAccessUsage items
        /// </summary>
        /// <param name="filter">Filter the items to return. Filterable properties: [all]</param>
        [StandardMethod(StandardMethod.CRUD_GetCount)]
        [HTTPSignature ("GET", "/qrs", "/license/loginaccessusage/count?filter={filter}")]
        public int GetCount(string filter = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            if (filter != null) queryParameters.Add("filter", filter);
            // Returns the server's count as int; with no filter it counts every item.
            return _repositoryMain.RESTClient.Get<int>("/license/loginaccessusage/count", queryParameters);
        }
    }
        }
    }
}
