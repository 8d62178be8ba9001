using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Core;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main : IRESTInterface
        {
            /// <summary>
            /// Interface for the OdagLink entity
            /// </summary>
            public partial class OdagLinkInterface
            {
                /// <summary>
                /// Returns a list of all OdagLinks
                /// </summary>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <param name="orderBy">An order by definition using the syntax &lt;propertyName&gt; &lt;ascending | descending&gt;
                /// </param>
                /// <returns>List[OdagLink]</returns>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/odaglink/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<OdagLink> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // Each query parameter is added only when the caller supplied it, so an
                    // omitted argument leaves the key out of the query entirely and the server's
                    // own default applies, rather than an empty value being sent.
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    // bool.ToString() yields "True" or "False", so it is lowercased to send "true"
                    // or "false". A nullable with no value never reaches this call because
                    // HasValue is checked first.
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    // The query key is the lowercase "orderby", not the parameter name orderBy,
                    // which matches the HTTPSignature template. Each key is added at most once,
                    // because Dictionary.Add throws on a duplicate key.
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    // The list comes from the "full" endpoint, so each element is a complete
                    // OdagLink rather than the condensed form.
                    List<OdagLink> result = _repositoryMain.RESTClient.Get<List<OdagLink>>("/odaglink/full",parameters);

                    return result;
                }

                /// <summary>
                /// Returns the count of the of the OdagLinks
                /// </summary>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <returns>Integer</returns>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/odaglink/count?filter={filter}")]
                public Int32 GetCount(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    // The count is the number of OdagLinks matching the filter, or all of them
                    // when filter is null. Only the filter is sent, because privileges and
                    // ordering have no bearing on a count.
                    return _repositoryMain.RESTClient.Get<Int32>("/odaglink/count", parameters);
                }

                /// <summary>
                /// Adds a new OdagLink
                /// </summary>
                /// <param name="item">OdagLink structure to validate/add</param>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <param name="excludeFromCleanUp">Excludes this added object(s) from cleanup action</param>
                /// <returns>OdagLink</returns>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/odaglink?privileges={appendPrivileges}")]
                public OdagLink Add(OdagLink item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // item is replaced by the server's response before the cleanup entry is
                    // queued. The queued delete therefore uses the ID the server assigned, not
                    // whatever ID the caller's object held. If the Post throws, the method exits
                    // here and nothing is queued.
                    item = _repositoryMain.RESTClient.Post<OdagLink>("/odaglink", item, parameters);

                    // Unless the caller opts out, a delete of the new record is queued on the
                    // shared Deletes collection, so a later cleanup pass removes what this call
                    // created.
                    if (!excludeFromCleanUp)
                        _repositoryMain.Deletes.Add(() => Delete(item.ID));

                    return item;
                }

                /// <summary>
                /// Adds a list of new OdagLinks
                /// </summary>
                /// <param name="items">List of OdagLink structures to validate/add</param>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <returns>List[OdagLink]</returns>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/odaglink/many?privileges={appendPrivileges}")]
                public List<OdagLink> AddMany(List<OdagLink> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // Records created here are returned as the server sent them. Unlike Add,
                    // nothing is queued on Deletes, so they are not part of the cleanup pass.
                    return _repositoryMain.RESTClient.Post<List<OdagLink>>("/odaglink/many", items, parameters);
                }

                /// <summary>
                /// Returns whether the user has the required privilege to create the OdagLink
                /// </summary>
                /// <param name="item">OdagLink structure to validate</param>
                /// <returns>Boolean</returns>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/odaglink/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(OdagLink item)
                {
                    // The item is posted only to check the privilege and the result is a bool;
                    // this call sends no privileges query parameter.
                    return _repositoryMain.RESTClient.Post<OdagLink,bool>("/odaglink/previewcreateprivilege", item);
                }

                /// <summary>
                /// Updates an OdagLink
                /// </summary>
                /// <param name="id">Identifier of the OdagLink for which to return the Odag link</param>
                /// <param name="item">OdagLink structure to validate/update</param>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <returns>OdagLink</returns>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/odaglink/{id}?privileges={appendPrivileges}")]
                public OdagLink Update(Guid id, OdagLink item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The Guid is concatenated with its default ToString format, the hyphenated
                    // 32-digit form, to build the path segment. The id in the path selects the
                    // record; the body carries the new values.
                    return _repositoryMain.RESTClient.Put<OdagLink>("/odaglink/" + id, item, parameters);
                }

                /// <summary>
                /// Deletes an OdagLink
                /// </summary>
                /// <param name="id">Identifier of the OdagLink for which to return the Odag link</param>
                /// <returns>none</returns>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/odaglink/{id}")]
                public void Delete(Guid id)
                {
                    // The server deletes the record directly by path. This call does not remove
                    // any matching entry from the Deletes queue, so a queued cleanup for the same
                    // ID would still run later.
                    _repositoryMain.RESTClient.Delete("/odaglink/" + id);
                }
            }

            /// <summary>
            /// Interface for the OdagLinkUsage entity
            /// </summary>
            public partial class OdagLinkUsageInterface
            {
                /// <summary>
                /// The owning Main gives access to the shared RESTClient and the Deletes cleanup
                /// queue.
                /// </summary>
                private readonly Main _repositoryMain;

                public OdagLinkUsageInterface(Main repositoryMain)
                {
                    // The reference is stored as given; every request from this interface goes
                    // through this Main's client.
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Returns a list of all OdagLinkUsages for the given Selection in condensed form
                /// </summary>
                /// <param name="id">Identifier of the Selection to get the list from</param>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <param name="orderBy">An order by definition using the syntax &lt;propertyName&gt; &lt;ascending | descending&gt;
                /// </param>
                /// <returns>List[OdagLinkUsageCondensed]</returns>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/odaglinkusage?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<OdagLinkUsageCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    // Without "/full" this path returns condensed records, limited to members of
                    // the given Selection.
                    List<OdagLinkUsageCondensed> result = _repositoryMain.RESTClient.Get<List<OdagLinkUsageCondensed>>("/selection/" + id + "/odaglinkusage",parameters);

                    return result;
                }

                /// <summary>
                /// Gets all entities for the given Selection
                /// </summary>
                /// <param name="id">Identifier of the Selection to get the list from</param>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <param name="orderBy">An order by definition using the syntax &lt;propertyName&gt; &lt;ascending | descending&gt;
                /// </param>
                /// <returns>List[OdagLinkUsage]</returns>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/odaglinkusage/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<OdagLinkUsage> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    // The "/full" suffix returns complete OdagLinkUsage records for the Selection,
                    // with the same optional filter, ordering and privileges as the condensed
                    // variant.
                    List<OdagLinkUsage> result = _repositoryMain.RESTClient.Get<List<OdagLinkUsage>>("/selection/" + id + "/odaglinkusage/full",parameters);

                    return result;
                }

                /// <summary>
                /// Gets the count of all entities for the given Selection
                /// </summary>
                /// <param name="id">Identifier of the Selection to get the list from</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <returns>Integer</returns>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/odaglinkusage/count?filter={filter}")]
                public Int32 GetCountBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    // The count is limited to the Selection's members, further narrowed by the
                    // filter when one is given.
                    return _repositoryMain.RESTClient.Get<Int32>("/selection/" + id + "/odaglinkusage/count", parameters);
                }

                /// <summary>
                /// Gets all synthetic entities for the given Selection
                /// </summary>
                /// <param name="id">Identifier of the Selection to get the list from</param>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <returns>SyntheticRootEntity</returns>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/odaglinkusage/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);

                    // The synthetic view is returned as a single SyntheticRootEntity for the whole
                    // Selection, not as a list.
                    SyntheticRootEntity result = _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/odaglinkusage/synthetic",parameters);

                    return result;
                }

                /// <summary>
                /// Creates a paginated table representation with the raw data of all OdagLinkUsages
                /// </summary>
                /// <param name="tableDefinition">Structure to define the requested table</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <param name="skip">Number of rows that will not be included in the table</param>
                /// <param name="take">Maximum number of rows the table contains. If less are returned it means that not so many rows were left to be included</param>
                /// <param name="sortColumn">Name of the column to sort by</param>
                /// <param name="orderAscending">True if sorting should be ascending, otherwise it is descending (false)</param>
                /// <returns>Table</returns>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/odaglinkusage/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    // skip and take are sent as plain integer strings only when given. For
                    // example, skip 40 and take 20 request rows 41 to 60 of the sorted result, and
                    // fewer rows come back if fewer remain.
                    if (skip.HasValue) parameters.Add("skip", skip.ToString());
                    if (take.HasValue) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    // This is lowercased for the same reason as privileges, so the server receives
                    // "true" or "false".
                    if (orderAscending.HasValue) parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The server's table and the definition that requested it are both passed to
                    // InterfaceSupport.PatchTable, and its result is what the caller receives.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/odaglinkusage/table", tableDefinition, parameters),tableDefinition);
                }

                /// <summary>
                /// Creates a paginated table representation with the raw data of all OdagLinkUsages for the given Selection
                /// </summary>
                /// <param name="id">Identifier of the Selection to be used for filtering entities</param>
                /// <param name="tableDefinition">Structure to define the requested table</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <param name="skip">Number of rows that will not be included in the table</param>
                /// <param name="take">Maximum number of rows the table contains. If less are returned it means that not so many rows were left to be included</param>
                /// <param name="sortColumn">Name of the column to sort by</param>
                /// <param name="orderAscending">True if sorting should be ascending, otherwise it is descending (false)</param>
                /// <returns>Table</returns>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/odaglinkusage/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    if (skip.HasValue) parameters.Add("skip", skip.ToString());
                    if (take.HasValue) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    if (orderAscending.HasValue) parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // This works like CreateTable, but the rows are limited to members of the
                    // given Selection before the filter, paging and sorting apply.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/odaglinkusage/table", tableDefinition, parameters),tableDefinition);
                }

                /// <summary>
                /// Creates a new selection instance of the OdagLink entities
                /// </summary>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <returns>Selection</returns>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/odaglinkusage?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    // Only a query string is sent, with a null body, hence the object type
                    // argument. The new Selection covers all OdagLinkUsages matching the filter,
                    // or all of them when filter is null.
                    return _repositoryMain.RESTClient.Post<object, Selection>("/selection/odaglinkusage", null, parameters);
                }

                /// <summary>
                /// Updates a selection of OdagLinkUsages by a given SyntheticRootEntity
                /// </summary>
                /// <param name="id">Identifier of the Selection to get the list from</param>
                /// <param name="item">SyntheticRootEntity structure for which to update selected entities with</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <returns>None</returns>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/odaglinkusage/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    // The synthetic values are applied to every record in the Selection that also
                    // matches the filter. Nothing is returned.
                    _repositoryMain.RESTClient.Put("/selection/" + id + "/odaglinkusage/synthetic", item, parameters);
                }

                /// <summary>
                /// Deletes all selected OdagLinkUsages
                /// </summary>
                /// <param name="id">Identifier of the Selection to get the list from</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <returns>none</returns>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/odaglinkusage?filter={filter}")]
                public void DeleteBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    // Every selected OdagLinkUsage matching the filter is deleted in one request,
                    // and with no filter the whole Selection is deleted. Entries already queued on
                    // Deletes for these records are not removed.
                    _repositoryMain.RESTClient.Delete("/selection/" + id + "/odaglinkusage", parameters);
                }

                /// <summary>
                /// Returns a OdagLinkUsage
                /// </summary>
                /// <param name="id">Identifier of the OdagLinkUsage for which to return the Odag link</param>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <returns>OdagLinkUsage</returns>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/odaglinkusage/{id}?privileges={appendPrivileges}")]
                public OdagLinkUsage Get(Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // A single record is fetched by its Guid, in the same default path format used
                    // by Update and Delete.
                    OdagLinkUsage result = _repositoryMain.RESTClient.Get<OdagLinkUsage>("/odaglinkusage/" + id, parameters);

                    return result;
                }

                /// <summary>
                /// Returns a list of all OdagLinkUsages in condensed form
                /// </summary>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <param name="orderBy">An order by definition using the syntax &lt;propertyName&gt; &lt;ascending | descending&gt;
                /// </param>
                /// <returns>List[OdagLinkUsageCondensed]</returns>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/odaglinkusage?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<OdagLinkUsageCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    // The bare "/odaglinkusage" path returns the condensed form; GetAll uses
                    // "/full" for complete records.
                    List<OdagLinkUsageCondensed> result = _repositoryMain.RESTClient.Get<List<OdagLinkUsageCondensed>>("/odaglinkusage",parameters);

                    return result;
                }

                /// <summary>
                /// Returns a list of all OdagLinkUsages
                /// </summary>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <param name="orderBy">An order by definition using the syntax &lt;propertyName&gt; &lt;ascending | descending&gt;
                /// </param>
                /// <returns>List[OdagLinkUsage]</returns>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/odaglinkusage/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<OdagLinkUsage> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    List<OdagLinkUsage> result = _repositoryMain.RESTClient.Get<List<OdagLinkUsage>>("/odaglinkusage/full",parameters);

                    return result;
                }

                /// <summary>
                /// Returns the count of the of the OdagLinkUsages
                /// </summary>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <returns>Integer</returns>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/odaglinkusage/count?filter={filter}")]
                public Int32 GetCount(string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<Int32>("/odaglinkusage/count", parameters);
                }

                /// <summary>
                /// Adds a new OdagLinkUsage
                /// </summary>
                /// <param name="item">OdagLinkUsage structure to validate/add</param>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <param name="excludeFromCleanUp">Excludes this added object(s) from cleanup action</param>
                /// <returns>OdagLinkUsage</returns>
                [StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/odaglinkusage?privileges={appendPrivileges}")]
                public OdagLinkUsage Add(OdagLinkUsage item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // As in OdagLinkInterface.Add, item takes the server's response so the queued
                    // delete uses the server-assigned ID. If the Post throws, nothing is queued.
                    item = _repositoryMain.RESTClient.Post<OdagLinkUsage>("/odaglinkusage", item, parameters);

                    // Skipped when excludeFromCleanUp is true, so the record survives the cleanup
                    // pass.
                    if (!excludeFromCleanUp)
                        _repositoryMain.Deletes.Add(() => Delete(item.ID));

                    return item;
                }

                /// <summary>
                /// Adds a list of new OdagLinkUsages
                /// </summary>
                /// <param name="items">List of OdagLinkUsage structures to validate/add</param>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <returns>List[OdagLinkUsage]</returns>
                [StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/odaglinkusage/many?privileges={appendPrivileges}")]
                public List<OdagLinkUsage> AddMany(List<OdagLinkUsage> items, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // Bulk-created usages are not queued on Deletes.
                    return _repositoryMain.RESTClient.Post<List<OdagLinkUsage>>("/odaglinkusage/many", items, parameters);
                }

                /// <summary>
                /// Returns whether the user has the required privilege to create the OdagLinkUsage
                /// </summary>
                /// <param name="item">OdagLinkUsage structure to validate</param>
                /// <returns>Boolean</returns>
                [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/odaglinkusage/previewcreateprivilege")]
                public bool PreviewCreatePrivilege(OdagLinkUsage item)
                {
                    // Only the privilege check result is returned, and no record is created.
                    return _repositoryMain.RESTClient.Post<OdagLinkUsage,bool>("/odaglinkusage/previewcreateprivilege", item);
                }

                /// <summary>
                /// Updates an OdagLinkUsage
                /// </summary>
                /// <param name="id">Identifier of the OdagLinkUsage for which to return the Odag link</param>
                /// <param name="item">OdagLinkUsage structure to validate/update</param>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <returns>OdagLinkUsage</returns>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/odaglinkusage/{id}?privileges={appendPrivileges}")]
                public OdagLinkUsage Update(Guid id, OdagLinkUsage item, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    // The path id selects which record is replaced, and the returned object is the
                    // server's updated copy.
                    return _repositoryMain.RESTClient.Put<OdagLinkUsage>("/odaglinkusage/" + id, item, parameters);
                }

                /// <summary>
                /// Deletes an OdagLinkUsage
                /// </summary>
                /// <param name="id">Identifier of the OdagLinkUsage for which to return the Odag link</param>
                /// <returns>none</returns>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/odaglinkusage/{id}")]
                public void Delete(Guid id)
                {
                    // This is the delete that queued cleanup entries from Add invoke.
                    _repositoryMain.RESTClient.Delete("/odaglinkusage/" + id);
                }
            }

            /// <summary>
            /// Interface for the OdagModelGroup entity
            /// </summary>
            public partial class OdagModelGroupInterface
            {
                /// <summary>
                /// This serves the same role as in OdagLinkUsageInterface, as the source of
                /// RESTClient for every call below.
                /// </summary>
                private readonly Main _repositoryMain;

                public OdagModelGroupInterface(Main repositoryMain)
                {
                    // The reference is kept for the lifetime of this interface instance.
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Returns a list of all OdagModelGroups for the given Selection in condensed form
                /// </summary>
                /// <param name="id">Identifier of the Selection to get the list from</param>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <param name="orderBy">An order by definition using the syntax &lt;propertyName&gt; &lt;ascending | descending&gt;
                /// </param>
                /// <returns>List[OdagModelGroupCondensed]</returns>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/odagmodelgroup?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<OdagModelGroupCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    // This returns condensed model groups limited to the Selection, with the
                    // optional query keys included only when supplied.
                    List<OdagModelGroupCondensed> result = _repositoryMain.RESTClient.Get<List<OdagModelGroupCondensed>>("/selection/" + id + "/odagmodelgroup",parameters);

                    return result;
                }

                /// <summary>
                /// Gets all entities for the given Selection
                /// </summary>
                /// <param name="id">Identifier of the Selection to get the list from</param>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <param name="orderBy">An order by definition using the syntax &lt;propertyName&gt; &lt;ascending | descending&gt;
                /// </param>
                /// <returns>List[OdagModelGroup]</returns>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/odagmodelgroup/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<OdagModelGroup> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);
                    if (orderBy != null) parameters.Add("orderby", orderBy);

                    // The "/full" suffix returns complete OdagModelGroup records rather than
                    // condensed ones.
                    List<OdagModelGroup> result = _repositoryMain.RESTClient.Get<List<OdagModelGroup>>("/selection/" + id + "/odagmodelgroup/full",parameters);

                    return result;
                }

                /// <summary>
                /// Gets the count of all entities for the given Selection
                /// </summary>
                /// <param name="id">Identifier of the Selection to get the list from</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <returns>Integer</returns>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/odagmodelgroup/count?filter={filter}")]
                public Int32 GetCountBySelection(Guid id, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);

                    // This counts only model groups in the Selection that match the filter.
                    return _repositoryMain.RESTClient.Get<Int32>("/selection/" + id + "/odagmodelgroup/count", parameters);
                }

                /// <summary>
                /// Gets all synthetic entities for the given Selection
                /// </summary>
                /// <param name="id">Identifier of the Selection to get the list from</param>
                /// <param name="appendPrivileges">Include access privileges for the requesting user</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <returns>SyntheticRootEntity</returns>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/odagmodelgroup/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) parameters.Add("filter", filter);

                    // A single synthetic root represents all selected model groups.
                    SyntheticRootEntity result = _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/odagmodelgroup/synthetic",parameters);

                    return result;
                }

                /// <summary>
                /// Creates a paginated table representation with the raw data of all OdagModelGroups
                /// </summary>
                /// <param name="tableDefinition">Structure to define the requested table</param>
                /// <param name="filter">A filter using the syntax &lt;propertyName&gt;&lt;comparativeOperator&gt;&lt;value&gt;
                /// </param>
                /// <param name="skip">Number of rows that will not be included in the table</param>
                /// <param name="take">Maximum number of rows the table contains. If less are returned it means that not so many rows were left to be included</param>
                /// <param name="sortColumn">Name of the column to sort by</param>
                /// <param name="orderAscending">True if sorting should be ascending, otherwise it is descending (false)</param>
                /// <returns>Table</returns>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/odagmodelgroup/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> parameters = new Dictionary<string, string>();
                    if (filter != null) parameters.Add("filter", filter);
                    // These query values are included only when given, so a null skip or take
                    // falls back to the server's paging defaults.
                    if (skip.HasValue) parameters.Add("skip", skip.ToString());
                    if (take.HasValue) parameters.Add("take", take.ToString());
                    if (sortColumn != null) parameters.Add("sortColumn", sortColumn);
                    if (orderAscending.HasValue) parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The returned table goes through PatchTable together with the definition, as
                    // in the other CreateTable methods.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/odagmodelgroup/table", tableDefinition, parameters),tableDefinition);
                }
            }
        }
    }
}
