/*
 * Wraps the REST endpoints for cloud credentials records, reached either directly or through a
 * selection id. Every method builds its query from its non-null optional arguments and makes one
 * call through the RESTClient of the Repository.Main given to the constructor. Reads return one
 * record, condensed or full lists, a count, or a synthetic view of a selection. Writes add, update
 * and delete records, create tables and selections, or apply a synthetic entity to a selection.
 * Only Add touches shared state: unless told otherwise, it appends a deferred call to Delete for
 * the new record to _repositoryMain.Deletes.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Handling;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main
        {  
            /// <summary>
            /// A complete, non-partial class that holds its own reference to the owning repository.
            /// </summary>
            public class CloudCredentialsInterface
            {
                /// <summary>
                /// The owner whose RESTClient carries every request and whose Deletes list receives
                /// the cleanup entries from Add. It is set once, in the constructor.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                public CloudCredentialsInterface (Repository.Main repositoryMain) { _repositoryMain = repositoryMain; }

                /// <summary>
                /// Returns condensed records limited to selection id, narrowed further by filter
                /// and sorted by orderBy when those are given.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/cloudcredentials?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CloudCredentialsCondensed> GetAllAsCondensedBySelection (Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // Only non-null arguments become query keys. For example, appendPrivileges =
                    // false, filter = null and orderBy = "name" produce privileges=false and
                    // orderby=name, with no filter key.
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<CloudCredentialsCondensed>>("/selection/" + id + "/cloudcredentials", parameters);
                }

                /// <summary>
                /// Takes the same query as GetAllAsCondensedBySelection, but on the "/full"
                /// sub-path, and returns full CloudCredentials records.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/cloudcredentials/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CloudCredentials> GetAllBySelection (Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<CloudCredentials>>("/selection/" + id + "/cloudcredentials/full", parameters);
                }

                /// <summary>
                /// Returns the server's count as an int. Only filter is sent, so privileges and
                /// ordering have no effect here.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/cloudcredentials/count?filter={filter}")]
                public int GetCountBySelection (Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/cloudcredentials/count", parameters);             
                }

                /// <summary>
                /// GETs the synthetic view of the selection. UpdateSelectionBySynthetic PUTs to the
                /// same path to write changes back.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/cloudcredentials/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection (Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/cloudcredentials/synthetic", parameters);
                }

                /// <summary>
                /// Pages and sorts over all records, with no selection. skip and take go as decimal
                /// text (take = 50 becomes "50"), and orderAscending goes as lowercase "true" or
                /// "false".
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/cloudcredentials/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null) parameters.Add("filter", filter);
                    if (skip != null) parameters.Add("skip", skip.ToString());
                    if (take != null) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The raw Table from the server and the caller's tableDefinition both go to
                    // InterfaceSupport.PatchTable. Callers receive its return value, not the raw
                    // response.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/cloudcredentials/table", tableDefinition, parameters), tableDefinition);
                }

                /// <summary>
                /// Differs from CreateTable only in that the path starts with /selection/{id}; the
                /// query keys are the same.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/cloudcredentials/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null) parameters.Add("filter", filter);
                    if (skip != null) parameters.Add("skip", skip.ToString());
                    if (take != null) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/cloudcredentials/table", tableDefinition, parameters), tableDefinition);
                }

                /// <summary>
                /// No body is sent; the null is typed as Object just to pick the Post overload.
                /// filter is the only query key.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/cloudcredentials?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Post<Object, Selection>("/selection/cloudcredentials", null, parameters);
                }

                /// <summary>
                /// PUTs item to the selection's synthetic path and returns nothing to the caller.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/cloudcredentials/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic (Guid id, SyntheticRootEntity item, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null) parameters.Add("filter", filter);

                    _repositoryMain.RESTClient.Put("/selection/" + id + "/cloudcredentials/synthetic", item, parameters);
                }

                /// <summary>
                /// Deletes through selection id rather than by a single record ID. filter, when
                /// given, is the only query key.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/cloudcredentials?filter={filter}")]
                public void DeleteBySelection (Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null) parameters.Add("filter", filter);

                    _repositoryMain.RESTClient.Delete("/selection/" + id + "/cloudcredentials", parameters);
                }

                /// <summary>
                /// With appendPrivileges null, no query is sent; with true, the request carries
                /// privileges=true.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/cloudcredentials/{id}?privileges={appendPrivileges}")]
                public CloudCredentials Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<CloudCredentials>("/cloudcredentials/" + id, parameters);
                }

                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/cloudcredentials?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CloudCredentialsCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<CloudCredentialsCondensed>>("/cloudcredentials", parameters);
                }

                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/cloudcredentials/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CloudCredentials> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<CloudCredentials>>("/cloudcredentials/full", parameters);
                }

                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/cloudcredentials/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                   // With filter null, the request goes out with an empty parameter dictionary.
                   IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<Int32>("/cloudcredentials/count", parameters);
                }

                /// <summary>
                /// POSTs item and returns the server's copy. Unless excludeFromCleanUp is true, it
                /// also records a deferred delete of the new record in _repositoryMain.Deletes.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/cloudcredentials?privileges={appendPrivileges}")]
                public CloudCredentials Add(CloudCredentials item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // item is reassigned to the server's response. The cleanup closure below
                    // captures this variable, so Delete receives the ID from the response, not
                    // from the object the caller passed in.
                    item = _repositoryMain.RESTClient.Post<CloudCredentials>("/cloudcredentials", item, parameters);

                    // This runs only after the POST returns, so if the POST throws, no entry is
                    // added. Passing excludeFromCleanUp = true keeps the record out of Deletes
                    // altogether.
                    if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));

                    return item;
                }

                /// <summary>
                /// Sends the whole list in one POST to "/many" and returns the server's list.
                /// Nothing is added to _repositoryMain.Deletes here, unlike in Add.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/cloudcredentials/many?privileges={appendPrivileges}")]
                public List<CloudCredentials> AddMany(List<CloudCredentials> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<List<CloudCredentials>>("/cloudcredentials/many", items, parameters);
                }

                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/cloudcredentials/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(CloudCredentials item)
                {
                    // Sends item with no query parameters and returns the server's bool answer as
                    // is.
                    return _repositoryMain.RESTClient.Post<CloudCredentials, bool> ("/cloudcredentials/previewcreateprivilege", item);
                }

                /// <summary>
                /// PUTs item to a path built from id and returns the server's copy of the updated
                /// record.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/cloudcredentials/{id}?privileges={appendPrivileges}")]
                public CloudCredentials Update(Guid id, CloudCredentials item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Put<CloudCredentials>("/cloudcredentials/" + id, item, parameters);
                }

                /// <summary>
                /// This is the call that Add's deferred entries invoke. It sends no query
                /// parameters.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/cloudcredentials/{id}")]
                public void Delete(Guid id)
                {
                    _repositoryMain.RESTClient.Delete("/cloudcredentials/" + id);
                }
            }
        }
    }
}
