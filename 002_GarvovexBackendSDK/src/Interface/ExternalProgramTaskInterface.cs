/*
 * Exposes the server's selection and table endpoints for external program tasks, and each method
 * builds an optional-parameter dictionary and a route, then delegates the HTTP call to the
 * RESTClient of the Repository.Main given to the constructor. Only supplied values enter the
 * dictionary, with booleans lower-cased to "true" or "false" and integers as their decimal text.
 * Selection-scoped methods put the selection Guid in the path, and the table methods post a
 * TableDefinition and return the response after it has passed through InterfaceSupport.PatchTable.
 * Every call is a single request, and the only state is the stored repository reference.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main
        {
            public partial class ExternalProgramTaskInterface
            {
                /// <summary>
                /// The entry point whose RESTClient every method uses; it is set once in the
                /// constructor and is readonly afterwards.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                /// Stores repositoryMain as given. A null argument is not rejected here and would
                /// surface only when a method dereferences RESTClient.
                /// </summary>
                public ExternalProgramTaskInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                #region Interface extended methods

                #region Get by selection methods

                /// <summary>
                /// Lists condensed external program tasks in selection id. The Guid is concatenated
                /// in its default hyphenated format, and orderBy is sent under the lower-case key
                /// "orderby".
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/externalprogramtask?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExternalProgramTaskCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // A null filter is omitted, but an empty string is still sent.
                    if (filter != null)
                        parameters.Add("filter", filter);

                    if (orderBy != null)
                        parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<ExternalProgramTaskCondensed>>("/selection/" + id + "/externalprogramtask", parameters, null, true);
                }

                /// <summary>
                /// Same query as the condensed variant, on the "/full" route, returning full
                /// ExternalProgramTask objects.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/externalprogramtask/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<ExternalProgramTask> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        parameters.Add("filter", filter);

                    if (orderBy != null)
                        parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<ExternalProgramTask>>("/selection/" + id + "/externalprogramtask/full", parameters, null, true);
                }

                /// <summary>
                /// Counts the tasks in the selection that match filter; no privileges or ordering
                /// are sent.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/externalprogramtask/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null)
                        parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/externalprogramtask/count", parameters, null, true);
                }

                /// <summary>
                /// Returns the selection's tasks as one SyntheticRootEntity, the same type
                /// UpdateSelectionBySynthetic accepts.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/externalprogramtask/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (appendPrivileges.HasValue)
                        parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    if (filter != null)
                        parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/externalprogramtask/synthetic", parameters, null, true);
                }

                #endregion Get by selection methods

                #region Create Table methods

                /// <summary>
                /// Posts tableDefinition with optional paging and sorting in the query. For
                /// example, skip=0 and take=50 add "0" and "50", and orderAscending=false adds
                /// "false"; any argument left null is not sent at all.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/externalprogramtask/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null)
                        parameters.Add("filter", filter);

                    if (skip.HasValue)
                        parameters.Add("skip", skip.ToString());

                    if (take.HasValue)
                        parameters.Add("take", take.ToString());

                    if (sortColumn != null)
                        parameters.Add("sortColumn", sortColumn);

                    if (orderAscending.HasValue)
                        parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The Post completes first, and its Table is passed together with the original
                    // definition to InterfaceSupport.PatchTable, whose result is returned.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/externalprogramtask/table", tableDefinition, parameters, null, true), tableDefinition);
                }

                /// <summary>
                /// Selection-scoped version of CreateTable, with id in the path and the same query
                /// keys and PatchTable step.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/externalprogramtask/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null)
                        parameters.Add("filter", filter);

                    if (skip.HasValue)
                        parameters.Add("skip", skip.ToString());

                    if (take.HasValue)
                        parameters.Add("take", take.ToString());

                    if (sortColumn != null)
                        parameters.Add("sortColumn", sortColumn);

                    if (orderAscending.HasValue)
                        parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/externalprogramtask/table", tableDefinition, parameters, null, true), tableDefinition);
                }

                #endregion

                #region Create selection methods

                /// <summary>
                /// Creates a selection of external program tasks matching filter. The body is null,
                /// so only the optional filter query carries input.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/externalprogramtask?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null)
                        parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/externalprogramtask", null, parameters, null, true);
                }

                #endregion

                #region Update selection methods

                /// <summary>
                /// Puts item to the selection's synthetic route, optionally narrowed by filter; the
                /// response is not returned.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/externalprogramtask/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();

                    if (filter != null)
                        parameters.Add("filter", filter);

                    _repositoryMain.RESTClient.Put("/selection/" + id + "/externalprogramtask/synthetic", item, parameters, null, true);
                }

                #endregion

                #endregion Interface extended methods
            }
        }
    }
}
