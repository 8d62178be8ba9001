using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    /// <summary>
    /// This is the main interface implementation
    /// </summary>
    public abstract partial class Repository
    {
        public partial class Main
        {
            /// <summary>
            /// Represents a serverNodeConfiguration backend interface
            /// </summary>
            public partial class ServerNodeConfigurationInterface
            {
                /// <summary>
                /// This interface only forwards calls; all transport, serialization and error
                /// handling sit in the main repository's REST client.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                public ServerNodeConfigurationInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Returns all the serverNodeConfigurations as a consolidated container.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/servernodeconfiguration/container")]
                public ServerNodeCreationContainer Get()
                {
                    // This reads the whole configuration set as one container, the same type that
                    // Add takes as its body.
                    return _repositoryMain.RESTClient.Get<ServerNodeCreationContainer>("/servernodeconfiguration/container");
                }

                /// <summary>
                /// Adds a serverNodeConfigurations as a consolidated container.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/servernodeconfiguration/container?privileges={appendPrivileges}")]
                public ServerNodeResultContainer Add(ServerNodeCreationContainer item, bool? appendPrivileges = null)
                {
                    // Only the privilege flag goes into the query; the container itself is the
                    // request body.
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The call posts a creation container but reads back a separate result
                    // container type.
                    return _repositoryMain.RESTClient.Post<ServerNodeCreationContainer, ServerNodeResultContainer>("/servernodeconfiguration/container", item, parameters);
                }

                /// <summary>
                /// Updates a serverNodeConfiguration
                /// </summary>
                /// <param name="item">The serverNodeData to update containing updated properties and property values</param>
                /// <param name="id">The id of the serverNodeConfiguration to update</param>
                /// <param name="appendPrivileges">True if the privilege table for this entity should be appended to the rest call result (can slow the call down)</param>
                /// <returns>The updated serverNodeConfiguration or null</returns>
                [HTTPSignature("PUT", "/qrs", "/servernodeconfiguration/{id}?privileges={appendPrivileges}")]
                public ServerNodeConfiguration Update(ServerNodeConfiguration item, Guid id, bool? appendPrivileges = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Put<ServerNodeConfiguration>("/servernodeconfiguration/" + id, item, parameters);
                }

                /// <summary>
                /// Preview if the current user has the right to create a serverNodeConfiguration of a certain type with certain properties
                /// </summary>
                /// <param name="item">A existing serverNodeConfiguration containing the property and type indexes for the preview</param>
                /// <returns>true if the user will have the right to create this serverNodeConfiguration</returns>
                [HTTPSignature("POST", "/qrs", "/servernodeconfiguration/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(ServerNodeConfiguration item)
                {
                    return _repositoryMain.RESTClient.Post<ServerNodeConfiguration, bool>("/servernodeconfiguration/previewcreateprivilege", item);
                }

                /// <summary>
                /// Gets the local serverNodeConfiguration /servernodeconfiguration/local
                /// </summary>
                /// <returns>The serverNodeConfiguration or null</returns>
                [HTTPSignature("GET", "/qrs", "/servernodeconfiguration/local")]
                public ServerNodeConfiguration GetLocal()
                {
                    // The "local" path takes no id; the server decides which node is meant by this
                    // call.
                    return _repositoryMain.RESTClient.Get<ServerNodeConfiguration>("/servernodeconfiguration/local");
                }

                /// <summary>
                /// Gets a list of serverNodeConfigurations with id, name and type properties by a selection
                /// </summary>
                /// <param name="id">The id of the selection the entities should be filtered by</param>
                /// <param name="appendPrivileges">if the privilege table for this entity should be appended to the rest call result (can slow the call down)</param>
                /// <param name="filter">a filter string which will be translated to a ldap query</param>
                /// <param name="orderBy">a comma-separated sequence of attribute names, optionally prefixed with a hyphen</param>
                /// <returns>A List of serverNodeConfigurations with id, name and type properties or null</returns>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/servernodeconfiguration?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ServerNodeConfigurationCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);
                    // The selection id is put into the path ahead of the entity type, for example
                    // "/selection/{id}/servernodeconfiguration", and the result is filtered to
                    // that selection.
                    return _repositoryMain.RESTClient.Get<List<ServerNodeConfigurationCondensed>>("/selection/" + id + "/servernodeconfiguration", parameters);
                }

                /// <summary>
                /// Gets a wide list of serverNodeConfigurations by a selection
                /// </summary>
                /// <param name="id">The id of the selection the entities should be filtered by</param>
                /// <param name="appendPrivileges">if the privilege table for this entity should be appended to the rest call result (can slow the call down)</param>
                /// <param name="filter">a filter string which will be translated to a ldap query</param>
                /// <param name="orderBy">a comma-separated sequence of attribute names, optionally prefixed with a hyphen</param>
                /// <returns>A list of serverNodeConfigurations or null</returns>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/servernodeconfiguration/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ServerNodeConfiguration> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);
                    // This differs from the condensed call only by the "/full" suffix and the
                    // wider result type.
                    return _repositoryMain.RESTClient.Get<List<ServerNodeConfiguration>>("/selection/" + id + "/servernodeconfiguration/full", parameters);
                }

                /// <summary>
                /// Gets the number of serverNodeConfigurations by a selection
                /// </summary>
                /// <param name="id">The id of the selection the entities should be filtered by</param>
                /// <param name="filter">a filter string which will be translated to a ldap query</param>
                /// <returns>The number of serverNodeConfigurations</returns>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/servernodeconfiguration/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    // The count takes no privilege option; only the filter is sent.
                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/servernodeconfiguration/count", parameters);
                }

                /// <summary>
                /// Gets a enumerable of serverNodeConfigurations with any properties by a selection
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/servernodeconfiguration/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    // The synthetic form has no order option, so only privileges and filter can be
                    // sent.
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/servernodeconfiguration/synthetic", parameters);
                }

                /// <summary>
                /// gets a dynamic table by a table definition
                /// </summary>
                /// <param name="tableDefinition">only properties to be returned</param>
                /// <param name="filter">a filter string which will be translated to a ldap query</param>
                /// <param name="skip">number of transported entities to be skipped</param>
                /// <param name="take">top number of transported entities based on the parameters filter, skip, sortcolumn, sortcolumn, sortaccending</param>
                /// <param name="sortColumn">a sand-colon separated list of property refereneces (entityName.propertyName|..., the first propertyname matching a property in entityName will be taken for sorting</param>
                /// <param name="orderAscending">true/not set for ascending or false for descending ordering</param>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/servernodeconfiguration/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null,
                    string sortColumn = null, bool? orderAscending = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    // Skip and take page the table: skip 20 with take 10 returns rows 21 to 30 of
                    // the sorted, filtered result.
                    if (skip.HasValue) parameters.Add("skip", skip.ToString());
                    if (take.HasValue) parameters.Add("take", take.ToString());
                    // The query key keeps camel case "sortColumn" here, unlike the lower case
                    // "orderby" used by the list calls.
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    // The flag is lowered to "true" or "false"; when it is unset the server sorts
                    // ascending, as the parameter description says.
                    if (orderAscending.HasValue) parameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    // The table returned by the server is passed through
                    // InterfaceSupport.PatchTable together with the definition that was sent,
                    // before it reaches the caller.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/servernodeconfiguration/table", tableDefinition, parameters), tableDefinition);
                }

                /// <summary>
                /// gets a dynamic table by a table definition and a selection
                /// </summary>
                /// <param name="id">guid of the selection</param>
                /// <param name="tableDefinition">only properties to be returned</param>
                /// <param name="filter">a filter string which will be translated to a ldap query</param>
                /// <param name="skip">number of transported entities to be skipped</param>
                /// <param name="take">top number of transported entities based on the parameters filter, skip, sortcolumn, sortcolumn, sortaccending</param>
                /// <param name="sortColumn">a sand-colon separated list of property refereneces (entityName.propertyName|..., the first propertyname matching a property in entityName will be taken for sorting</param>
                /// <param name="orderAscending">true/not set for ascending or false for descending ordering</param>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/servernodeconfiguration/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null,
                    string sortColumn = null, bool? orderAscending = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    if (skip.HasValue) parameters.Add("skip", skip.ToString());
                    if (take.HasValue) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    if (orderAscending.HasValue) parameters.Add("orderAscending", orderAscending.ToString().ToLower());
                    // This call uses the same options and the same PatchTable step as CreateTable,
                    // scoped to the selection in the path.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/servernodeconfiguration/table", tableDefinition, parameters), tableDefinition);
                }


                /// <summary>
                /// creates a special selection by dynamic query
                /// </summary>
                /// <param name="filter">a filter query</param>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/servernodeconfiguration?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    // No body is needed, so null is posted; the filter alone decides which
                    // configurations the new selection holds, and no clean-up delete is queued for
                    // it.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/servernodeconfiguration", null, parameters);
                }

            }

        }
    }
}
