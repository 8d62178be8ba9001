/*
 * Gives typed access to license user access usage records through _repositoryMain.RESTClient. It
 * covers reads of the whole collection, reads limited to a selection, table building and selection
 * creation; no method here creates, updates or deletes a record. Each call builds a query
 * dictionary from the non-null optional arguments, so null is omitted while zero, false and empty
 * strings are sent, and booleans are lowercased to "true" or "false". The instance holds only the
 * Main it was built with, whose RESTClient carries every request.
 */
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public partial class Repository
    {
        public partial class Main
        {
            /// <summary>
            /// A useraccesstype that logs the uses of licenses.
            /// </summary>
            public class LicenseUserAccessUsageInterface
            {
                /// <summary>
                /// Main whose RESTClient sends every request; it is set once by the constructor and
                /// never replaced.
                /// </summary>
                private readonly Main _repositoryMain;

                /// <summary>
                /// repositoryMain is stored as given, so a null value fails only later, when a
                /// method reaches for RESTClient.
                /// </summary>
                public LicenseUserAccessUsageInterface(Main repositoryMain)
                {
                    this._repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Condensed list of the usages in selection id, narrowed by filter and ordered by
                /// orderBy. orderBy is sent under the lowercase key orderby and appendPrivileges
                /// under privileges.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/license/useraccessusage?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<LicenseUserAccessUsageCondensed> GetAllAsCondensedBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var query = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        query.Add("filter", filter);
                    if (orderBy != null)
                        query.Add("orderby", orderBy);


                    return _repositoryMain.RESTClient.Get<List<LicenseUserAccessUsageCondensed>>(
                        $"/selection/{id}/license/useraccessusage", query);
                }

                /// <summary>
                /// Same query as GetAllAsCondensedBySelection, sent to the /full path and returning
                /// full LicenseUserAccessUsage objects.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/license/useraccessusage/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<LicenseUserAccessUsage> GetAllBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var query = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        query.Add("filter", filter);
                    if (orderBy != null)
                        query.Add("orderby", orderBy);


                    return _repositoryMain.RESTClient.Get<List<LicenseUserAccessUsage>>(
                        $"/selection/{id}/license/useraccessusage/full", query);
                }

                /// <summary>
                /// Counts the selection's usages that match filter; the int comes straight from
                /// RESTClient.Get.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/license/useraccessusage/count?filter={filter}")]
                public int GetCountBySelection(System.Guid id, string filter = null)
                {
                    var query = new Dictionary<string, string>();

                    if (filter != null)
                        query.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>(
                        $"/selection/{id}/license/useraccessusage/count", query);
                }

                /// <summary>
                /// Reads the selection as a single SyntheticRootEntity rather than a list, handling
                /// privileges and filter the same way as the list calls.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/license/useraccessusage/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    var query = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        query.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>(
                        $"/selection/{id}/license/useraccessusage/synthetic", query);
                }

                /// <summary>
                /// Posts tableDefinition as the body with paging and sorting in the query, then
                /// returns what InterfaceSupport.PatchTable makes of the server's table and the
                /// same definition. For example, take 10 and sortColumn "name" give take=10 and
                /// sortColumn=name, while a null skip sends no skip key.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/license/useraccessusage/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var query = new Dictionary<string, string>();

                    if (filter != null)
                        query.Add("filter", filter);
                    if (skip != null)
                        query.Add("skip", skip.ToString());
                    if (take != null)
                        query.Add("take", take.ToString());
                    if (sortColumn != null)
                        query.Add("sortColumn", sortColumn);
                    // Lowercasing turns bool.ToString's "True" or "False" into "true" or "false".
                    if (orderAscending != null)
                        query.Add("orderAscending", orderAscending.ToString().ToLower());

                    return
                        InterfaceSupport.PatchTable(
                            _repositoryMain.RESTClient.Post<TableDefinition, Table>("/license/useraccessusage/table", tableDefinition, query), tableDefinition);
                }

                /// <summary>
                /// Selection-limited variant of CreateTable; id is written into the path in Guid's
                /// default hyphenated form.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/license/useraccessusage/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(System.Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    var query = new Dictionary<string, string>();

                    if (filter != null)
                        query.Add("filter", filter);
                    if (skip != null)
                        query.Add("skip", skip.ToString());
                    if (take != null)
                        query.Add("take", take.ToString());
                    if (sortColumn != null)
                        query.Add("sortColumn", sortColumn);
                    if (orderAscending != null)
                        query.Add("orderAscending", orderAscending.ToString().ToLower());

                    return
                        InterfaceSupport.PatchTable(
                            _repositoryMain.RESTClient.Post<TableDefinition, Table>($"/selection/{id}/license/useraccessusage/table", tableDefinition, query), tableDefinition);
                }

                /// <summary>
                /// Creates a selection over the usages matching filter; the body is null and typed
                /// as object, so the query is the only input.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/license/useraccessusage?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    var query = new Dictionary<string, string>();

                    if (filter != null)
                        query.Add("filter", filter);

                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/license/useraccessusage", null, query);
                }

                /// <summary>
                /// Fetches one usage by id; with appendPrivileges null, the privileges key is not
                /// sent.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/license/useraccessusage/{id}?privileges={appendPrivileges}")]
                public LicenseUserAccessUsage Get(System.Guid id, bool? appendPrivileges = null)
                {
                    var query = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        query.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<LicenseUserAccessUsage>(
                        $"/license/useraccessusage/{id}", query);
                }

                /// <summary>
                /// Condensed listing of all usages; filter, orderby and privileges are each added
                /// only when the matching argument is non-null.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/license/useraccessusage?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<LicenseUserAccessUsageCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var query = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        query.Add("filter", filter);
                    if (orderBy != null)
                        query.Add("orderby", orderBy);


                    return _repositoryMain.RESTClient.Get<List<LicenseUserAccessUsageCondensed>>(
                        "/license/useraccessusage", query);
                }

                /// <summary>
                /// Returns full objects from the /full path, using the same query rules as
                /// GetAllAsCondensed.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/license/useraccessusage/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<LicenseUserAccessUsage> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    var query = new Dictionary<string, string>();

                    if (appendPrivileges != null)
                        query.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
                        query.Add("filter", filter);
                    if (orderBy != null)
                        query.Add("orderby", orderBy);


                    return _repositoryMain.RESTClient.Get<List<LicenseUserAccessUsage>>(
                        "/license/useraccessusage/full", query);
                }

                /// <summary>
                /// Counts the usages matching filter; an empty-string filter is still sent, because
                /// only null is skipped.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/license/useraccessusage/count?filter={filter}")]
                public int GetCount(string filter = null)
                {
                    var query = new Dictionary<string, string>();

                    if (filter != null)
                        query.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>(
                        "/license/useraccessusage/count", query);
                }
            }
        }
    }
}
