/*
 * Exposes the analytic connection endpoints under the /qrs prefix as typed calls. Every method
 * turns its optional arguments into a query dictionary, builds the route by joining path pieces
 * with the id, and passes both to the REST client of the owning Main instance, which is reached
 * through _repositoryMain. Methods on /selection/{id} routes take a selection id rather than a
 * connection id. Add returns the object the server created and, unless told not to, adds a
 * deletion of that object to the Deletes list held by _repositoryMain.
 */
using System.Net.Http;
using Garvovex.Backend.SDK.Communication;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.SDK.Utility;
using System;
using System.Collections.Generic;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main : IRESTInterface
        {
            public partial class AnalyticConnectionInterface
            {
                /// <summary>
                /// Posts the table definition to the selection's table route. The server's Table is
                /// then passed to InterfaceSupport.PatchTable together with the same definition
                /// object that was sent, and whatever PatchTable returns is the result.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/analyticconnection/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // Only arguments that are not null become entries, so an option left out is
                    // absent from the request rather than sent empty. Each key is added at most
                    // once, so Dictionary.Add never meets a duplicate key.
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (filter != null) query.Add("filter", filter);
                    // int?.ToString gives plain digits, so skip = 20 becomes "20".
                    if (skip != null) query.Add("skip", skip.ToString());
                    if (take != null) query.Add("take", take.ToString());
                    if (sortColumn != null) query.Add("sortColumn", sortColumn);
                    // bool?.ToString gives "True" or "False"; lowering it sends "true" or "false",
                    // so orderAscending = false becomes orderAscending=false.
                    if (orderAscending != null) query.Add("orderAscending", orderAscending.ToString().ToLower());
                    // Joining a Guid to a string uses its default "D" format, the 36-character
                    // hyphenated form, so the id goes straight into the path.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/analyticconnection/table", tableDefinition, query), tableDefinition);
                }

                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/analyticconnection?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (filter != null) query.Add("filter", filter);
                    // The body is null and the object type argument only fixes the request body
                    // type, so filter is the only input sent.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/analyticconnection", null, query);
                }

                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs","/selection/{id}/analyticconnection/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (filter != null) query.Add("filter", filter);
                    // The item is the PUT body and the filter goes in the query. No response value
                    // is read.
                    _repositoryMain.RESTClient.Put("/selection/" + id + "/analyticconnection/synthetic", item, query);
                }

                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/analyticconnection?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (filter != null) query.Add("filter", filter);
                    // Unlike Delete below, this route takes a filter, which it sends as a query
                    // argument.
                    _repositoryMain.RESTClient.Delete("/selection/" + id + "/analyticconnection", query);
                }

                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/analyticconnection/{id}?privileges={appendPrivileges}")]
                public AnalyticConnection Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    // The server key is "privileges", not the parameter name, and the value is
                    // lower-cased as for the other bool options.
                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Get<AnalyticConnection>("/analyticconnection/" + id, query);
                }

                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/analyticconnection?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AnalyticConnectionCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);
                    if (orderBy != null) query.Add("orderby", orderBy);
                    // The plain route returns condensed objects, and GetAll uses the /full route
                    // for complete ones.
                    return _repositoryMain.RESTClient.Get<List<AnalyticConnectionCondensed>>("/analyticconnection", query);
                }

                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/analyticconnection/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AnalyticConnection> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) query.Add("filter", filter);
                    if (orderBy != null) query.Add("orderby", orderBy);
                    return _repositoryMain.RESTClient.Get<List<AnalyticConnection>>("/analyticconnection/full", query);
                }

                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/analyticconnection/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (filter != null) query.Add("filter", filter);
                    // The response is deserialized straight into an int.
                    return _repositoryMain.RESTClient.Get<int>("/analyticconnection/count", query);
                }

                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/analyticconnection?privileges={appendPrivileges}")]
                public AnalyticConnection Add(AnalyticConnection item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    // item is replaced by the server's response, so the lambda below reads the ID
                    // the server assigned, not any ID on the object the caller passed.
                    item = _repositoryMain.RESTClient.Post<AnalyticConnection>("/analyticconnection", item, query);
                    // When excludeFromCleanUp is false, a call to Delete for the new object goes
                    // onto _repositoryMain.Deletes. With true, nothing is added and removing the
                    // object is left to the caller.
                    if (!excludeFromCleanUp)
                        _repositoryMain.Deletes.Add(() => Delete(item.ID));
                    return item;
                }

                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/analyticconnection/many?privileges={appendPrivileges}")]
                public List<AnalyticConnection> AddMany(List<AnalyticConnection> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    // No cleanup entries are registered here, whatever the server returns.
                    return _repositoryMain.RESTClient.Post<List<AnalyticConnection>>("/analyticconnection/many", items, query);
                }

                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/analyticconnection/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(AnalyticConnection item)
                {
                    // Sends the item with no query and returns the server's bool answer.
                    return _repositoryMain.RESTClient.Post<AnalyticConnection, bool>("/analyticconnection/previewcreateprivilege", item);
                }

                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/analyticconnection/{id}?privileges={appendPrivileges}")]
                public AnalyticConnection Update(Guid id, AnalyticConnection item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> query = new Dictionary<string, string>();
                    if (appendPrivileges != null) query.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The route takes the id argument, not any id inside item, so both are sent as
                    // given.
                    return _repositoryMain.RESTClient.Put<AnalyticConnection>("/analyticconnection/" + id, item, query);
                }

                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/analyticconnection/{id}")]
                public void Delete(Guid id)
                {
                    // Sends no query. It does not take out any Deletes entry that Add registered
                    // for this id.
                    _repositoryMain.RESTClient.Delete("/analyticconnection/" + id);
                }
            }
        }
    }
}
