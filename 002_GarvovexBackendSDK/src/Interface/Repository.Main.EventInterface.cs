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
            /// Interface for Event proxies
            /// </summary>
            public partial class EventInterface
            {

                /// <summary>
                /// Recording the MainRepositoryInstance private object reference constructor
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                /// 指派MainRepositoryInstance的私有物件參考的建構式
                /// 
                /// Constructor for MainRepositoryInstance private object reference assignment method
                /// </summary>
                /// <param name="repositoryMain"></param>
                public EventInterface(Main repositoryMain)
                {

                    // All calls in this class use this reference's RESTClient.
                    _repositoryMain = repositoryMain;

                }


                #region

                /// <summary>
                /// Gets all objects
                /// 
                /// Simplify the Property type data
                /// </summary>
                /// <param name="appendPrivileges">Privilege Management</param>
                /// <param name="filter">QRS query attributes</param>
                /// <param name="orderBy">Sort</param>
                [StandardMethod(StandardMethod.BaseObject_GetAllAsCondensed)]
                [HTTPSignature("GET", "/qrs", "/event?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<EventCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    // Optional arguments add a query key only when they are non-null.
                    var Parameters = new Dictionary<String, String>();

                    // bool.ToString is lowercased so the query value is "true" or "false".
                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) Parameters.Add("filter", filter);
                    if (orderBy != null) Parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<EventCondensed>>(
                        "/event"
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
                [StandardMethod(StandardMethod.BaseObject_GetAll)]
                [HTTPSignature("GET", "/qrs", "/event/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Event> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    var Parameters = new Dictionary<String, String>();

                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) Parameters.Add("filter", filter);
                    if (orderBy != null) Parameters.Add("orderby", orderBy);

                    // The "/full" suffix returns complete Event objects instead of condensed ones.
                    return _repositoryMain.RESTClient.Get<List<Event>>(
                        "/event/full"
                        , Parameters, null, true);



                }

                /// <summary>
                /// Query data by selection
                /// 
                /// Simplify the Property type data
                /// </summary>
                /// <param name="id">Selection ID</param>
                /// <param name="appendPrivileges">Privilege Management</param>
                /// <param name="filter">QRS query attributes</param>
                /// <param name="orderBy">Sort</param>
                [StandardMethod(StandardMethod.BaseObject_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/event?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<EventCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    var Parameters = new Dictionary<String, String>();

                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) Parameters.Add("filter", filter);
                    if (orderBy != null) Parameters.Add("orderby", orderBy);

                    // The selection id goes into the path; the other arguments are query keys.
                    return _repositoryMain.RESTClient.Get<List<EventCondensed>>(
                        "/selection/" + id + "/event"
                        , Parameters, null, true);



                }

                /// <summary>
                /// Query data by selection
                /// 
                /// Gets all data details
                /// </summary>
                /// <param name="id">Selection ID</param>
                /// <param name="appendPrivileges">Privilege Management</param>
                /// <param name="filter">QRS query attributes</param>
                /// <param name="orderBy">Sort</param>
                [StandardMethod(StandardMethod.BaseObject_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/event/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<Event> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {

                    var Parameters = new Dictionary<String, String>();

                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) Parameters.Add("filter", filter);
                    if (orderBy != null) Parameters.Add("orderby", orderBy);

                    return _repositoryMain.RESTClient.Get<List<Event>>(
                        "/selection/" + id + "/event/full"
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
                [StandardMethod(StandardMethod.BaseObject_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/event/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {

                    // skip and take are sent as decimal strings only when they are given. Leaving
                    // them out leaves paging to the server.
                    var Parameters = new Dictionary<String, String>();

                    if (filter != null) Parameters.Add("filter", filter);
                    if (skip != null) Parameters.Add("skip", skip.ToString());
                    if (take != null) Parameters.Add("take", take.ToString());
                    if (sortColumn != null) Parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) Parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The same tableDefinition object is posted now and passed to PatchTable next.
                    var Response =
                        _repositoryMain.RESTClient.Post<TableDefinition, Table>(
                         "/event/table"
                        , tableDefinition, Parameters, null, true);

                    // The raw response is reconciled with the posted definition before it is
                    // returned.
                    return InterfaceSupport.PatchTable(Response,
                        tableDefinition
                        );

                }

                /// <summary>
                /// Create a table for a specific selection
                ///  
                /// 象是一個組合兩個維度的資料, 由一個模板(Template)設定建構出來的
                /// 
                /// Special mode (X-D composite data)
                /// </summary>
                /// <param name="selectionid">Selection ID</param>
                /// <param name="tableDefinition">Table Template</param>
                /// <param name="filter">QRS query attributes</param>
                /// <param name="skip">Number of rows to skip</param>
                /// <param name="take">Number of rows to take</param>
                /// <param name="sortColumn">Sort Column</param>
                /// <param name="orderAscending">Whether to sort ascending</param>
                [StandardMethod(StandardMethod.BaseObject_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{selectionid}/event/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection(Guid selectionid, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {

                    var Parameters = new Dictionary<String, String>();

                    if (filter != null) Parameters.Add("filter", filter);
                    if (skip != null) Parameters.Add("skip", skip.ToString());
                    if (take != null) Parameters.Add("take", take.ToString());
                    if (sortColumn != null) Parameters.Add("sortColumn", sortColumn);
                    if (orderAscending != null) Parameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // Here the path parameter is named selectionid, which matches the placeholder
                    // in the attribute.
                    var Response =
                        _repositoryMain.RESTClient.Post<TableDefinition, Table>(
                         "/selection/" + selectionid + "/event/table"
                        , tableDefinition, Parameters, null, true);

                    // The table is patched the same way as in CreateTable.
                    return InterfaceSupport.PatchTable(Response,
                        tableDefinition
                        );

                }

                #endregion

            }
        }
    }
}
