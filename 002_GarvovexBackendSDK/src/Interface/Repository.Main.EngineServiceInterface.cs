using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;
using System;
using System.Collections.Generic;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {

        public partial class Main
        {
           
            /// <summary>
            /// Interface for EngineService proxies
            /// </summary>
            public partial class EngineServiceInterface
            {

                /// <summary>
                /// Recording the MainRepositoryInstance private object reference constructor
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                ///  Recording the MainRepositoryInstance private object reference constructor
                /// </summary>
                /// <param name="repositoryMain"></param>
                public EngineServiceInterface(Main repositoryMain)
                {

                    // Every method below depends on this reference; nothing here checks it for
                    // null.
                    _repositoryMain = repositoryMain;

                }


                #region

                /// <summary>
                /// Gets the local Engine Service
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/engineservice/local")]
                public EngineService GetLocal()
                {

                    // The local endpoint takes no parameters, so null is passed for both
                    // dictionaries.
                    return _repositoryMain.RESTClient.Get<EngineService>(
                        "/engineservice/local"
                        , null, null, true);



                }

                /// <summary>
                /// Query EngineService by Selection (specify which EngineServices belong)
                /// </summary>
                /// <param name="id">Selection ID</param>
                /// <param name="appendPrivileges">Privilege Management</param>
                /// <param name="filter">QRS query attributes</param>
                /// <param name="orderBy">Sort</param>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/engineservice?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<EngineServiceCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    // Each optional argument becomes a query key only when it is non-null. An
                    // omitted argument therefore leaves its key out, rather than sending an empty
                    // value.
                    var Parameters = new Dictionary<String, String>();

                    // Lowercasing gives "true" or "false" instead of the "True" or "False" that
                    // bool.ToString produces.
                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) Parameters.Add("filter", filter);
                    // The query key is "orderby" in lowercase, even though the parameter is named
                    // orderBy.
                    if (orderBy != null) Parameters.Add("orderby", orderBy);

                    // The selection id is placed in the path; filter and orderby narrow the
                    // results further.
                    return _repositoryMain.RESTClient.Get<List<EngineServiceCondensed>>(
                        "/selection/" + id + "/engineservice"
                        , Parameters, null, true);



                }

                /// <summary>
                /// Query EngineService by Selection (specify which EngineServices belong)
                /// </summary>
                /// <param name="id">Selection ID</param>
                /// <param name="appendPrivileges">Privilege Management</param>
                /// <param name="filter">QRS query attributes</param>
                /// <param name="orderBy">Sort</param>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/engineservice/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<EngineService> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    var Parameters = new Dictionary<String, String>();

                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) Parameters.Add("filter", filter);
                    if (orderBy != null) Parameters.Add("orderby", orderBy);

                    // The "/full" suffix returns full EngineService objects, where the plain path
                    // returns condensed ones.
                    return _repositoryMain.RESTClient.Get<List<EngineService>>(
                        "/selection/" + id + "/engineservice/full"
                        , Parameters, null, true);



                }

                /// <summary>
                /// Queries by selection and returns the number of valid EngineServices. (Used for paging mechanisms, used with CreateTableBySelection)
                /// </summary>
                /// <param name="id">Selection ID</param>
                /// <param name="filter">QRS query attributes</param>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/engineservice/count?filter={filter}")]
                public Int32 GetCountBySelection(Guid id, string filter = null)
                {

                    // The count endpoint accepts only a filter, with no privileges or ordering.
                    // Its result is meant to be paired with skip and take in
                    // CreateTableBySelection.
                    var Parameters = new Dictionary<String, String>();

                    if (filter != null) Parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<Int32>(
                        "/selection/" + id + "/engineservice/count"
                        , Parameters, null, true);



                }

                /// <summary>
                /// Query SyntheticRootEntity by Selection
                /// 
                /// SyntheticRootEntity 是由多個Enginge物件集合所組合成的一個物件. 
                /// </summary>
                /// <param name="id">Selection ID</param>
                /// <param name="filter">QRS query attributes</param>
                /// <param name="appendPrivileges">Privilege Management</param>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/engineservice/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {

                    // Synthetic takes privileges and filter but not orderby.
                    var Parameters = new Dictionary<String, String>();

                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) Parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>(
                        "/selection/" + id + "/engineservice/synthetic"
                        , Parameters, null, true);



                }

                /// <summary>
                /// Create a table of two-dimensional grid-like structures
                ///  
                /// 象是一個組合兩個維度的資料, 由一個模板(Template)設定建構出來的
                /// 
                /// Special mode (X-D composite data)
                /// </summary>
                /// <param name="tableDefinition">Table Template</param>
                /// <param name="filter">QRS query attributes</param>
                /// <param name="skip">Number of rows to skip</param>
                /// <param name="take">Number of rows to take</param>
                /// <param name="sortColumn">Sort Column</param>
                /// <param name="orderAscending">Whether to sort ascending</param>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/engineservice/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {

                    // skip and take are sent as decimal strings when present. For example, skip 20
                    // and take 10 ask for rows 21 to 30 of the filtered set.
                    var Parameters = new Dictionary<String, String>();

                    if (filter != null) Parameters.Add("filter", filter);
                    if (skip != null) Parameters.Add("skip", skip.ToString());
                    if (take != null) Parameters.Add("take", take.ToString());
                    if (sortColumn != null) Parameters.Add("sortColumn", sortColumn);
                    // The key stays in camelCase ("orderAscending"), and its value is lowercased
                    // like the privileges flag.
                    if (orderAscending != null) Parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The same tableDefinition is both posted and later handed to PatchTable, so
                    // it must stay unchanged between the two steps.
                    var Response =
                        _repositoryMain.RESTClient.Post<TableDefinition, Table>(
                         "/engineservice/table"
                        , tableDefinition, Parameters, null, true);

                    // The server response is post-processed against the definition that produced
                    // it before it is returned to the caller.
                    return InterfaceSupport.PatchTable(Response,
                        tableDefinition
                        );

                }

                /// <summary>
                /// Create a table of two-dimensional grid-like structures
                /// 
                /// Special mode (X-D composite data)
                /// </summary>
                /// <param name="id">Selection ID</param>
                /// <param name="tableDefinition">Table Template</param>
                /// <param name="filter">QRS query attributes</param>
                /// <param name="skip">Number of rows to skip</param>
                /// <param name="take">Number of rows to take</param>
                /// <param name="sortColumn">Sort Column</param>
                /// <param name="orderAscending">Whether to sort ascending</param>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/engineservice/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {

                    // This builds the same query as CreateTable; only the path differs, by the
                    // selection prefix.
                    var Parameters = new Dictionary<String, String>();

                    if (filter != null) Parameters.Add("filter", filter);
                    if (skip != null) Parameters.Add("skip", skip.ToString());
                    if (take != null) Parameters.Add("take", take.ToString());
                    if (sortColumn != null) Parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) Parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    var Response =
                        _repositoryMain.RESTClient.Post<TableDefinition, Table>(
                         "/selection/" + id + "/engineservice/table"
                        , tableDefinition, Parameters, null, true);

                    // The response is patched against the posted definition, the same way as in
                    // CreateTable.
                    return InterfaceSupport.PatchTable(Response,
                        tableDefinition
                        );

                }

                /// <summary>
                /// Create a selection object by type
                /// </summary>
                /// <param name="filter">QRS query attributes</param>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/engineservice?filter={filter}")]
                public Selection CreateSelectionByType(string filter = null)
                {

                    // Only a filter is sent. The selection then covers the engine services that
                    // match it, or all of them when the filter is null.
                    var Parameters = new Dictionary<String, String>();

                    if (filter != null) Parameters.Add("filter", filter);

                    // The body is null with the type argument object, so this POST sends no
                    // payload.
                    return _repositoryMain.RESTClient.Post<object, Selection>(
                        "/selection/engineservice"
                        , null, Parameters, null, true);



                }

                /// <summary>
                /// Update to a specific SyntheticRootEntity by selection
                /// </summary>
                /// <param name="id">Selection ID</param>
                /// <param name="item">Payload to be Update</param>
                /// <param name="filter">QRS query attributes</param>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/engineservice/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
                {

                    // Only a filter is sent, and it limits which members of the selection the
                    // update is applied to.
                    var Parameters = new Dictionary<String, String>();

                    if (filter != null) Parameters.Add("filter", filter);

                    // The Put result is discarded, so callers receive nothing back from this
                    // update.
                    _repositoryMain.RESTClient.Put<SyntheticRootEntity>(
                        "/selection/" + id + "/engineservice/synthetic"
                        , item, Parameters, null, true);



                }

                /// <summary>
                /// Get an object by ID
                /// </summary>
                /// <param name="id">Engine ID</param>
                /// <param name="appendPrivileges">Privilege Management</param>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/engineservice/{id}?privileges={appendPrivileges}")]
                public EngineService Get(Guid id, bool? appendPrivileges = null)
                {

                    var Parameters = new Dictionary<String, String>();

                    // Lowercase the flag, and omit it when it is null.
                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<EngineService>(
                        "/engineservice/" + id
                        , Parameters, null, true);



                }

                /// <summary>
                /// Gets all objects
                ///
                /// Simplify the Property type data
                /// </summary>
                /// <param name="appendPrivileges">Privilege Management</param>
                /// <param name="filter">QRS query attributes</param>
                /// <param name="orderBy">Sort</param>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/engineservice?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<EngineServiceCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    // Without the "/full" suffix the server returns condensed entries.
                    var Parameters = new Dictionary<String, String>();

                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) Parameters.Add("filter", filter);
                    if (orderBy != null) Parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<EngineServiceCondensed>>(
                        "/engineservice"
                        , Parameters, null, true);



                }

                /// <summary>
                /// Gets all objects
                ///
                /// Gets all data details
                /// </summary>
                /// <param name="appendPrivileges">Privilege Management</param>
                /// <param name="filter">QRS query attributes</param>
                /// <param name="orderBy">Sort</param>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/engineservice/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<EngineService> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    // The "/full" suffix asks for complete EngineService objects.
                    var Parameters = new Dictionary<String, String>();

                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) Parameters.Add("filter", filter);
                    if (orderBy != null) Parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<EngineService>>(
                        "/engineservice/full"
                        , Parameters, null, true);



                }

                /// <summary>
                /// Returns the number of valid EngineServices. (Used for paging mechanisms, used with CreateTable)
                /// </summary>
                /// <param name="filter">QRS query attributes</param>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/engineservice/count?filter={filter}")]
                public Int32 GetCount(string filter = null)
                {

                    // Takes only a filter. The count is meant to be paired with skip and take in
                    // CreateTable.
                    var Parameters = new Dictionary<String, String>();

                    if (filter != null) Parameters.Add("filter", filter);

                    return _repositoryMain.RESTClient.Get<Int32>(
                        "/engineservice/count"
                        , Parameters, null, true);



                }

                /// <summary>
                /// Update to a specific engineservice object
                /// </summary>
                /// <param name="id">Engine ID</param>
                /// <param name="item">Payload to be updated</param>
                /// <param name="appendPrivileges">Privilege Management</param>
                [StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/engineservice/{id}?privileges={appendPrivileges}")]
                public EngineService Update(Guid id, EngineService item, bool? appendPrivileges = null)
                {

                    var Parameters = new Dictionary<String, String>();

                    // Same flag encoding as Get.
                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The id goes in the path; the item is sent as the request body.
                    return _repositoryMain.RESTClient.Put<EngineService>(
                        "/engineservice/" + id
                        , item, Parameters, null, true);



                }

                #endregion

            }
        }
    }
}
