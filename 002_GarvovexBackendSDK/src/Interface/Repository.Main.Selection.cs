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
            /// Represents a selection backend interface
            /// </summary>
            public class SelectionInterface
            {
                private readonly Repository.Main _repositoryMain;

                public SelectionInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Updates a selection
                /// </summary>
                /// <param name="item">The selection to update containing updated properties and property values</param>
                /// <param name="id">The id of the selection to update</param>
                /// <param name="appendPrivileges">True if the privilege table for this entity should be appended to the rest call result (can slow the call down)</param>
                /// <returns>The updated selection or null</returns>
                [HTTPSignature("PUT", "/qrs", "/selection/{id}?privileges={appendPrivileges}")]
                public Selection Update(Selection item, Guid id, bool? appendPrivileges = null)
                {
                    // Update takes the item before the id, the reverse of the schema event
                    // interface's Update, so callers must pass arguments in this order.
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The id in the path picks the selection to change; the item body carries the
                    // new property values.
                    return _repositoryMain.RESTClient.Put<Selection>("/selection/" + id, item, parameters);
                }

                /// <summary>
                /// Gets a selection by its id
                /// </summary>
                /// <returns>The selection or null</returns>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}?privileges={appendPrivileges}")]
                public Selection Get(Guid id, bool? appendPrivileges = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Get<Selection>("/selection/" + id, parameters);
                }

                /// <summary>
                /// Gets all selection condensed
                /// </summary>
                /// <param name="appendPrivileges">if the privilege table for this entity should be appended to the rest call result (can slow the call down)</param>
                /// <param name="filter">a filter string which will be translated to a ldap query</param>
                /// <param name="orderBy">a comma-separated sequence of attribute names, optionally prefixed with a hyphen</param>
                /// <returns>All selection condensed</returns>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/selection?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<SelectionCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // Each option is added only when set, so calling with no arguments sends the
                    // plain "/selection" path and lets the server use its own defaults.
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // A null filter is skipped, but an empty string is still sent as "filter=".
                    if (filter != null) parameters.Add("filter", filter);
                    // The query key is "orderby" in lower case, matching the signature attribute,
                    // while the parameter name is orderBy.
                    if (orderBy != null) parameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<SelectionCondensed>>("/selection", parameters);
                }

                /// <summary>
                /// Gets all selection
                /// </summary>
                /// <param name="appendPrivileges">if the privilege table for this entity should be appended to the rest call result (can slow the call down)</param>
                /// <param name="filter">a filter string which will be translated to a ldap query</param>
                /// <param name="orderBy">a comma-separated sequence of attribute names, optionally prefixed with a hyphen</param>
                /// <returns>All selection</returns>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/selection/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Selection> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);
                    // The "/full" path returns whole selections, where GetAllAsCondensed returns
                    // the condensed form from "/selection".
                    return _repositoryMain.RESTClient.Get<List<Selection>>("/selection/full", parameters);
                }

                /// <summary>
                /// Gets the number of selection
                /// </summary>
                /// <param name="filter">a filter string which will be translated to a ldap query</param>
                /// <returns>The number of selection</returns>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/selection/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    var parameters = new Dictionary<string, string>();
                    // Without a filter the count covers every selection the user may see.
                    if (filter != null) parameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>("/selection/count", parameters);
                }

                /// <summary>
                /// Adds a selection
                /// </summary>
                /// <param name="appendPrivileges">True if the privilege table for this entity should be appended to the rest call result (can slow the call down)</param>
                /// <param name="item">The selection to add with properties and values set</param>
                /// <param name="excludeFromCleanUp">flag is no clean-up delegate should be added after creating the entity (For test purpose only)</param>
                /// <returns>The added selection containing new values (like an potentially empty id property)</returns>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/selection?privileges={appendPrivileges}")]
                public Selection Add(Selection item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The item is replaced by the server's copy, so the id used for clean-up is
                    // the one the server assigned.
                    item = _repositoryMain.RESTClient.Post<Selection>("/selection", item, parameters);
                    // Unless excluded, a delete for the new selection is queued on the main
                    // repository; the lambda captures item, so it deletes by the id returned
                    // above.
                    if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    return item;
                }

                /// <summary>
                /// Adds a batch of selection
                /// </summary>
                /// <param name="items">The selection to add with properties and values set</param>
                /// <param name="appendPrivileges">True if the privilege table for this entity should be appended to the rest call result (can slow the call down)</param>
                /// <returns>The added selection containing new values (like an potentially empty id property)</returns>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/selection/many?privileges={appendPrivileges}")]
                public List<Selection> AddMany(List<Selection> items, bool? appendPrivileges = null)
                {
                    var parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // Unlike Add, no clean-up delete is queued for the items created by this batch
                    // call.
                    return _repositoryMain.RESTClient.Post<List<Selection>>("/selection/many", items, parameters);
                }


                /// <summary>
                /// Preview if the current user has the right to create a selection of a certain type with certain properties
                /// </summary>
                /// <param name="item">A existing selection containing the property and type indexes for the preview</param>
                /// <returns>true if the user will have the right to create this selection</returns>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/selection/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(Selection item)
                {
                    return _repositoryMain.RESTClient.Post<Selection, bool>("/selection/previewcreateprivilege", item);
                }
                
                /// <summary>
                /// Delete a selection by its id
                /// </summary>
                /// <param name="id">the id of the selection you want to delete</param>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}")]
                public void Delete(Guid id)
                {
                    // A selection deleted here keeps any clean-up entry queued by Add, so that
                    // entry will call this delete again later.
                    _repositoryMain.RESTClient.Delete("/selection/" + id);
                }
            }
        }
    }
}
