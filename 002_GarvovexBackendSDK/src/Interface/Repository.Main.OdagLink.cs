/*
 * Exposes OdagLink endpoints as typed methods on OdagLinkInterface, which keeps the
 * Repository.Main it was constructed with and sends every request through that object's
 * RESTClient. Each method collects its non-null options into a query dictionary, builds the path
 * with the selection or record Guid where needed, and returns the deserialized response.
 * Selection-scoped calls go under /selection/{id}/odaglink and the rest under /odaglink. The
 * methods read, count, build tables, create and update selections, and delete by selection; none
 * of them registers anything in Deletes.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Interface.Exceptions;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        // This is the main interface class which handles all endpoints as well as Extended Methods
        public partial class Main : IRESTInterface
        {
            public partial class OdagLinkInterface
            {
                /// <summary>
                /// Set once in the constructor and read by every method for its RESTClient;
                /// readonly keeps the instance tied to one repository.
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                /// The reference is stored without a check, so a null repositoryMain surfaces as a
                /// NullReferenceException at the first request rather than here.
                /// </summary>
                public OdagLinkInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }


                #region Extended_GetAllAsCondensedBySelection
                /// <summary>
                /// Fetches the links in selection id as condensed records; each option is sent only
                /// if the caller supplied it.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/odaglink?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<OdagLinkCondensed> GetAllAsCondensedBySelection( Guid id,		Nullable<bool> appendPrivileges=null,
					string filter=null, string orderBy=null)
                {
                    IDictionary<string, string> parameters=new Dictionary<string, string>();
                    // Lowering turns "True" into "true"; without it the query would carry the
                    // capitalised form bool.ToString produces.
                    if (appendPrivileges!=null)	parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter!=null)	parameters.Add("filter", filter);
                    // Stored under the lowercase key orderby even though the argument is named
                    // orderBy.
                    if (orderBy!=null)	parameters.Add("orderby", orderBy);


                    // The Guid's default ToString yields the hyphenated form, so the path reads
                    // /selection/{guid}/odaglink.
                    return _repositoryMain.RESTClient.Get<List<OdagLinkCondensed>>("/selection/"+id+"/odaglink", parameters);
                }
                #endregion


                #region Extended_GetAllBySelection
                /// <summary>
                /// Same options as the condensed call, but the /full route returns whole OdagLink
                /// records.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/odaglink/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<OdagLink> GetAllBySelection( Guid id,		Nullable<bool> appendPrivileges=null,
					string filter=null, string orderBy=null)
                {
                    IDictionary<string, string> parameters=new Dictionary<string, string>();
                    if (appendPrivileges!=null)	parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter!=null)	parameters.Add("filter", filter);
                    if (orderBy!=null)	parameters.Add("orderby", orderBy);


                    return _repositoryMain.RESTClient.Get<List<OdagLink>>("/selection/"+id+"/odaglink/full", parameters);
                }
                #endregion


                #region Extended_GetCountBySelection
                /// <summary>
                /// A count takes only a filter; when filter is null the dictionary stays empty and
                /// the whole selection is counted.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/odaglink/count?filter={filter}")]
                public int GetCountBySelection( Guid id,		
					string filter=null)
                {
                    IDictionary<string, string> parameters=new Dictionary<string, string>();
                    if (filter!=null)	parameters.Add("filter", filter);


                    return _repositoryMain.RESTClient.Get<int>("/selection/"+id+"/odaglink/count", parameters);
                }
                #endregion


                #region Extended_GetSyntheticBySelection
                /// <summary>
                /// Privileges and filter are both optional; the result is a SyntheticRootEntity
                /// rather than a list.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/odaglink/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection( Guid id,		Nullable<bool> appendPrivileges=null,
					string filter=null)
                {
                    IDictionary<string, string> parameters=new Dictionary<string, string>();
                    if (appendPrivileges!=null)	parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter!=null)	parameters.Add("filter", filter);


                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/"+id+"/odaglink/synthetic", parameters);
                }
                #endregion


                #region Extended_CreateTable
                /// <summary>
                /// Builds a table over links from tableDefinition, with paging through skip and
                /// take and sorting through sortColumn and orderAscending.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/odaglink/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable( TableDefinition tableDefinition,			string filter=null, Nullable<int> skip=null, Nullable<int> take=null, 		string sortColumn=null, Nullable<bool> orderAscending=null)
                {
                    IDictionary<string, string> parameters=new Dictionary<string, string>();
                    if (filter!=null)	parameters.Add("filter", filter);
                    // Paging values are sent only when set; skip 0 is still sent as skip=0,
                    // because only null is skipped.
                    if (skip!=null)	parameters.Add("skip", skip.ToString());
                    if (take!=null)	parameters.Add("take", take.ToString());
                    if (sortColumn!=null)	parameters.Add("sortColumn", sortColumn);
                    // A false value is sent as orderAscending=false; only null leaves the key out.
                    if (orderAscending!=null)	parameters.Add("orderAscending", orderAscending.ToString().ToLower());


                    // The posted definition and the returned Table are both handed to
                    // InterfaceSupport.PatchTable, and its result is returned in place of the raw
                    // response.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/odaglink/table", tableDefinition, parameters), tableDefinition);
                }
                #endregion


                #region Extended_CreateTableBySelection
                /// <summary>
                /// Identical to CreateTable except that the selection Guid narrows the rows through
                /// the path.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/odaglink/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTableBySelection( Guid id,		TableDefinition tableDefinition,		string filter=null, Nullable<int> skip=null, Nullable<int> take=null, 		string sortColumn=null, Nullable<bool> orderAscending=null)
                {
                    IDictionary<string, string> parameters=new Dictionary<string, string>();
                    if (filter!=null)	parameters.Add("filter", filter);
                    if (skip!=null)	parameters.Add("skip", skip.ToString());
                    if (take!=null)	parameters.Add("take", take.ToString());
                    if (sortColumn!=null)	parameters.Add("sortColumn", sortColumn);
                    if (orderAscending!=null)	parameters.Add("orderAscending", orderAscending.ToString().ToLower());


                    // The route differs from CreateTable only by the /selection/{id} prefix.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/"+id+"/odaglink/table", tableDefinition, parameters), tableDefinition);
                }
                #endregion


                #region Extended_CreateSelectionByType
                /// <summary>
                /// Creates a selection over links; the returned Selection comes from the server's
                /// response.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/odaglink?filter={filter}")]
                public Selection CreateSelectionByType( 					string filter=null)
                {
                    IDictionary<string, string> parameters=new Dictionary<string, string>();
                    if (filter!=null)	parameters.Add("filter", filter);


                    // The body is null, so the request carries only the path and the filter in its
                    // query.
                    return _repositoryMain.RESTClient.Post<Selection>("/selection/odaglink", null, parameters:parameters);
                }
                #endregion


                #region Extended_UpdateSelectionBySynthetic
                /// <summary>
                /// Sends item to the selection's synthetic route; nothing comes back to the caller.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/odaglink/synthetic?filter={filter}")]
                public void UpdateSelectionBySynthetic( Guid id,		SyntheticRootEntity item,		string filter=null)
                {
                    IDictionary<string, string> parameters=new Dictionary<string, string>();
                    if (filter!=null)	parameters.Add("filter", filter);


                // The Put result is not used, which is why the method can return void.
                _repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/"+id+"/odaglink/synthetic", item, parameters);

                }
                #endregion


                #region Extended_DeleteBySelection
                /// <summary>
                /// Deletes the links addressed by selection id, with filter added to the query only
                /// when set.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/odaglink?filter={filter}")]
                public void DeleteBySelection( Guid id,		
					string filter=null)
                {
                    IDictionary<string, string> parameters=new Dictionary<string, string>();
                    if (filter!=null)	parameters.Add("filter", filter);


                    // Unlike a single-record delete, this call passes the parameters dictionary
                    // along with the path.
                    _repositoryMain.RESTClient.Delete("/selection/"+id+"/odaglink", parameters);
                }
                #endregion


                #region CRUD - Get
                /// <summary>
                /// Fetches one link by id; privileges, when given, asks for them to be appended to
                /// the result.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/odaglink/{id}?privileges={appendPrivileges}")]
                public OdagLink Get( Guid id,		Nullable<bool> appendPrivileges=null)
                {
                    IDictionary<string, string> parameters=new Dictionary<string, string>();
                    if (appendPrivileges!=null)	parameters.Add("privileges", appendPrivileges.ToString().ToLower());


                    // The id is appended directly after /odaglink/, so an empty Guid is sent as
                    // all zeros rather than rejected.
                    return _repositoryMain.RESTClient.Get<OdagLink>("/odaglink/"+id, parameters);
                }
                #endregion


                #region CRUD - GetAllCondensed
                /// <summary>
                /// Lists links in condensed form across the type, not scoped to any selection.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/odaglink?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<OdagLinkCondensed> GetAllAsCondensed( Nullable<bool> appendPrivileges=null,
					string filter=null, string orderBy=null)
                {
                    IDictionary<string, string> parameters=new Dictionary<string, string>();
                    if (appendPrivileges!=null)	parameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter!=null)	parameters.Add("filter", filter);
                    if (orderBy!=null)	parameters.Add("orderby", orderBy);


                    // Sends to /odaglink with no suffix, which is the condensed route; the /full
                    // suffix is what GetAllBySelection uses for complete records.
                    return _repositoryMain.RESTClient.Get<List<OdagLinkCondensed>>("/odaglink", parameters);
                }
                #endregion

            }
        }
    }
}
