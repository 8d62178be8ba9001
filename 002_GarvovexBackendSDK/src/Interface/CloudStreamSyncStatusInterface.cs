/*
 * Wraps the REST calls for cloud stream sync status records reached through a selection id, plus a
 * table over all records. Each method puts its non-null optional arguments into a new query
 * dictionary and makes one GET or POST through the RESTClient of the Repository.Main passed to the
 * constructor. None of the methods change shared state, so they can be called in any order.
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
            public partial class CloudStreamSyncStatusInterface
            {
                /// <summary>
                /// Set once by the constructor; it is used only for its RESTClient.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                public CloudStreamSyncStatusInterface (Repository.Main repositoryMain) { _repositoryMain = repositoryMain; }

                /// <summary>
                /// Returns condensed records of selection id, filtered and sorted only when filter
                /// and orderBy are given.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/cloudstreamsyncstatus?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CloudStreamSyncStatusCondensed> GetAllAsCondensedBySelection (Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    // The key "privileges" carries lowercase "true" or "false", made by
                    // bool.ToString and then ToLower.
                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    // The argument orderBy is sent under the lowercase key "orderby", as the
                    // HTTPSignature template names it.
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<CloudStreamSyncStatusCondensed>>("/selection/" + id + "/cloudstreamsyncstatus", parameters);
                }

                /// <summary>
                /// Takes the same query as GetAllAsCondensedBySelection, but on the "/full"
                /// sub-path, and returns full CloudStreamSyncStatus records.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/cloudstreamsyncstatus/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<CloudStreamSyncStatus> GetAllBySelection (Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<CloudStreamSyncStatus>>("/selection/" + id + "/cloudstreamsyncstatus/full", parameters);
                }

                /// <summary>
                /// Returns the server's count as an int. Only filter is sent, and a null filter
                /// means an empty query.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/cloudstreamsyncstatus/count?filter={filter}")]
                public int GetCountBySelection (Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/cloudstreamsyncstatus/count", parameters);             
                }

                /// <summary>
                /// GETs the synthetic view of selection id, with privileges and filter added only
                /// when they are given.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/cloudstreamsyncstatus/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection (Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges != null) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/cloudstreamsyncstatus/synthetic", parameters);
                }

                /// <summary>
                /// Pages and sorts over all records without a selection. For example, skip = 20,
                /// take = 10 and orderAscending = false are sent as "20", "10" and "false".
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/cloudstreamsyncstatus/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null) parameters.Add("filter", filter);
                    if (skip != null) parameters.Add("skip", skip.ToString());
                    if (take != null) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The server's Table and the caller's tableDefinition both go to
                    // InterfaceSupport.PatchTable, and its result is returned instead of the raw
                    // response.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/cloudstreamsyncstatus/table", tableDefinition, parameters), tableDefinition);
                }
            }
        }
    }
}
