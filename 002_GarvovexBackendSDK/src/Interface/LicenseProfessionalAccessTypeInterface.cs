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
			/// <summary>
			/// This class wraps every access-type endpoint under "/license/professionalaccesstype"
			/// and the matching "/selection/{id}/..." routes. All calls go through the owning
			/// repository's RESTClient.
			/// </summary>
			public class LicenseProfessionalAccessTypeInterface
			{
				private readonly Repository.Main _repositoryMain;

				public LicenseProfessionalAccessTypeInterface(Main repositoryMain)
				{
					// The owner is stored, not copied, so every call uses that repository's
					// current RESTClient and its Deletes list. If a null owner is passed, the
					// failure shows up only at the first call, as a NullReferenceException.
					_repositoryMain = repositoryMain;
				}

				#region Methods Extended REST Calls

				/// <summary>
				/// Get all license professional access type based on selection criteria
				/// </summary>
				/// <param name="id">unique identifier of selection</param>
				/// <param name="appendPrivileges">append privilege information to each entity</param>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				/// <param name="orderBy">string representing list of columns for sorting</param>
				[StandardMethodAttribute(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/license/professionalaccesstype?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<LicenseProfessionalAccessTypeCondensed> GetAllAsCondensedBySelection(Guid id, Boolean? appendPrivileges = null, String filter = null, String orderBy = null)
				{
					var extendedGetAllAsCondensedBySelection = new Dictionary<String, String>();
					// Each optional argument is added only when it is non-null. This means every
					// key is added at most once, so Dictionary.Add cannot throw on a duplicate
					// key. It also means an omitted argument sends no key at all, rather than an
					// empty value.
					if (appendPrivileges != null) extendedGetAllAsCondensedBySelection.Add("privileges", appendPrivileges.ToString().ToLower());
					// A filter given here takes the place of the selection's own filter; it does
					// not narrow it further. An empty string is not null, so it is still sent as
					// "filter=".
					if (filter != null) extendedGetAllAsCondensedBySelection.Add("filter", filter);
					// The query key is the lowercase "orderby", while the table calls use
					// "sortColumn". Keep each key exactly as the route in the attribute expects.
					if (orderBy != null) extendedGetAllAsCondensedBySelection.Add("orderby", orderBy);

					// This is the condensed list for the selection. The "/full" variant below
					// returns whole entities for the same selection.
					return _repositoryMain.RESTClient.Get<List<LicenseProfessionalAccessTypeCondensed>>("/selection/" + id + "/license/professionalaccesstype", extendedGetAllAsCondensedBySelection);
				}

				/// <summary>
				/// Get all license professional access type based on selection criteria
				/// </summary>
				/// <param name="id">unique identifier of selection</param>
				/// <param name="appendPrivileges">append privilege information to each entity</param>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				/// <param name="orderBy">string representing list of columns for sorting</param>
				[StandardMethodAttribute(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/license/professionalaccesstype/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<LicenseProfessionalAccessType> GetAllBySelection(Guid id, Boolean? appendPrivileges = null, String filter = null, String orderBy = null)
				{
					var extendedGetAllBySelection = new Dictionary<String, String>();
					if (appendPrivileges != null) extendedGetAllBySelection.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) extendedGetAllBySelection.Add("filter", filter);
					if (orderBy != null) extendedGetAllBySelection.Add("orderby", orderBy);

					// This route differs from the condensed call only by the "/full" suffix and
					// the element type of the result.
					return _repositoryMain.RESTClient.Get<List<LicenseProfessionalAccessType>>("/selection/" + id + "/license/professionalaccesstype/full", extendedGetAllBySelection);
				}

				/// <summary>
				/// Get count of license professional access type
				/// </summary>
				/// <param name="id">unique identifier of selection</param>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				[StandardMethodAttribute(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/license/professionalaccesstype/count?filter={filter}")]
				public Int32 GetCountBySelection(Guid id, String filter = null)
				{
					var extendedGetCountBySelection = new Dictionary<String, String>();
					// A count takes no privileges or ordering, so only the filter can change the
					// result.
					if (filter != null) extendedGetCountBySelection.Add("filter", filter);

					// The server returns the count as a plain Int32. For example, a selection of
					// 12 types narrowed by a filter to 3 returns 3.
					return _repositoryMain.RESTClient.Get<Int32>("/selection/" + id + "/license/professionalaccesstype/count", extendedGetCountBySelection);
				}

				/// <summary>
				/// Get all license professional access type based on selection criteria
				/// </summary>
				/// <param name="id">unique identifier of selection</param>
				/// <param name="appendPrivileges">append privilege information to each entity</param>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				[StandardMethodAttribute(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/license/professionalaccesstype/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, Boolean? appendPrivileges = null, String filter = null)
				{
					var extendedGetSyntheticBySelection = new Dictionary<String, String>();
					// The flag is lowered in the same way as everywhere else, so Boolean? true is
					// sent as "privileges=true".
					if (appendPrivileges != null) extendedGetSyntheticBySelection.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) extendedGetSyntheticBySelection.Add("filter", filter);

					// The synthetic entity merges the selected items into one editable root.
					// UpdateSelectionBySynthetic sends an entity of this same shape back.
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/license/professionalaccesstype/synthetic", extendedGetSyntheticBySelection);
				}

				/// <summary>
				/// Create table
				/// </summary>
				/// <param name="tableDefinition">Definition of table to be created</param>
				/// <param name="filter">string filter to apply</param>
				/// <param name="skip">number of entities to be skipped</param>
				/// <param name="take">number of entities to be returned</param>
				/// <param name="sortColumn">column to be used for sorting</param>
				/// <param name="orderAscending">indication if sorting order is ascending</param>
				[StandardMethodAttribute(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/license/professionalaccesstype/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, String filter = null, Int32? skip = null, Int32? take = null, String sortColumn = null, Boolean? orderAscending = null)
				{
					var extendedCreateTable = new Dictionary<String, String>();
					if (filter != null) extendedCreateTable.Add("filter", filter);
					// Int32 values are sent as their decimal text. For example, skip 20 and take
					// 10 give "skip=20&take=10", which is the third page of 10 rows. A null value
					// omits the key, so no paging is applied from this side.
					if (skip != null) extendedCreateTable.Add("skip", skip.ToString());
					if (take != null) extendedCreateTable.Add("take", take.ToString());
					if (sortColumn != null) extendedCreateTable.Add("sortColumn", sortColumn);
					// This uses the same lowering as the privileges flag, so false is sent as
					// "orderAscending=false". When the value is null, no direction is sent.
					if (orderAscending != null) extendedCreateTable.Add("orderAscending", orderAscending.ToString().ToLower());

					// The server's table passes through InterfaceSupport.PatchTable together with
					// the original definition before it is returned. The caller therefore receives
					// the patched table, not the raw response.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/license/professionalaccesstype/table", tableDefinition, extendedCreateTable), tableDefinition);
				}

				/// <summary>
				/// Create table by selection
				/// </summary>
				/// <param name="id">unique identifier of selection</param>
				/// <param name="tableDefinition">Definition of table to be created</param>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				/// <param name="skip">number of entities to be skipped</param>
				/// <param name="take">number of entities to be returned</param>
				/// <param name="sortColumn">column to be used for sorting</param>
				/// <param name="orderAscending">indication if sorting order is ascending</param>
				[StandardMethodAttribute(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/license/professionalaccesstype/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, String filter = null, Int32? skip = null, Int32? take = null, String sortColumn = null, Boolean? orderAscending = null)
				{
					var extendedCreateTableBySelection = new Dictionary<String, String>();
					if (filter != null) extendedCreateTableBySelection.Add("filter", filter);
					if (skip != null) extendedCreateTableBySelection.Add("skip", skip.ToString());
					if (take != null) extendedCreateTableBySelection.Add("take", take.ToString());
					if (sortColumn != null) extendedCreateTableBySelection.Add("sortColumn", sortColumn);
					if (orderAscending != null) extendedCreateTableBySelection.Add("orderAscending", orderAscending.ToString().ToLower());

					// This is the selection-scoped form of CreateTable. It takes the same
					// definition and the same patch step, and the selection id goes in the path.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/license/professionalaccesstype/table", tableDefinition, extendedCreateTableBySelection), tableDefinition);
				}

				/// <summary>
				/// Create selection by type
				/// </summary>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				[StandardMethodAttribute(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/license/professionalaccesstype?filter={filter}")]
				public Selection CreateSelectionByType(String filter = null)
				{
					var extendedCreateSelectionByType = new Dictionary<String, String>();
					// The filter alone decides which access types go into the new selection.
					// Passing null sends no filter at all.
					if (filter != null) extendedCreateSelectionByType.Add("filter", filter);

					// The POST carries no body (null as Object), so the query string is the only
					// input. The returned Selection holds the id that the "BySelection" methods
					// expect.
					return _repositoryMain.RESTClient.Post<Object, Selection>("/selection/license/professionalaccesstype", null, extendedCreateSelectionByType);
				}

				/// <summary>
				/// Update selection by synthetic entity
				/// </summary>
				/// <param name="id">unique identifier of selection</param>
				/// <param name="item">synthetic entity to be updated</param>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				[StandardMethodAttribute(StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs", "/selection/{id}/license/professionalaccesstype/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, String filter = null)
				{
					var extendedUpdateSelectionBySynthetic = new Dictionary<String, String>();
					if (filter != null) extendedUpdateSelectionBySynthetic.Add("filter", filter);

					// This call returns nothing. The server applies the synthetic entity's changes
					// to every item in the selection, or to the filtered subset when a filter is
					// given.
					_repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/" + id + "/license/professionalaccesstype/synthetic", item, extendedUpdateSelectionBySynthetic);
				}

				/// <summary>
				/// Delete by selection
				/// </summary>
				/// <param name="id">unique identifier of selection</param>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				[StandardMethodAttribute(StandardMethod.Extended_DeleteBySelection)]
				[HTTPSignature("DELETE", "/qrs", "/selection/{id}/license/professionalaccesstype?filter={filter}")]
				public void DeleteBySelection(Guid id, String filter = null)
				{
					var extendedDeleteBySelection = new Dictionary<String, String>();
					// With a filter, only the matching members of the selection are deleted.
					// Without one, the request applies to the whole selection.
					if (filter != null) extendedDeleteBySelection.Add("filter", filter);

					// This bulk delete does not touch the repository's Deletes list. Queued
					// cleanup actions for these ids still remain and will run later.
					_repositoryMain.RESTClient.Delete("/selection/" + id + "/license/professionalaccesstype", extendedDeleteBySelection);
				}

				#endregion

				#region Methods Generic REST Calls

				/// <summary>
				/// Get existing license professional access type
				/// </summary>
				/// <param name="id">identity of entity to be returned</param>
				/// <param name="appendPrivileges">append privilege information to entity</param>
				[StandardMethodAttribute(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/license/professionalaccesstype/{id}?privileges={appendPrivileges}")]
				public LicenseProfessionalAccessType Get(Guid id, Boolean? appendPrivileges = null)
				{
					var get = new Dictionary<String, String>();
					// Passing Boolean? null sends no key, which is not the same as explicitly
					// sending "privileges=false".
					if (appendPrivileges != null) get.Add("privileges", appendPrivileges.ToString().ToLower());

					return _repositoryMain.RESTClient.Get<LicenseProfessionalAccessType>("/license/professionalaccesstype/" + id, get);
				}

				/// <summary>
				/// Get all condensed license professional access type
				/// </summary>
				/// <param name="appendPrivileges">append privilege information to each entity</param>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				/// <param name="orderBy">string representing list of columns for sorting</param>
				[StandardMethodAttribute(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/license/professionalaccesstype?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<LicenseProfessionalAccessTypeCondensed> GetAllAsCondensed(Boolean? appendPrivileges = null, String filter = null, String orderBy = null)
				{
					var getAll = new Dictionary<String, String>();
					if (appendPrivileges != null) getAll.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) getAll.Add("filter", filter);
					if (orderBy != null) getAll.Add("orderby", orderBy);

					// The same key rules as the selection variants apply, but with no selection,
					// so the filter applies to every access type.
					return _repositoryMain.RESTClient.Get<List<LicenseProfessionalAccessTypeCondensed>>("/license/professionalaccesstype", getAll);
				}

				/// <summary>
				/// Get all license professional access type
				/// </summary>
				/// <param name="appendPrivileges">append privilege information to each entity</param>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				/// <param name="orderBy">string representing list of columns for sorting</param>
				[StandardMethodAttribute(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/license/professionalaccesstype/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<LicenseProfessionalAccessType> GetAll(Boolean? appendPrivileges = null, String filter = null, String orderBy = null)
				{
					var getAll = new Dictionary<String, String>();
					if (appendPrivileges != null) getAll.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) getAll.Add("filter", filter);
					if (orderBy != null) getAll.Add("orderby", orderBy);

					// This call returns whole entities. GetAllAsCondensed above hits the same path
					// without "/full".
					return _repositoryMain.RESTClient.Get<List<LicenseProfessionalAccessType>>("/license/professionalaccesstype/full", getAll);
				}

				/// <summary>
				/// Get count of license professional access type
				/// </summary>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				[StandardMethodAttribute(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/license/professionalaccesstype/count?filter={filter}")]
				public Int32 GetCount(String filter = null)
				{
					var getCount = new Dictionary<String, String>();
					if (filter != null) getCount.Add("filter", filter);

					// This count covers every access type that matches the filter, or all of them
					// when the filter is null.
					return _repositoryMain.RESTClient.Get<Int32>("/license/professionalaccesstype/count", getCount);
				}

				/// <summary>
				/// Create new license professional access type
				/// </summary>
				/// <param name="item">entity to be created</param>
				/// <param name="appendPrivileges">append privilege information to created entity</param>
				/// <param name="excludeFromCleanUp">exclude entity from automatic clean up</param>
				[StandardMethodAttribute(StandardMethod.CRUD_Add)]
				[HTTPSignature("POST", "/qrs", "/license/professionalaccesstype?privileges={appendPrivileges}")]
				public LicenseProfessionalAccessType Add(LicenseProfessionalAccessType item, Boolean? appendPrivileges = null, Boolean excludeFromCleanUp = false)
				{
					var privileges = new Dictionary<String, String>();
					if (appendPrivileges != null) privileges.Add("privileges", appendPrivileges.ToString().ToLower());

					// The item is replaced by the server's response, so the returned object
					// carries the server-assigned ID.
					item = _repositoryMain.RESTClient.Post<LicenseProfessionalAccessType>("/license/professionalaccesstype", item, privileges);

					// The lambda captures the variable item after it has been reassigned, so
					// cleanup deletes the ID the server returned, not the one that was sent. Pass
					// excludeFromCleanUp = true to keep the created type when the repository runs
					// its Deletes.
					if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));

					// The returned entity is the server's copy, not the instance that was passed
					// in.
					return item;
				}

				/// <summary>
				/// Add set of new license professional access type
				/// </summary>
				/// <param name="items">set of entity to be created</param>
				/// <param name="appendPrivileges">append privilege information to created entity</param>
				[StandardMethodAttribute(StandardMethod.CRUD_AddMany)]
				[HTTPSignature("POST", "/qrs", "/license/professionalaccesstype/many?privileges={appendPrivileges}")]
				public List<LicenseProfessionalAccessType> AddMany(List<LicenseProfessionalAccessType> items, Boolean? appendPrivileges = null)
				{
					var privileges = new Dictionary<String, String>();
					if (appendPrivileges != null) privileges.Add("privileges", appendPrivileges.ToString().ToLower());

					// All items are posted in one request. Unlike Add, no cleanup deletes are
					// queued for the created entities.
					return _repositoryMain.RESTClient.Post<List<LicenseProfessionalAccessType>>("/license/professionalaccesstype/many", items, privileges);
				}

				/// <summary>
				/// Preview creating new license professional access type privilege
				/// </summary>
				/// <param name="item">entity to be created</param>
				[StandardMethodAttribute(StandardMethod.CRUD_PreviewCreatePrivilege)]
				[HTTPSignature("POST", "/qrs", "/license/professionalaccesstype/previewcreateprivilege")]
				public bool PreviewCreatePrivilege(LicenseProfessionalAccessType item)
				{
					// The server answers whether creation would be allowed; nothing is created.
					return _repositoryMain.RESTClient.Post<LicenseProfessionalAccessType, Boolean>("/license/professionalaccesstype/previewcreateprivilege", item);
				}

				/// <summary>
				/// Update existing license professional access type
				/// </summary>
				/// <param name="id">identity of entity to be updated</param>
				/// <param name="item">entity to be updated</param>
				/// <param name="appendPrivileges">append privilege information to updated entity</param>
				[StandardMethodAttribute(StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs", "/license/professionalaccesstype/{id}?privileges={appendPrivileges}")]
				public LicenseProfessionalAccessType Update(Guid id, LicenseProfessionalAccessType item, Boolean? appendPrivileges = null)
				{
					var privileges = new Dictionary<String, String>();
					if (appendPrivileges != null) privileges.Add("privileges", appendPrivileges.ToString().ToLower());

					// The id in the path picks the entity to update. The body is the full item,
					// and only the privileges flag goes in the query.
					return _repositoryMain.RESTClient.Put<LicenseProfessionalAccessType>("/license/professionalaccesstype/" + id, item, privileges);
				}

				/// <summary>
				/// Delete existing license professional access type
				/// </summary>
				/// <param name="id">identity of entity to be deleted</param>
				[StandardMethodAttribute(StandardMethod.CRUD_Delete)]
				[HTTPSignature("DELETE", "/qrs", "/license/professionalaccesstype/{id}")]
				public void Delete(Guid id)
				{
					// Deleting an id that Add also queued for cleanup leaves that queued action in
					// place, so it will issue a second delete for the same id later.
					_repositoryMain.RESTClient.Delete("/license/professionalaccesstype/" + id);
				}

				#endregion
			}
		}
	}
}
