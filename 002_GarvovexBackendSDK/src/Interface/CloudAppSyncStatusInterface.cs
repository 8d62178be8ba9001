/*
 * Wraps the REST calls for cloud app sync status records. Each method copies its non-null optional
 * arguments into a new query-parameter dictionary, makes one GET or POST through the RESTClient of
 * _repositoryMain, and returns the deserialized result. Reads return a single record by ID, a
 * condensed or full list, or a count. The POST calls build a selection or a paged table from a
 * table definition. The class keeps no state of its own beyond _repositoryMain, so the calls need
 * no particular order.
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
            public partial class CloudAppSyncStatusInterface
            {
                /// <summary>
                /// Posts tableDefinition for the records of selection id. Paging (skip, take) and
                /// sorting (sortColumn, orderAscending) go as query parameters. Both the server's
                /// Table and the caller's definition are passed to InterfaceSupport.PatchTable, and
                /// its result is what gets returned.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/cloudappsyncstatus/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    // A fresh dictionary is built on each call, so no parameter carries over
                    // between requests. A null argument is left out of the query rather than sent
                    // empty.
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null) parameters.Add("filter", filter);
                    // int?.ToString gives plain decimal text, so skip = 20 is sent as "20".
                    if (skip != null) parameters.Add("skip", skip.ToString());
                    if (take != null) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    // bool.ToString gives "True" or "False", and ToLower turns orderAscending =
                    // true into "true".
                    if (orderAscending != null) parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/cloudappsyncstatus/table", tableDefinition, parameters), tableDefinition);
                }

                /// <summary>
                /// Posts no request body; the type argument Object only fixes the body type for the
                /// null. The optional filter is the only query key.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/cloudappsyncstatus?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Post<Object, Selection>("/selection/cloudappsyncstatus", null, parameters);
                }

                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/cloudappsyncstatus/{id}?privileges={appendPrivileges}")]
                public CloudAppSyncStatus Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    // The argument appendPrivileges is sent under the key "privileges", so true
                    // becomes privileges=true. With null, the request has no query at all.
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The Guid is concatenated into the path in its default hyphenated text form.
                    return _repositoryMain.RESTClient.Get<CloudAppSyncStatus>("/cloudappsyncstatus/" + id, parameters);
                }

                /// <summary>
                /// The key is "orderby", all lowercase, even though the argument is orderBy. The
                /// dictionary keys must match the names in the HTTPSignature template.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/cloudappsyncstatus?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CloudAppSyncStatusCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<CloudAppSyncStatusCondensed>>("/cloudappsyncstatus", parameters);
                }

                /// <summary>
                /// Takes the same query as GetAllAsCondensed, but on the "/full" path, and returns
                /// full CloudAppSyncStatus records instead of condensed ones.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/cloudappsyncstatus/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CloudAppSyncStatus> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<CloudAppSyncStatus>>("/cloudappsyncstatus/full", parameters);
                }

                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/cloudappsyncstatus/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                   // With filter null, the request goes out with an empty parameter dictionary.
                   IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<Int32>("/cloudappsyncstatus/count", parameters);
                }
            }
        }
    }
}
