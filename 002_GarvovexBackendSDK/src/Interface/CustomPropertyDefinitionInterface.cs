/*
 * Wraps the repository's custom property definition endpoints under the "/qrs" prefix named by
 * each method's HTTPSignature attribute, turning typed C# calls into REST requests on the shared
 * RESTClient of _repositoryMain. Each method builds a string dictionary of optional parameters,
 * adds only the ones the caller supplied, and hands the path, body and dictionary to the client.
 * Add also pushes a delete action onto _repositoryMain.Deletes so that a later cleanup can remove
 * what it created. Selection-scoped methods take the Guid of a selection rather than the Guid of a
 * definition.
 */
namespace Garvovex.Backend.SDK.Interface
{
    using System;
    using System.Collections.Generic;
    using Garvovex.Backend.SDK.Interface.Attributes;
    using Garvovex.Backend.SDK.Model;

    public abstract partial class Repository
    {
        public partial class Main
        {

            public partial class CustomPropertyDefinitionInterface
            {
                /// <summary>
                /// Sends the synthetic entity as a PUT body to the selection's custom property
                /// definitions and discards whatever the client's Put returns, so callers get no
                /// updated entity back.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/custompropertydefinition/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    // A null argument means "leave the parameter out", so each value is added to
                    // the dictionary only after a null check; an empty filter string is not null
                    // and is still sent.
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    _repositoryMain.RESTClient.Put<SyntheticRootEntity>(string.Concat("/selection/", id, "/custompropertydefinition/synthetic"), item, urlParameters);
                }

                /// <summary>
                /// Issues a DELETE against every custom property definition in the given selection,
                /// narrowed by the optional filter.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/custompropertydefinition?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    _repositoryMain.RESTClient.Delete(string.Concat("/selection/", id, "/custompropertydefinition"), urlParameters);
                }

                /// <summary>
                /// appendPrivileges is three-state: null omits the "privileges" parameter entirely,
                /// while true or false is sent explicitly.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/custompropertydefinition/{id}?privileges={appendPrivileges}")]
                public CustomPropertyDefinition Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Get<CustomPropertyDefinition>(string.Concat("/custompropertydefinition/", id), urlParameters);
                }

                /// <summary>
                /// Targets the bare collection path, which returns the condensed model; GetAll
                /// below uses "/full" for the complete model with the same parameters.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/custompropertydefinition?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CustomPropertyDefinitionCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    // The C# parameter is orderBy but the dictionary key is the lowercase
                    // "orderby", matching the route template.
                    if (orderBy != null)
                        urlParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<CustomPropertyDefinitionCondensed>>("/custompropertydefinition", urlParameters);
                }
                

                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/custompropertydefinition/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CustomPropertyDefinition> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    if (orderBy != null)
                        urlParameters.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<CustomPropertyDefinition>>("/custompropertydefinition/full", urlParameters);
                }
                

                /// <summary>
                /// The count comes back as a plain int read straight from the response; a null
                /// filter omits the parameter.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/custompropertydefinition/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null)
                        urlParameters.Add("filter", filter);
                    return _repositoryMain.RESTClient.Get<int>("/custompropertydefinition/count", urlParameters);
                }
                

                /// <summary>
                /// Unless excludeFromCleanUp is true, each successful Add leaves one pending delete
                /// in the shared Deletes list.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/custompropertydefinition?privileges={appendPrivileges}")]
                public CustomPropertyDefinition Add(CustomPropertyDefinition item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    IDictionary<string, string> postParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        postParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // item is replaced by the server's response so that both the return value and
                    // the cleanup lambda use the stored entity, including the ID the server
                    // assigned.
                    item = _repositoryMain.RESTClient.Post<CustomPropertyDefinition>("/custompropertydefinition", item, postParameters);
                    if (!excludeFromCleanUp)
                        _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    return item;
                }

                /// <summary>
                /// Posts the whole list in one request; no cleanup deletes are registered for the
                /// created items, whatever they contain.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/custompropertydefinition/many?privileges={appendPrivileges}")]
                public List<CustomPropertyDefinition> AddMany(List<CustomPropertyDefinition> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> postParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        postParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Post<List<CustomPropertyDefinition>>("/custompropertydefinition/many", items, postParameters);
                }
                

                /// <summary>
                /// Posts the candidate definition to the preview route and returns the server's
                /// boolean answer; no parameters are sent.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/custompropertydefinition/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(CustomPropertyDefinition item)
                {
                    return _repositoryMain.RESTClient.Post<CustomPropertyDefinition, bool>("/custompropertydefinition/previewcreateprivilege", item);
                }

                /// <summary>
                /// The id in the path selects the definition to replace with item; the returned
                /// object is the server's version.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/custompropertydefinition/{id}?privileges={appendPrivileges}")]
                public CustomPropertyDefinition Update(Guid id, CustomPropertyDefinition item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges != null)
                        urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Put<CustomPropertyDefinition>(string.Concat("/custompropertydefinition/", id), item, urlParameters);
                }

                /// <summary>
                /// Removes one definition by ID; the cleanup actions queued by Add call this
                /// method.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/custompropertydefinition/{id}")]
                public void Delete(Guid id)
                {
                    _repositoryMain.RESTClient.Delete(string.Concat("/custompropertydefinition/", id));
                }

            }

        }
    }
}
