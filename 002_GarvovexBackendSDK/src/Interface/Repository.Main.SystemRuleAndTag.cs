using System;
using System.Collections.Generic;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main
        {
            public partial class SystemInfoInterface
            {
                /// <summary>
                /// Get Single SystemInfo by ID
                /// 
                /// The object will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be returned. Please be noted that bypassing of privileges may or may not be supported.
                /// 
                /// </summary>
                /// <param name="id">ID</param>
                /// <param name="appendPrivileges">Include privileges in response object.</param>
                /// <returns>Garvovex.Backend.SDK.Model.SystemInfo</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.CRUD_Get)]
                [Attributes.HTTPSignature("GET", "/qrs", "/systeminfo/{id}?privileges={appendPrivileges}")]
                public Garvovex.Backend.SDK.Model.SystemInfo Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    // bool.ToString() yields "True" or "False", so ToLower turns it into "true" or
                    // "false" for the query string. The parameter is added only when a value is
                    // given, so null leaves the server default in force instead of sending an
                    // explicit false.
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The Guid forms the last path segment. Only the privileges flag is optional,
                    // so the parameter dictionary is empty unless it is given.
                    return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.SystemInfo>("/systeminfo/" + id, parameters, null, true);
                }

                /// <summary>
                /// Get All Condensed SystemInfos by NULL
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be returned. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="appendPrivileges">Include privileges in response object.</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <param name="orderBy">Order the configuration objects on a specified property. Note that there are different sets of properties available for each configuration entity type. See [API Conventions - Ordering by properties on page 13](#_bookmark17) for a complete description of sorting.</param>
                /// <returns>List of Garvovex.Backend.SDK.Model.SystemInfoCondensed</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.CRUD_GetAllCondensed)]
                [Attributes.HTTPSignature("GET", "/qrs", "/systeminfo?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Garvovex.Backend.SDK.Model.SystemInfoCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);
                    // The condensed list comes from the bare path, and the full objects come from
                    // "/full". The query keys use lower-case "orderby" while the C# parameter is
                    // named orderBy.
                    return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.SystemInfoCondensed>>("/systeminfo", parameters, null, true);
                }

                /// <summary>
                /// Get All SystemInfos by NULL
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be returned. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="appendPrivileges">Include privileges in response object.</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <param name="orderBy">Order the configuration objects on a specified property. Note that there are different sets of properties available for each configuration entity type. See [API Conventions - Ordering by properties on page 13](#_bookmark17) for a complete description of sorting.</param>
                /// <returns>List of Garvovex.Backend.SDK.Model.SystemInfo</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.CRUD_GetAll)]
                [Attributes.HTTPSignature("GET", "/qrs", "/systeminfo/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Garvovex.Backend.SDK.Model.SystemInfo> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);
                    // This is the same as the condensed call but returns full objects. Results are
                    // always limited to what the user may read.
                    return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.SystemInfo>>("/systeminfo/full", parameters, null, true);
                }

                /// <summary>
                /// Create a collection (table) of selected SystemInfos by the given ID
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be returned. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="id">ID of the selection</param>
                /// <param name="tableDefinition">Defines what columns that should be included in the table as well as specification of any exclude filter derived from a open association engine selection. Currently a single include and a single exclude expression is supported. The values element is always set to null in the response.  Note that all properties available can be aggregated as column and will also be included if the columns collection is empty or not set . Wildcards ('*') in column properties are not supported, which means that all properties will be  included in the absence of columns.</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <param name="skip">Amount of table entities that should be skipped from the start of the table. Note if negative or not given skipping won't be done.</param>
                /// <param name="take">Amount of table entities that should be picked in the result. If missing all sorted entities will be included. Note that this includes the skipped entities!</param>
                /// <param name="sortColumn">Name of the column that should be sorted the entities by. Note that the column name is case sensitive. Leave empty to sort on the first column. It is possible to sort only a single column. Note that sorting is ignored when doing grouping.</param>
                /// <param name="orderAscending">Should the sorted results be as ascending (true is default) or descending (false).</param>
                /// <returns>Garvovex.Backend.SDK.Model.Table</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_CreateTableBySelection)]
                [Attributes.HTTPSignature("POST", "/qrs", "/selection/{id}/systeminfo/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Garvovex.Backend.SDK.Model.Table CreateTableBySelection(Guid id, Garvovex.Backend.SDK.Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    // Skip and take are only sent when given. By the parameter notes, take counts
                    // from the start of the table including skipped rows. For example, skip 10
                    // with take 20 yields rows 11 to 20, ten rows, not twenty.
                    if (skip != null) parameters.Add("skip", skip.ToString());
                    if (take != null) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    // This is lower-cased the same way as the privileges flag, so "True" is sent
                    // as "true". Leaving it null lets the server use its default ascending order.
                    if (orderAscending != null) parameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The Table returned by the Post is passed through PatchTable together with
                    // the definition that was sent, and the patched result is what the caller gets
                    // back. The Guid is concatenated into the path in its default hyphenated form.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.TableDefinition, Garvovex.Backend.SDK.Model.Table>("/selection/" + id + "/systeminfo/table", tableDefinition, parameters, null, true), tableDefinition);
                }

                /// <summary>
                /// Create a *selection of selection* of type SystemInfo
                /// 
                /// The objects added to the selection will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be added to the selection. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <returns>Garvovex.Backend.SDK.Model.Selection</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_CreateSelectionByType)]
                [Attributes.HTTPSignature("POST", "/qrs", "/selection/systeminfo?filter={filter}")]
                public Garvovex.Backend.SDK.Model.Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    // The request body is null; the filter in the query string alone decides which
                    // objects go into the new selection. With no filter, every object of the type
                    // that the user may read is included.
                    return _repositoryMain.RESTClient.Post<object, Garvovex.Backend.SDK.Model.Selection>("/selection/systeminfo", null, parameters, null, true);
                }
            }

            /// <summary>
            /// This class is a thin wrapper over the rule endpoints. Every call goes through the
            /// shared RESTClient of the owning Main, and Add also records the created rule on
            /// Main's Deletes list.
            /// </summary>
            public class SystemRuleInterface
            {
                private readonly Main _repositoryMain;

                /// <summary>
                /// The owning Main supplies both the RESTClient and the Deletes list used by Add,
                /// so it must be non-null before any method here is called.
                /// </summary>
                public SystemRuleInterface(Main repositoryMain)
                {
                    this._repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Get Rules Associated with a Resource
                /// 
                /// The objects will be filtered by privileges of the user performing the operation. E.g. only rules that the user has read permission to will be returned. In this case the user is not required to have read permission for the resource or the security rules themselves. Possibility of bypassing privileges is not supported for this operation. Privileges cannot be appended in the response.
                /// 
                /// </summary>
                /// <param name="category">Only 'UserAccessRules' is allowed for this operation.</param>
                /// <param name="resourceType">Limits the search to the specified resourcetype.  Only Valid resourcetype is 'App'.</param>
                /// <param name="resourceFilter">Required scoping filter, which is used to determine which resource the rules should be associated with.  This an odata boolean type filter with relational operators 'eq' or  'ne' used on the resource filter properties. The two filters are combined and evaluated as an 'or'. See the  next section below.</param>
                /// <param name="appendPrivileges">Include privileges in response object.</param>
                /// <returns>List of Garvovex.Backend.SDK.Model.SystemRuleCondensed</returns>
                [Attributes.HTTPSignature("GET", "/qrs", "/systemrule/{category}/associatedrules?resourcetype={resourceType}&resourcefilter={resourceFilter}&privileges={appendPrivileges}")]
                public List<Garvovex.Backend.SDK.Model.SystemRuleCondensed> GetAssociatedRules(string category, string resourceType, string resourceFilter, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    // Both scoping values are always added, even when null. This differs from the
                    // optional parameters elsewhere in this file, which are left out when null.
                    // The resource filter is described as required, so a caller should supply
                    // both.
                    parameters.Add("resourcetype", resourceType);
                    parameters.Add("resourcefilter", resourceFilter);
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The category is concatenated into the path as given, with no check. The
                    // documentation allows only 'UserAccessRules' for this operation.
                    return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.SystemRuleCondensed>>("/systemrule/"+category+"/associatedrules", parameters, null, true);
                }

                /// <summary>
                /// Get All Condensed SystemRules selected by the given ID
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be returned. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="id">ID of the selection</param>
                /// <param name="appendPrivileges">Include privileges in response object.</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <param name="orderBy">Order the configuration objects on a specified property. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Ordering by properties on page 13](#_bookmark17) for a complete description of sorting.</param>
                /// <returns>List of Garvovex.Backend.SDK.Model.SystemRuleCondensed</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [Attributes.HTTPSignature("GET", "/qrs", "/selection/{id}/systemrule?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Garvovex.Backend.SDK.Model.SystemRuleCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);
                    // The selection ID goes into the path, and the filter narrows the results
                    // within that selection.
                    return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.SystemRuleCondensed>>("/selection/" + id + "/systemrule", parameters, null, true);
                }

                /// <summary>
                /// Get All SystemRules selected by the given ID
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be returned. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="id">ID of the selection</param>
                /// <param name="appendPrivileges">Include privileges in response object.</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <param name="orderBy">Order the configuration objects on a specified property. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Ordering by properties on page 13](#_bookmark17) for a complete description of sorting.</param>
                /// <returns>List of Garvovex.Backend.SDK.Model.SystemRule</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_GetAllBySelection)]
                [Attributes.HTTPSignature("GET", "/qrs", "/selection/{id}/systemrule/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Garvovex.Backend.SDK.Model.SystemRule> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);
                    // This is the full-object version of the selection listing.
                    return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.SystemRule>>("/selection/" + id + "/systemrule/full", parameters, null, true);
                }

                /// <summary>
                /// Get Count of SystemRules selected by the given ID
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be counted. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="id">ID of the selection</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <returns>int</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_GetCountBySelection)]
                [Attributes.HTTPSignature("GET", "/qrs", "/selection/{id}/systemrule/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    // The server returns a bare integer, which is deserialised straight into an
                    // int. The count covers only readable rules in the selection, after the filter
                    // is applied.
                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/systemrule/count", parameters, null, true);
                }

                /// <summary>
                /// Get a Synthetic Structure based on Objects Selected by the given ID
                /// 
                /// Returns the properties (only reference ID:s) and resources (typed ID:s) of a synthetic QMC Object â€“ based on the selection. In other words, the selection represents the filtered set of objects of which the synthetic structure is calculated. Note: Filtering will _not_ re-compute the synthetic structure but rather control what top level objects that are included. Properties and resources may then refer to objects not accessible to the current user. If a top level object is not accessible to the user this will be signaled in the top level object.  The result may be further controlled by using the privileges parameter to exclude or include privileges of top level objects. If privileges are added by use of the 'privileges' parameter user may also be included â€“ identifying the user that has the privilege.
                /// 
                /// </summary>
                /// <param name="id">ID of the selection</param>
                /// <param name="appendPrivileges">NOT YET SUPPORTED</param>
                /// <param name="filter">Filter all top level configuration objects.  Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <returns>Garvovex.Backend.SDK.Model.SyntheticRootEntity</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_GetSyntheticBySelection)]
                [Attributes.HTTPSignature("GET", "/qrs", "/selection/{id}/systemrule/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public Garvovex.Backend.SDK.Model.SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    // By the parameter notes, privileges are not yet supported for this call, but
                    // the flag is still forwarded when it is given.
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.SyntheticRootEntity>("/selection/" + id + "/systemrule/synthetic", parameters, null, true);
                }

                /// <summary>
                /// Create a collection (table) of SystemRules
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be returned. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="tableDefinition">Defines what columns that should be included in the table as well as specification of any exclude filter derived from a open association engine selection. Currently a single include and a single exclude expression is supported. The values element is always set to null in the response.  Note that all properties available can be aggregated as column and will also be included if the columns collection is empty or not set . Wildcards ('*') in column properties are not supported, which means that all properties will be  included in the absence of columns.</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <param name="skip">Amount of table entities that should be skipped from the start of the table. Note if negative or not given skipping won't be done.</param>
                /// <param name="take">Amount of table entities that should be picked in the result. If missing all sorted entities will be included. Note that this includes the skipped entities!</param>
                /// <param name="sortColumn">Name of the column that should be sorted the entities by. Note that the column name is case sensitive. Leave empty to sort on the first column. It is possible to sort only a single column. Note that sorting is ignored when doing grouping.</param>
                /// <param name="orderAscending">Should the sorted results be as ascending (true is default) or descending (false).</param>
                /// <returns>Garvovex.Backend.SDK.Model.Table</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_CreateTable)]
                [Attributes.HTTPSignature("POST", "/qrs", "/systemrule/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Garvovex.Backend.SDK.Model.Table CreateTable(Garvovex.Backend.SDK.Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    if (skip != null) parameters.Add("skip", skip.ToString());
                    if (take != null) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) parameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    // This is the same pattern as the selection-based table, but over all rules
                    // rather than a selection: the response is patched against the definition that
                    // was sent.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.TableDefinition, Garvovex.Backend.SDK.Model.Table>("/systemrule/table", tableDefinition, parameters, null, true), tableDefinition);
                }

                /// <summary>
                /// Create a collection (table) of selected SystemRules by the given ID
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be returned. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="id">ID of the selection</param>
                /// <param name="tableDefinition">Defines what columns that should be included in the table as well as specification of any exclude filter derived from a open association engine selection. Currently a single include and a single exclude expression is supported. The values element is always set to null in the response.  Note that all properties available can be aggregated as column and will also be included if the columns collection is empty or not set . Wildcards ('*') in column properties are not supported, which means that all properties will be  included in the absence of columns.</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <param name="skip">Amount of table entities that should be skipped from the start of the table. Note if negative or not given skipping won't be done.</param>
                /// <param name="take">Amount of table entities that should be picked in the result. If missing all sorted entities will be included. Note that this includes the skipped entities!</param>
                /// <param name="sortColumn">Name of the column that should be sorted the entities by. Note that the column name is case sensitive. Leave empty to sort on the first column. It is possible to sort only a single column. Note that sorting is ignored when doing grouping.</param>
                /// <param name="orderAscending">Should the sorted results be as ascending (true is default) or descending (false).</param>
                /// <returns>Garvovex.Backend.SDK.Model.Table</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_CreateTableBySelection)]
                [Attributes.HTTPSignature("POST", "/qrs", "/selection/{id}/systemrule/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Garvovex.Backend.SDK.Model.Table CreateTableBySelection(Guid id, Garvovex.Backend.SDK.Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    if (skip != null) parameters.Add("skip", skip.ToString());
                    if (take != null) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) parameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The selection ID scopes the rows; the filter, paging and sorting parameters
                    // are then applied within that selection.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.TableDefinition, Garvovex.Backend.SDK.Model.Table>("/selection/" + id + "/systemrule/table", tableDefinition, parameters, null, true), tableDefinition);
                }

                /// <summary>
                /// Create a *selection of selection* of type SystemRule
                /// 
                /// The objects added to the selection will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be added to the selection. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <returns>Garvovex.Backend.SDK.Model.Selection</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_CreateSelectionByType)]
                [Attributes.HTTPSignature("POST", "/qrs", "/selection/systemrule?filter={filter}")]
                public Garvovex.Backend.SDK.Model.Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    // The body is null, so the query-string filter alone determines the contents
                    // of the selection. A null filter selects every readable rule.
                    return _repositoryMain.RESTClient.Post<object, Garvovex.Backend.SDK.Model.Selection>("/selection/systemrule", null, parameters, null, true);
                }

                /// <summary>
                /// Update / Append Selection by a Synthetic Structure based on Objects Selected by the given ID
                /// 
                /// Updates/appends objects based on the list of references to objects in the provided synthetic structure. The selection is translated to a final set of objects to update/append - based on the updates/appendings of top level objects and properties. Top level objects are evaluated based on their porperties and privileges where privileges only are related to privileges in top level objects using the parent references. Properties are updated using the provided properties in the synthetic structure. See the 'filter' paramter to specify the scope of the top level objects.
                /// 
                /// </summary>
                /// <param name="id">ID of the selection</param>
                /// <param name="item">Synthetic object containing references to other objects.  Object types specified are ignored but needs to be valid once deserialized.  Type is SyntheticRootEntity..</param>
                /// <param name="filter">Filter all top level configuration objects.  Should not be NULL. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [Attributes.HTTPSignature("PUT", "/qrs", "/selection/{id}/systemrule/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, Garvovex.Backend.SDK.Model.SyntheticRootEntity item, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    // The filter is optional here, but the parameter notes say it should not be
                    // null, because it scopes which top-level objects the synthetic update
                    // touches.
                    _repositoryMain.RESTClient.Put<Garvovex.Backend.SDK.Model.SyntheticRootEntity>("/selection/" + id + "/systemrule/synthetic", item, parameters, null, true);
                }

                /// <summary>
                /// Delete SystemRules selected by the given ID
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be deleted. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="id">ID of the selection</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering. If not given, it will give the entire selection from the caching service.</param>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_DeleteBySelection)]
                [Attributes.HTTPSignature("DELETE", "/qrs", "/selection/{id}/systemrule?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    // Without a filter, every rule in the selection that the user may delete is
                    // removed. Unlike the getters, this Delete call takes no trailing flag.
                    _repositoryMain.RESTClient.Delete("/selection/" + id + "/systemrule", parameters, null);
                }

                /// <summary>
                /// Get Single SystemRule by ID
                /// 
                /// The object will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be returned. Please be noted that bypassing of privileges may or may not be supported.
                /// 
                /// </summary>
                /// <param name="id">ID</param>
                /// <param name="appendPrivileges">Include privileges in response object.</param>
                /// <returns>Garvovex.Backend.SDK.Model.SystemRule</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.CRUD_Get)]
                [Attributes.HTTPSignature("GET", "/qrs", "/systemrule/{id}?privileges={appendPrivileges}")]
                public Garvovex.Backend.SDK.Model.SystemRule Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The rule is returned only if the user may read it. The privileges flag is
                    // added to the query only when it is not null.
                    return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.SystemRule>("/systemrule/" + id, parameters, null, true);
                }

                /// <summary>
                /// Get All Condensed SystemRules by NULL
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be returned. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="appendPrivileges">Include privileges in response object.</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <param name="orderBy">Order the configuration objects on a specified property. Note that there are different sets of properties available for each configuration entity type. See [API Conventions - Ordering by properties on page 13](#_bookmark17) for a complete description of sorting.</param>
                /// <returns>List of Garvovex.Backend.SDK.Model.SystemRuleCondensed</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.CRUD_GetAllCondensed)]
                [Attributes.HTTPSignature("GET", "/qrs", "/systemrule?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Garvovex.Backend.SDK.Model.SystemRuleCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);
                    // The query keys match the system-info list calls. Parameters left null are
                    // omitted rather than sent empty.
                    return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.SystemRuleCondensed>>("/systemrule", parameters, null, true);
                }

                /// <summary>
                /// Get All SystemRules by NULL
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be returned. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="appendPrivileges">Include privileges in response object.</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <param name="orderBy">Order the configuration objects on a specified property. Note that there are different sets of properties available for each configuration entity type. See [API Conventions - Ordering by properties on page 13](#_bookmark17) for a complete description of sorting.</param>
                /// <returns>List of Garvovex.Backend.SDK.Model.SystemRule</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.CRUD_GetAll)]
                [Attributes.HTTPSignature("GET", "/qrs", "/systemrule/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Garvovex.Backend.SDK.Model.SystemRule> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);
                    // This returns full rule objects. The filter and ordering are applied by the
                    // server.
                    return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.SystemRule>>("/systemrule/full", parameters, null, true);
                }

                /// <summary>
                /// Get Count of SystemRules
                /// 
                /// Counting is in this case based on matching objects - filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be the basis of the count. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <returns>int</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.CRUD_GetCount)]
                [Attributes.HTTPSignature("GET", "/qrs", "/systemrule/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    // The count is limited to rules the user may read. A null filter counts all of
                    // them.
                    return _repositoryMain.RESTClient.Get<int>("/systemrule/count", parameters, null, true);
                }

                /// <summary>
                /// Add
                /// 
                /// The object will also be filtered by privileges of the user performing the operation. E.g. only a user that has the create privilege (using preview function callable by REST API) of the object to try to add will be performing the operation. Please be noted that bypassing of privileges may or may not be supported.
                /// 
                /// </summary>
                /// <param name="item">Updated object. Object types specified may or may not be ignored. Note that ID will be generated by the service.</param>
                /// <param name="appendPrivileges">Include privileges in response object.</param>
                /// <param name="excludeFromCleanUp">If true, don't append to deletes. Defaults to false.</param>
                /// <returns>Garvovex.Backend.SDK.Model.SystemRule</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.CRUD_Add)]
                [Attributes.HTTPSignature("POST", "/qrs", "/systemrule?privileges={appendPrivileges}")]
                public Garvovex.Backend.SDK.Model.SystemRule Add(Garvovex.Backend.SDK.Model.SystemRule item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // Reassigning `item` here is what makes the cleanup closure below see the
                    // service-generated ID. Moving the cleanup registration above this line would
                    // capture the caller's object and its ID instead.
                    item = _repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.SystemRule>("/systemrule", item, parameters, null, true);
                    // The deferred delete captures `item` after it has been reassigned to the
                    // server's response, so it deletes by the ID the service generated rather than
                    // the ID sent in. For example, a rule posted with an empty ID and returned
                    // with a new one is deleted by the new one. The delete is only queued when the
                    // Post returns; if the Post throws, nothing is queued and nothing is left to
                    // remove. Passing excludeFromCleanUp as true leaves the created rule on the
                    // server after the queued deletes run.
                    if(!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    return item;
                }

                /// <summary>
                /// Add Several
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has create privilege to will be added. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="items">List of Objects to Validate and Create. Object types specified may or may not be ignored. Note that ID's will be generated by the service.</param>
                /// <param name="appendPrivileges">Include privileges in response object.</param>
                /// <returns>List of Garvovex.Backend.SDK.Model.SystemRule</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.CRUD_AddMany)]
                [Attributes.HTTPSignature("POST", "/qrs", "/systemrule/many?privileges={appendPrivileges}")]
                public List<Garvovex.Backend.SDK.Model.SystemRule> AddMany(List<Garvovex.Backend.SDK.Model.SystemRule> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // Unlike Add, rules created here are never queued on Deletes, so they stay on
                    // the server when the recorded deletes are replayed. A caller who needs them
                    // removed has to delete each returned rule by its ID.
                    return _repositoryMain.RESTClient.Post<List<Garvovex.Backend.SDK.Model.SystemRule>>("/systemrule/many", items, parameters, null, true);
                }

                /// <summary>
                /// Preview Create Privileges
                /// 
                /// The object will also be filtered by privileges of the user performing the operation. E.g. only a user that has the create privilege (using preview function callable by REST API) of the object to try to create will be performing the operation. Please be noted that bypassing of privileges may or may not be supported.
                /// 
                /// </summary>
                /// <param name="item">Object to validate. Object types specified are ignored but needs to be valid once deserialized. Note that ID will be generated by the service.</param>
                /// <returns>bool</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.CRUD_PreviewCreatePrivilege)]
                [Attributes.HTTPSignature("POST", "/qrs", "/systemrule/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(Garvovex.Backend.SDK.Model.SystemRule item)
                {
                    // No query parameters are sent. The call only asks whether the user could
                    // create the rule and does not create anything, so there is nothing to queue
                    // for cleanup.
                    return _repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.SystemRule, bool>("/systemrule/previewcreateprivilege", item, null, null, true);
                }

                /// <summary>
                /// Update
                /// 
                /// The object will also be filtered by privileges of the user performing the operation. E.g. only a user that has the update privilege of the object to try to update will be performing the operation. Please be noted that bypassing of privileges may or may not be supported.
                /// 
                /// </summary>
                /// <param name="id">ID</param>
                /// <param name="item">Updated object. Object types specified may or may not be ignored.</param>
                /// <param name="appendPrivileges">Include privileges in response object.</param>
                /// <returns>Garvovex.Backend.SDK.Model.SystemRule</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.CRUD_Update)]
                [Attributes.HTTPSignature("PUT", "/qrs", "/systemrule/{id}?privileges={appendPrivileges}")]
                public Garvovex.Backend.SDK.Model.SystemRule Update(Guid id, Garvovex.Backend.SDK.Model.SystemRule item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The id in the path, not the ID inside `item`, identifies the rule the server
                    // updates.
                    return _repositoryMain.RESTClient.Put<Garvovex.Backend.SDK.Model.SystemRule>("/systemrule/" + id, item, parameters, null, true);
                }

                /// <summary>
                /// Delete
                /// 
                /// The object will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has delete privilege to will be deleted. Please be noted that bypassing of privileges may or may not be supported.
                /// 
                /// </summary>
                /// <param name="id">ID</param>
                [Attributes.StandardMethod(Attributes.StandardMethod.CRUD_Delete)]
                [Attributes.HTTPSignature("DELETE", "/qrs", "/systemrule/{id}")]
                public void Delete(Guid id)
                {
                    // A rule added through Add is queued to be removed through this method.
                    // Calling it directly for the same ID leaves that queued delete pointing at a
                    // rule that no longer exists.
                    _repositoryMain.RESTClient.Delete("/systemrule/" + id, null, null);
                }
            }

            /// <summary>
            /// This class only holds the owning Main and exposes no calls of its own.
            /// </summary>
            public class TableDefinitionInterface
            {
                private readonly Main _repositoryMain = null;

                public TableDefinitionInterface(Main repositoryMain)
                {
                    this._repositoryMain = repositoryMain;
                }
            }

            public partial class TagInterface
            {
                private readonly Main _repositoryMain = null;

                /// <summary>
                /// The owning Main's RESTClient is used by every call in this class, so it must be
                /// non-null.
                /// </summary>
                public TagInterface(Main repositoryMain)
                {
                    this._repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Get All Condensed Tags selected by the given ID
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be returned. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="id">ID of the selection</param>
                /// <param name="appendPrivileges">Include privileges in response object.</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <param name="orderBy">Order the configuration objects on a specified property. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Ordering by properties on page 13](#_bookmark17) for a complete description of sorting.</param>
                /// <returns>List of Garvovex.Backend.SDK.Model.TagCondensed</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [Attributes.HTTPSignature("GET", "/qrs", "/selection/{id}/tag?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Garvovex.Backend.SDK.Model.TagCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);
                    // Tags from the selection are returned in condensed form, limited to those the
                    // user may read.
                    return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.TagCondensed>>("/selection/" + id + "/tag", parameters, null, true);
                }

                /// <summary>
                /// Get All Tags selected by the given ID
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be returned. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="id">ID of the selection</param>
                /// <param name="appendPrivileges">Include privileges in response object.</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <param name="orderBy">Order the configuration objects on a specified property. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Ordering by properties on page 13](#_bookmark17) for a complete description of sorting.</param>
                /// <returns>List of Garvovex.Backend.SDK.Model.Tag</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_GetAllBySelection)]
                [Attributes.HTTPSignature("GET", "/qrs", "/selection/{id}/tag/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Garvovex.Backend.SDK.Model.Tag> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);
                    // This is the full-object version of the tag selection listing.
                    return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.Tag>>("/selection/" + id + "/tag/full", parameters, null, true);
                }

                /// <summary>
                /// Get Count of Tags selected by the given ID
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be counted. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="id">ID of the selection</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <returns>int</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_GetCountBySelection)]
                [Attributes.HTTPSignature("GET", "/qrs", "/selection/{id}/tag/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    // Only tags the user may read are counted, after the optional filter is
                    // applied.
                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/tag/count", parameters, null, true);
                }

                /// <summary>
                /// Get a Synthetic Structure based on Objects Selected by the given ID
                /// 
                /// Returns the properties (only reference ID:s) and resources (typed ID:s) of a synthetic QMC Object â€“ based on the selection. In other words, the selection represents the filtered set of objects of which the synthetic structure is calculated. Note: Filtering will _not_ re-compute the synthetic structure but rather control what top level objects that are included. Properties and resources may then refer to objects not accessible to the current user. If a top level object is not accessible to the user this will be signaled in the top level object.  The result may be further controlled by using the privileges parameter to exclude or include privileges of top level objects. If privileges are added by use of the 'privileges' parameter user may also be included â€“ identifying the user that has the privilege.
                /// 
                /// </summary>
                /// <param name="id">ID of the selection</param>
                /// <param name="appendPrivileges">NOT YET SUPPORTED</param>
                /// <param name="filter">Filter all top level configuration objects.  Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <returns>Garvovex.Backend.SDK.Model.SyntheticRootEntity</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_GetSyntheticBySelection)]
                [Attributes.HTTPSignature("GET", "/qrs", "/selection/{id}/tag/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public Garvovex.Backend.SDK.Model.SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    // Privileges are forwarded only when given; the parameter notes mark them as
                    // not yet supported for synthetic structures.
                    return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.SyntheticRootEntity>("/selection/" + id + "/tag/synthetic", parameters, null, true);
                }

                /// <summary>
                /// Create a collection (table) of Tags
                /// 
                /// The objects will also be filtered by privileges of the user performing the operation. E.g. only objects that the user has read privilege to will be returned. Bypassing of privileges are not possible for this operation.
                /// 
                /// </summary>
                /// <param name="tableDefinition">Defines what columns that should be included in the table as well as specification of any exclude filter derived from a open association engine selection. Currently a single include and a single exclude expression is supported. The values element is always set to null in the response.  Note that all properties available can be aggregated as column and will also be included if the columns collection is empty or not set . Wildcards ('*') in column properties are not supported, which means that all properties will be  included in the absence of columns.</param>
                /// <param name="filter">Filter all configuration objects. Note that there are different sets of properties available for each configuration entity type. See  [API Conventions - Filtering on page 11](#_bookmark15) for a description of filtering.</param>
                /// <param name="skip">Amount of table entities that should be skipped from the start of the table. Note if negative or not given skipping won't be done.</param>
                /// <param name="take">Amount of table entities that should be picked in the result. If missing all sorted entities will be included. Note that this includes the skipped entities!</param>
                /// <param name="sortColumn">Name of the column that should be sorted the entities by. Note that the column name is case sensitive. Leave empty to sort on the first column. It is possible to sort only a single column. Note that sorting is ignored when doing grouping.</param>
                /// <param name="orderAscending">Should the sorted results be as ascending (true is default) or descending (false).</param>
                /// <returns>Garvovex.Backend.SDK.Model.Table</returns>
                [Attributes.StandardMethod(Attributes.StandardMethod.Extended_CreateTable)]
                [Attributes.HTTPSignature("POST", "/qrs", "/tag/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Garvovex.Backend.SDK.Model.Table CreateTable(Garvovex.Backend.SDK.Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    if (skip != null) parameters.Add("skip", skip.ToString());
                    if (take != null) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) parameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The result is patched against the definition that was sent, the same as the
                    // rule and system-info tables.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.TableDefinition, Garvovex.Backend.SDK.Model.Table>("/tag/table", tableDefinition, parameters, null, true), tableDefinition);
                }
            }
        }
    }
}
