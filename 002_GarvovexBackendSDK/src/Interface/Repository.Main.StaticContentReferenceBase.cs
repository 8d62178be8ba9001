/*
 * Wraps REST endpoints for static content references, their base objects and streams as classes
 * nested in Repository.Main, with every request sent through the RESTClient of a Repository.Main
 * instance. Each method follows one pattern. It copies only the optional arguments that were
 * supplied into a query-parameter dictionary, builds the resource path from literal segments plus
 * any Guid, and makes a single RESTClient Get, Post, Put or Delete call. Table methods also send a
 * TableDefinition as the POST body and return what InterfaceSupport.PatchTable makes of the
 * response. The HTTPSignature templates name every parameter, but real requests leave out any that
 * are null.
 */
#pragma warning disable CS1591

using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main : IRESTInterface
        {
    public partial class StaticContentReferenceInterface
        {
            #region GET
            
            #region GET - GetAllBySelection
            
            /// <summary>
            /// Get a collection of StaticContentReference's
            /// </summary>
            /// <param name="id">Selection Identifier</param>
            /// <param name="appendPrivileges">Append privileges to entities</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="orderBy">QRS orderBy</param>
            /// <returns>IList of StaticContentReference's</returns>
            [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
            [HTTPSignature("GET", "/qrs","/selection/{id}/staticcontentreference/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
            public List<StaticContentReference> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
            {
                // A new dictionary is built for each call, so calls share no parameters. With all
                // defaults left null, the dictionary stays empty and the request goes out with no
                // filter, ordering or privileges values from this method.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                // A bool? that has a value prints as "True" or "False", and lowercasing turns that
                // into "true" or "false". The key is "privileges" rather than the argument name,
                // matching the HTTPSignature template.
                if (appendPrivileges != null) _queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                // The filter string is added exactly as given. Nothing here trims or escapes it,
                // and an empty string is still added because only null is skipped.
                if (filter != null) _queryParams.Add("filter", filter);
                // This key is lowercase "orderby", while the table methods use camel-case keys
                // such as "sortColumn". Changing the case would no longer match the template in
                // the attribute.
                if (orderBy != null) _queryParams.Add("orderby", orderBy);
                // Concatenating a Guid uses its default text form, 32 hex digits in 8-4-4-4-12
                // groups joined by hyphens, for example "/selection/" + id +
                // "/staticcontentreference/full". The path leaves out the "/qrs" base that the
                // HTTPSignature lists separately.
                return _repositoryMain.RESTClient.Get<List<StaticContentReference>>("/selection/" + id + "/staticcontentreference/full", parameters:_queryParams);
            }
            #endregion
            #region GET - Count
            
            /// <summary>
            /// Get a count of StaticContentReference entries
            /// </summary>
            /// <param name="id">Selection Identifier</param>
            /// <param name="filter">QRS filter</param>
            /// <returns>Int32 representing the count</returns>
            [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
            [HTTPSignature("GET", "/qrs","/selection/{id}/staticcontentreference/count?filter={filter}")]
            public int GetCountBySelection(Guid id, string filter = null)
            {
                // Only the filter can narrow the count; this method takes no ordering or
                // privileges arguments.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (filter != null) _queryParams.Add("filter", filter);
                // The response is read as a plain int through the generic type argument. Nothing
                // here checks it against the length of any list request.
                return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/staticcontentreference/count", parameters:_queryParams);
            }
            #endregion
            #region GET - GetSynthetic
            
            /// <summary>
            /// Get a synthetic object of the selected StaticContentReference entries
            /// </summary>
            /// <param name="id">Selection Identifier</param>
            /// <param name="appendPrivileges">Append privileges to entities</param>
            /// <param name="filter">QRS filter</param>
            /// <returns>Synthetic object</returns>
            [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
            [HTTPSignature("GET", "/qrs","/selection/{id}/staticcontentreference/synthetic?filter={filter}&privileges={appendPrivileges}")]
            public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
            {
                // Same parameter handling as GetAllBySelection, but without orderBy, because the
                // synthetic template accepts only filter and privileges.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (appendPrivileges != null) _queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                if (filter != null) _queryParams.Add("filter", filter);
                // Returns one SyntheticRootEntity for the whole selection, not one object per
                // entry.
                return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/staticcontentreference/synthetic", parameters:_queryParams);                
            }
            #endregion
            #region GET - GetTable
            
            /// <summary>
            /// Returns a Table object
            /// </summary>
            /// <param name="tableDefinition">Table definition object</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="skip">Number of rows to skip</param>
            /// <param name="take">Number of rows to return</param>
            /// <param name="sortColumn">A valid column</param>
            /// <param name="orderAscending">Order DIR</param>
            /// <returns>Populated Table object</returns>
            [StandardMethod(StandardMethod.Extended_CreateTable)]
            [HTTPSignature("POST", "/qrs","/staticcontentreference/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
            public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
            {
                // The table methods accept five optional query values. Each one is added only when
                // it is non-null, so the request contains only what the caller set.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (filter != null) _queryParams.Add("filter", filter);
                // int? ToString gives the number's digits, so skip = 20 is sent as "20". A null
                // skip leaves the key out entirely instead of sending an empty value.
                if (skip != null) _queryParams.Add("skip", skip.ToString());
                // Paired with skip for paging: skip = 40 and take = 20 ask for the third block of
                // twenty rows.
                if (take != null) _queryParams.Add("take", take.ToString());
                // The column name goes through unchanged and is not checked against the columns of
                // tableDefinition.
                if (sortColumn != null) _queryParams.Add("sortColumn", sortColumn);
                // Lowercased in the same way as privileges, so false becomes "false".
                if (orderAscending != null) _queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                // The TableDefinition is serialized as the POST body, and the response is read as
                // a Table. The query parameters travel alongside the body.
                var result = _repositoryMain.RESTClient.Post<TableDefinition, Table>("/staticcontentreference/table",tableDefinition, parameters:_queryParams);
                // The raw response is not returned directly. Both it and the caller's
                // tableDefinition go to InterfaceSupport.PatchTable, and its return value is what
                // the caller gets.
                return InterfaceSupport.PatchTable(result, tableDefinition);
            }
            #endregion
            #region GET - GetTableBySelection
            
            /// <summary>
            /// Returns a Table object
            /// </summary>
            /// <param name="id">Selection Identifier</param>
            /// <param name="tableDefinition">Table definition object</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="skip">Number of rows to skip</param>
            /// <param name="take">Number of rows to return</param>
            /// <param name="sortColumn">A valid column</param>
            /// <param name="orderAscending">Order DIR</param>
            /// <returns>Populated Table object</returns>
            [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
            [HTTPSignature("POST", "/qrs","/selection/{id}/staticcontentreference/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
            public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
            {
                // Same parameter building as CreateTable. Only the path differs, because it is
                // scoped to a selection.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (filter != null) _queryParams.Add("filter", filter);
                if (skip != null) _queryParams.Add("skip", skip.ToString());
                if (take != null) _queryParams.Add("take", take.ToString());
                if (sortColumn != null) _queryParams.Add("sortColumn", sortColumn);
                if (orderAscending != null) _queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                // The selection Guid is placed between "/selection/" and the resource segment, for
                // example "/selection/" + id + "/staticcontentreference/table". The definition is
                // again sent as the body.
                var result = _repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/staticcontentreference/table",tableDefinition, parameters:_queryParams);
                // The same definition object sent in the request is passed to PatchTable together
                // with the response.
                return InterfaceSupport.PatchTable(result, tableDefinition);
            }
            #endregion
            #region GET - CreateSelectionByType
            
            /// <summary>
            /// Creates a selection of StaticContentReference using given filter
            /// </summary>
            /// <returns>Selection object</returns>
            [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
            [HTTPSignature("POST", "/qrs","/selection/staticcontentreference?filter={filter}")]
            public Selection CreateSelectionByType(string filter = null)
            {
                // Only the filter decides which entries go into the new selection. With no filter,
                // no key is added.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (filter != null) _queryParams.Add("filter", filter);
                // The POST body is typed as object and passed as null, so the request carries only
                // the query string. The by-selection methods here take a selection identifier in
                // their path.
                return _repositoryMain.RESTClient.Post<object, Selection>("/selection/staticcontentreference",null, parameters:_queryParams);
            }
            #endregion            
            #region GET - CRUD_Get
            
            /// <summary>
            /// Get the StaticContentReference by identifier
            /// </summary>
            /// <param name="id">Resource identifier</param>
            /// <param name="appendPrivileges">Append user privileges</param>
            /// <returns>StaticContentReference if the identifier exists else null</returns>
            [StandardMethod(StandardMethod.CRUD_Get)]
            [HTTPSignature("GET", "/qrs","/staticcontentreference/{id}?privileges={appendPrivileges}")]
            public StaticContentReference Get(Guid id, bool? appendPrivileges = null)
            {
                // Only privileges can be added; the identifier goes in the path, not the query.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (appendPrivileges != null) _queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                // The path is "/staticcontentreference/" followed by the Guid's default hyphenated
                // form, with no "/full" segment.
                return _repositoryMain.RESTClient.Get<StaticContentReference>("/staticcontentreference/" + id, parameters:_queryParams);
            }
            #endregion
            #region CRUD GET ALL CONDENSED
            
            /// <summary>
            /// Get a collection of StaticContentReference's Condensed
            /// </summary>
            /// <param name="appendPrivileges">Append privileges to entities</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="orderBy">QRS orderBy</param>
            /// <returns>IList of StaticContentReference's Condensed</returns>
            [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
            [HTTPSignature("GET", "/qrs","/staticcontentreference?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
            public List<StaticContentReferenceCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
            {
                // Parameters are built the same way as in GetAll. These two methods differ only in
                // the path and the element type of the result.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (appendPrivileges != null) _queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                if (filter != null) _queryParams.Add("filter", filter);
                if (orderBy != null) _queryParams.Add("orderby", orderBy);
                // The bare resource path returns the condensed form, deserialized into
                // StaticContentReferenceCondensed items.
                return _repositoryMain.RESTClient.Get<List<StaticContentReferenceCondensed>>("/staticcontentreference", parameters:_queryParams);
            }
            #endregion
            #region CRUD_GetAll
            
            /// <summary>
            /// Get a collection of StaticContentReference
            /// </summary>
            /// <param name="appendPrivileges">Append privileges to entities</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="orderBy">QRS orderBy</param>
            /// <returns>IList of StaticContentReference</returns>
            [StandardMethod(StandardMethod.CRUD_GetAll)]
            [HTTPSignature("GET", "/qrs","/staticcontentreference/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
            public List<StaticContentReference> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
            {
                // Same three optional keys as the condensed listing.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (appendPrivileges != null) _queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                if (filter != null) _queryParams.Add("filter", filter);
                if (orderBy != null) _queryParams.Add("orderby", orderBy);
                // Adding "/full" to the path changes the deserialized element type to the full
                // StaticContentReference.
                return _repositoryMain.RESTClient.Get<List<StaticContentReference>>("/staticcontentreference/full", parameters:_queryParams);
            }
            #endregion
            #region CRUD_GetCount
            
            /// <summary>
            /// Get a count of StaticContentReference entries
            /// </summary>
            /// <param name="filter">QRS filter</param>
            /// <returns>Int32 representing the count</returns>
            [StandardMethod(StandardMethod.CRUD_GetCount)]
            [HTTPSignature("GET", "/qrs","/staticcontentreference/count?filter={filter}")]
            public int GetCount(string filter = null)
            {
                // Filter is the only input; with no filter the count covers every entry the
                // endpoint returns.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (filter != null) _queryParams.Add("filter", filter);
                // No Guid in this path, unlike GetCountBySelection, so the count is not limited to
                // a selection.
                return _repositoryMain.RESTClient.Get<int>("/staticcontentreference/count", parameters:_queryParams);
            }
            #endregion
            #endregion
        }
    
    /// <summary>
    /// Read-only queries against the staticcontentreferencebase endpoints: listings,
    /// selection-scoped listings and tables. Results are typed as the interfaces
    /// IStaticContentReferenceBase and IStaticContentReferenceBaseCondensed rather than as concrete
    /// classes, and the class has no get-by-id or count method.
    /// </summary>
    public class StaticContentReferenceBaseInterface
        {
            /// <summary>
            /// Set once in the constructor and readonly afterwards; every method in this class
            /// sends its request through its RESTClient.
            /// </summary>
            private readonly Repository.Main _repositoryMain;

            /// <summary>
            /// The constructor does not check the argument. A null here shows up only when a method
            /// later reads RESTClient from it.
            /// </summary>
            public StaticContentReferenceBaseInterface(Repository.Main repositoryMain)
            {
                // Stores the caller's Repository.Main reference as given, so this object shares
                // that instance's RESTClient.
                this._repositoryMain = repositoryMain;
            }
            
            #region GET
            #region CRUD GET ALL CONDENSED
            
            /// <summary>
            /// Get a collection of StaticContentReferenceBase's Condensed
            /// </summary>
            /// <param name="appendPrivileges">Append privileges to entities</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="orderBy">QRS orderBy</param>
            /// <returns>IList of StaticContentReferenceBase's Condensed</returns>
            [StandardMethod(StandardMethod.BaseObject_GetAllAsCondensed)]
            [HTTPSignature("GET", "/qrs","/staticcontentreferencebase?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
            public List<IStaticContentReferenceBaseCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
            {
                // The same optional privileges, filter and orderby keys as the concrete-type
                // listings, with the same lowercase "orderby" key.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (appendPrivileges != null) _queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                if (filter != null) _queryParams.Add("filter", filter);
                if (orderBy != null) _queryParams.Add("orderby", orderBy);
                // The list's element type is the condensed interface. Whatever concrete objects
                // fill it depend on how RESTClient deserializes into that interface.
                return _repositoryMain.RESTClient.Get<List<IStaticContentReferenceBaseCondensed>>("/staticcontentreferencebase", parameters:_queryParams);
            }
            #endregion
            #region CRUD_GetAll
            
            /// <summary>
            /// Get a collection of StaticContentReferenceBase
            /// </summary>
            /// <param name="appendPrivileges">Append privileges to entities</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="orderBy">QRS orderBy</param>
            /// <returns>IList of StaticContentReferenceBase</returns>
            [StandardMethod(StandardMethod.BaseObject_GetAll)]
            [HTTPSignature("GET", "/qrs","/staticcontentreferencebase/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
            public List<IStaticContentReferenceBase> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
            {
                // Parameter handling matches GetAllAsCondensed; the paths differ only by the
                // "/full" segment.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (appendPrivileges != null) _queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                if (filter != null) _queryParams.Add("filter", filter);
                if (orderBy != null) _queryParams.Add("orderby", orderBy);
                // "/full" on the base path yields full IStaticContentReferenceBase items instead
                // of condensed ones.
                return _repositoryMain.RESTClient.Get<List<IStaticContentReferenceBase>>("/staticcontentreferencebase/full", parameters:_queryParams);
            }
            #endregion
            #region Extended GET ALL CONDENSED BY SELECTION
            
            /// <summary>
            /// Get a collection of StaticContentReferenceBase's Condensed
            /// </summary>
            /// <param name="id">Selection Identifier</param>
            /// <param name="appendPrivileges">Append privileges to entities</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="orderBy">QRS orderBy</param>
            /// <returns>IList of StaticContentReferenceBase's Condensed</returns>
            [StandardMethod(StandardMethod.BaseObject_GetAllAsCondensedBySelection)]
            [HTTPSignature("GET", "/qrs","/selection/{id}/staticcontentreferencebase?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
            public List<IStaticContentReferenceBaseCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
            {
                // Same optional keys, now also scoped by the selection Guid in the path.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (appendPrivileges != null) _queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                if (filter != null) _queryParams.Add("filter", filter);
                if (orderBy != null) _queryParams.Add("orderby", orderBy);
                // Path example: "/selection/" + id + "/staticcontentreferencebase" returns the
                // condensed items of that selection.
                return _repositoryMain.RESTClient.Get<List<IStaticContentReferenceBaseCondensed>>("/selection/" + id + "/staticcontentreferencebase", parameters:_queryParams);
            }
            #endregion
            #region Extended GET ALL BY SELECTION
            
            /// <summary>
            /// Get a collection of StaticContentReferenceBase's
            /// </summary>
            /// <param name="id">Selection Identifier</param>
            /// <param name="appendPrivileges">Append privileges to entities</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="orderBy">QRS orderBy</param>
            /// <returns>IList of StaticContentReferenceBase's</returns>
            [StandardMethod(StandardMethod.BaseObject_GetAllBySelection)]
            [HTTPSignature("GET", "/qrs","/selection/{id}/staticcontentreferencebase/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
            public List<IStaticContentReferenceBase> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
            {
                // Same parameter building as the condensed selection listing.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (appendPrivileges != null) _queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                if (filter != null) _queryParams.Add("filter", filter);
                if (orderBy != null) _queryParams.Add("orderby", orderBy);
                // The "/full" variant of the selection listing returns IStaticContentReferenceBase
                // items.
                return _repositoryMain.RESTClient.Get<List<IStaticContentReferenceBase>>("/selection/" + id + "/staticcontentreferencebase/full", parameters:_queryParams);
            }
            #endregion
            #region Extended GET TABLE
            
            /// <summary>
            /// Returns a Table object
            /// </summary>
            /// <param name="tableDefinition">Table definition object</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="skip">Number of rows to skip</param>
            /// <param name="take">Number of rows to return</param>
            /// <param name="sortColumn">A valid column</param>
            /// <param name="orderAscending">Order DIR</param>
            /// <returns>Populated Table object</returns>
            [StandardMethod(StandardMethod.BaseObject_CreateTable)]
            [HTTPSignature("POST", "/qrs","/staticcontentreferencebase/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
            public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
            {
                // Builds the same five optional paging and sorting keys as the other table
                // methods, in the same order.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (filter != null) _queryParams.Add("filter", filter);
                // A null skip or take is left out rather than sent as zero, so only values the
                // caller set are sent.
                if (skip != null) _queryParams.Add("skip", skip.ToString());
                if (take != null) _queryParams.Add("take", take.ToString());
                if (sortColumn != null) _queryParams.Add("sortColumn", sortColumn);
                if (orderAscending != null) _queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                // Posts the definition to the base-object table path with the same query
                // dictionary.
                var result = _repositoryMain.RESTClient.Post<TableDefinition, Table>("/staticcontentreferencebase/table",tableDefinition, parameters:_queryParams);
                // The result is passed through PatchTable with the definition, exactly as for the
                // concrete-type tables.
                return InterfaceSupport.PatchTable(result, tableDefinition);
            }
            #endregion
            #region Extended GET TABLE BY SELECTION
            
            /// <summary>
            /// Returns a Table object
            /// </summary>
            /// <param name="selectionid">Selection Identifier</param>
            /// <param name="tableDefinition">Table definition object</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="skip">Number of rows to skip</param>
            /// <param name="take">Number of rows to return</param>
            /// <param name="sortColumn">A valid column</param>
            /// <param name="orderAscending">Order DIR</param>
            /// <returns>Populated Table object</returns>
            [StandardMethod(StandardMethod.BaseObject_CreateTableBySelection)]
            [HTTPSignature("POST", "/qrs","/selection/{selectionid}/staticcontentreferencebase/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
            public Table CreateTableBySelection(Guid selectionid, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
            {
                // This method names its Guid parameter selectionid, and the template uses
                // {selectionid} to match. Only the name differs from the other by-selection
                // methods.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (filter != null) _queryParams.Add("filter", filter);
                // With skip = 0 and take = 10, both keys are present, as "0" and "10", because
                // only null is dropped.
                if (skip != null) _queryParams.Add("skip", skip.ToString());
                if (take != null) _queryParams.Add("take", take.ToString());
                if (sortColumn != null) _queryParams.Add("sortColumn", sortColumn);
                if (orderAscending != null) _queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                // The selectionid is concatenated into the path in its default hyphenated Guid
                // form.
                var result = _repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + selectionid + "/staticcontentreferencebase/table",tableDefinition, parameters:_queryParams);
                // Returns the patched table, not the raw response.
                return InterfaceSupport.PatchTable(result, tableDefinition);
            }
            #endregion
            #endregion
        }
    
    public partial class StreamInterface
        {
            /// <summary>
            /// Holds the Repository.Main passed in. Every stream call below, including the
            /// parameterless list and monitoring-apps lookups, goes through its RESTClient.
            /// </summary>
            private readonly Repository.Main _repositoryMain;

            /// <summary>
            /// As with the base-object class, a null argument is not rejected here.
            /// </summary>
            public StreamInterface(Repository.Main repositoryMain)
            {
                // Keeps the reference for the lifetime of this object; it is never replaced.
                this._repositoryMain = repositoryMain;
            }
            #region GET - Lists
            
            #region Get - List
            
            /// <summary>
            /// Get a list of streams
            /// </summary>
            /// <returns>List of EngineStream</returns>
            [HTTPSignature("GET", "/qrs","/stream/list")]
            public List<EngineStream> List()
            {
                // Takes no arguments and sends no query dictionary. The result is read as
                // EngineStream items rather than the Model.Stream type the other stream methods
                // use.
                return _repositoryMain.RESTClient.Get<List<EngineStream>>("/stream/list");
            }
            #endregion
            #region Get - MonitoringApps
            
            /// <summary>
            /// Get the monitoring apps stream
            /// </summary>
            /// <returns>Stream</returns>
            [HTTPSignature("GET", "/qrs","/stream/monitoringapps")]
            public Model.Stream MonitoringApps()
            {
                // A fixed path with no parameters that returns a single Model.Stream.
                return _repositoryMain.RESTClient.Get<Model.Stream>("/stream/monitoringapps");
            }
            #endregion
            #endregion
            #region GET
            #region Get - CRUD Extended GET ALL CONDENSED BY SELECTION
            
            /// <summary>
            /// Get a collection of Streams's Condensed
            /// </summary>
            /// <param name="id">Selection Identifier</param>
            /// <param name="appendPrivileges">Append privileges to entities</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="orderBy">QRS orderBy</param>
            /// <returns>IList of Streams's Condensed</returns>
            [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
            [HTTPSignature("GET", "/qrs","/selection/{id}/stream?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
            public List<StreamCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
            {
                // The same optional privileges, filter and orderby handling as the static content
                // reference listings.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (appendPrivileges != null) _queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                if (filter != null) _queryParams.Add("filter", filter);
                if (orderBy != null) _queryParams.Add("orderby", orderBy);
                // Without "/full", the selection path returns StreamCondensed items.
                return _repositoryMain.RESTClient.Get<List<StreamCondensed>>("/selection/" + id + "/stream", parameters:_queryParams);
            }
            #endregion
            #region Get - CRUD Extended GET ALL BY SELECTION
            
            /// <summary>
            /// Get a collection of Streams's
            /// </summary>
            /// <param name="id">Selection Identifier</param>
            /// <param name="appendPrivileges">Append privileges to entities</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="orderBy">QRS orderBy</param>
            /// <returns>IList of Streams's</returns>
            [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
            [HTTPSignature("GET", "/qrs","/selection/{id}/stream/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
            public List<Model.Stream> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
            {
                // Parameters are built identically to the condensed selection listing.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (appendPrivileges != null) _queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                if (filter != null) _queryParams.Add("filter", filter);
                if (orderBy != null) _queryParams.Add("orderby", orderBy);
                // The "/full" path returns full Model.Stream items for the selection.
                return _repositoryMain.RESTClient.Get<List<Model.Stream>>("/selection/" + id + "/stream/full", parameters:_queryParams);
            }
            #endregion
            #region Get - CRUD Extended GET COUNT BY SELECTION
            
            /// <summary>
            /// Get a count of Stream entries
            /// </summary>
            /// <param name="id">Selection Identifier</param>
            /// <param name="filter">QRS filter</param>
            /// <returns>Int32 representing the count</returns>
            [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
            [HTTPSignature("GET", "/qrs","/selection/{id}/stream/count?filter={filter}")]
            public int GetCountBySelection(Guid id, string filter = null)
            {
                // Only filter narrows the selection count.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (filter != null) _queryParams.Add("filter", filter);
                // Reads the response directly as an int.
                return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/stream/count", parameters:_queryParams);
            }
            #endregion
            #region Get - CRUD Extended GET SYNTHETIC BY SELECTION
            
            /// <summary>
            /// Get a synthetic object of the selected Stream entries
            /// </summary>
            /// <param name="id">Selection Identifier</param>
            /// <param name="appendPrivileges">Append privileges to entities</param>
            /// <param name="filter">QRS filter</param>
            /// <returns>Synthetic object</returns>
            [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
            [HTTPSignature("GET", "/qrs","/selection/{id}/stream/synthetic?filter={filter}&privileges={appendPrivileges}")]
            public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
            {
                // Privileges and filter only; the synthetic template has no orderby.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (appendPrivileges != null) _queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                if (filter != null) _queryParams.Add("filter", filter);
                // One SyntheticRootEntity represents the whole selection of streams.
                return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/stream/synthetic", parameters:_queryParams);                
            }
            #endregion
            #region Get - CRUD Extended GET TABLE
            
            /// <summary>
            /// Returns a Table object
            /// </summary>
            /// <param name="tableDefinition">Table definition object</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="skip">Number of rows to skip</param>
            /// <param name="take">Number of rows to return</param>
            /// <param name="sortColumn">A valid column</param>
            /// <param name="orderAscending">Order DIR</param>
            /// <returns>Populated Table object</returns>
            [StandardMethod(StandardMethod.Extended_CreateTable)]
            [HTTPSignature("POST", "/qrs","/stream/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
            public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
            {
                // The same five optional keys as the other table methods, added only when
                // non-null.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (filter != null) _queryParams.Add("filter", filter);
                // For example, skip = 100 is sent as "100"; a null skip sends no skip key at all.
                if (skip != null) _queryParams.Add("skip", skip.ToString());
                if (take != null) _queryParams.Add("take", take.ToString());
                if (sortColumn != null) _queryParams.Add("sortColumn", sortColumn);
                if (orderAscending != null) _queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                // The definition is the POST body, and the stream table path carries no selection
                // segment.
                var result = _repositoryMain.RESTClient.Post<TableDefinition, Table>("/stream/table",tableDefinition, parameters:_queryParams);
                // The response goes through PatchTable with the definition before it is returned.
                return InterfaceSupport.PatchTable(result, tableDefinition);
            }
            #endregion
            #region Get - CRUD Extended GET TABLE BY SELECTION
            
            /// <summary>
            /// Returns a Table object
            /// </summary>
            /// <param name="id">Selection Identifier</param>
            /// <param name="tableDefinition">Table definition object</param>
            /// <param name="filter">QRS filter</param>
            /// <param name="skip">Number of rows to skip</param>
            /// <param name="take">Number of rows to return</param>
            /// <param name="sortColumn">A valid column</param>
            /// <param name="orderAscending">Order DIR</param>
            /// <returns>Populated Table object</returns>
            [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
            [HTTPSignature("POST", "/qrs","/selection/{id}/stream/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
            public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
            {
                // Parameter building matches CreateTable; only the path adds the selection.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (filter != null) _queryParams.Add("filter", filter);
                if (skip != null) _queryParams.Add("skip", skip.ToString());
                if (take != null) _queryParams.Add("take", take.ToString());
                if (sortColumn != null) _queryParams.Add("sortColumn", sortColumn);
                if (orderAscending != null) _queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
                // The selection Guid is placed between "/selection/" and "/stream/table".
                var result = _repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/stream/table",tableDefinition, parameters:_queryParams);
                // Returns PatchTable's result for this response and definition.
                return InterfaceSupport.PatchTable(result, tableDefinition);
            }
            #endregion
            #region Get - CRUD Extended CREATE SELECTION BY TYPE
            
            /// <summary>
            /// Creates a selection of Stream using given filter
            /// </summary>
            /// <param name="filter">QRS filter</param>
            /// <returns>Selection object</returns>
            [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
            [HTTPSignature("POST", "/qrs","/selection/stream?filter={filter}")]
            public Selection CreateSelectionByType(string filter = null)
            {
                // Filter is the only input that decides which streams the new selection holds.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (filter != null) _queryParams.Add("filter", filter);
                // Sends a null body typed as object, so the query string alone shapes the
                // selection.
                return _repositoryMain.RESTClient.Post<object, Selection>("/selection/stream",null, parameters:_queryParams);
            }
            #endregion
            #region Get - CRUD Extended UPDATE SELECTION BY SYNTHETIC
            
            /// <summary>
            /// Updates a Stream selection using given filter and synthetic object
            /// </summary>
            /// <param name="id">Selection id</param>
            /// <param name="item">Synthetic object</param>
            /// <param name="filter">QRS filter</param>
            [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
            [HTTPSignature("PUT", "/qrs","/selection/{id}/stream/synthetic?filter={filter}")]
            public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
            {
                // Filter is optional; with no filter, no key is added and the PUT applies to the
                // selection as given by its id.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (filter != null) _queryParams.Add("filter", filter);
                // The synthetic item is the PUT body. The method returns nothing, so it exposes no
                // result of the call.
                _repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/" + id + "/stream/synthetic", item, parameters:_queryParams);  
            }
            #endregion
            #region Get - CRUD Extended DELETE SELECTION
            
            /// <summary>
            /// Deletes selection of Stream using given filter
            /// </summary>
            /// <param name="id">Selection id</param>
            /// <param name="filter">QRS filter</param>
            [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
            [HTTPSignature("DELETE", "/qrs","/selection/{id}/stream?filter={filter}")]
            public void DeleteBySelection(Guid id, string filter = null)
            {
                // Only the filter narrows which streams of the selection the DELETE covers.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (filter != null) _queryParams.Add("filter", filter);
                // The DELETE targets the selection's stream path without "/full" and sends no
                // body.
                _repositoryMain.RESTClient.Delete("/selection/" + id + "/stream", parameters:_queryParams);
            }
            #endregion
            #region Get - CRUD Get
            
            /// <summary>
            /// Get the Stream by identifier
            /// </summary>
            /// <param name="id">Resource identifier</param>
            /// <param name="appendPrivileges">Append user privileges</param>
            /// <returns>Stream if the identifier exists else null</returns>
            [StandardMethod(StandardMethod.CRUD_Get)]
            [HTTPSignature("GET", "/qrs","/stream/{id}?privileges={appendPrivileges}")]
            public Model.Stream Get(Guid id, bool? appendPrivileges = null)
            {
                // Only privileges can be added; the stream identifier goes in the path.
                IDictionary<string,string> _queryParams = new Dictionary<string,string>();
                if (appendPrivileges != null) _queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                // The path is "/stream/" plus the Guid's default hyphenated form, and the result
                // is read as a single Model.Stream.
                return _repositoryMain.RESTClient.Get<Model.Stream>("/stream/" + id, parameters:_queryParams);
            }
            #endregion
            #endregion
        }
        }
    }
}
