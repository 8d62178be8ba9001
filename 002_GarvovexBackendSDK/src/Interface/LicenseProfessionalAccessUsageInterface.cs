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
			public partial class LicenseProfessionalAccessUsageInterface
			{
				/// <summary>
				/// The owner is kept by reference, and every usage call goes through its
				/// RESTClient.
				/// </summary>
				private readonly Repository.Main _repositoryMain;

				public LicenseProfessionalAccessUsageInterface(Main repositoryMain)
				{
					// A null owner is only noticed at the first request, as a
					// NullReferenceException.
					_repositoryMain = repositoryMain;
				}

				#region Methods Extended REST Calls

				/// <summary>
				/// Get all license professional access usage based on selection criteria
				/// </summary>
				/// <param name="id">unique identifier of selection</param>
				/// <param name="appendPrivileges">append privilege information to each entity</param>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				/// <param name="orderBy">string representing list of columns for sorting</param>
				[StandardMethodAttribute(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/license/professionalaccessusage?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<LicenseProfessionalAccessUsageCondensed> GetAllAsCondensedBySelection(Guid id, Boolean? appendPrivileges = null, String filter = null, String orderBy = null)
				{
					var extendedGetAllAsCondensedBySelection = new Dictionary<String, String>();
					// "privileges" is added only when the flag has a value, as "true" or "false".
					// Null leaves the key out.
					if (appendPrivileges != null) extendedGetAllAsCondensedBySelection.Add("privileges", appendPrivileges.ToString().ToLower());
					// A filter here replaces the selection's filter. An empty string is still
					// sent, because only null omits the key.
					if (filter != null) extendedGetAllAsCondensedBySelection.Add("filter", filter);
					// The lowercase key "orderby" is what the route in the attribute uses.
					if (orderBy != null) extendedGetAllAsCondensedBySelection.Add("orderby", orderBy);

					// This returns the condensed usage records for the selection id in the path.
					return _repositoryMain.RESTClient.Get<List<LicenseProfessionalAccessUsageCondensed>>("/selection/" + id + "/license/professionalaccessusage", extendedGetAllAsCondensedBySelection);
				}

				/// <summary>
				/// Get all license professional access usage based on selection criteria
				/// </summary>
				/// <param name="id">unique identifier of selection</param>
				/// <param name="appendPrivileges">append privilege information to each entity</param>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				/// <param name="orderBy">string representing list of columns for sorting</param>
				[StandardMethodAttribute(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/license/professionalaccessusage/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<LicenseProfessionalAccessUsage> GetAllBySelection(Guid id, Boolean? appendPrivileges = null, String filter = null, String orderBy = null)
				{
					var extendedGetAllBySelection = new Dictionary<String, String>();
					if (appendPrivileges != null) extendedGetAllBySelection.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) extendedGetAllBySelection.Add("filter", filter);
					if (orderBy != null) extendedGetAllBySelection.Add("orderby", orderBy);

					// Only the "/full" suffix and the element type differ from the condensed call.
					return _repositoryMain.RESTClient.Get<List<LicenseProfessionalAccessUsage>>("/selection/" + id + "/license/professionalaccessusage/full", extendedGetAllBySelection);
				}

				/// <summary>
				/// Get count of license professional access usage
				/// </summary>
				/// <param name="id">unique identifier of selection</param>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				[StandardMethodAttribute(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/license/professionalaccessusage/count?filter={filter}")]
				public Int32 GetCountBySelection(Guid id, String filter = null)
				{
					var extendedGetCountBySelection = new Dictionary<String, String>();
					// The count ignores privileges, so only the filter is sent.
					if (filter != null) extendedGetCountBySelection.Add("filter", filter);

					// This is a plain Int32 from the server. For example, 40 usage records in a
					// selection with a filter that matches 5 return 5.
					return _repositoryMain.RESTClient.Get<Int32>("/selection/" + id + "/license/professionalaccessusage/count", extendedGetCountBySelection);
				}

				/// <summary>
				/// Get all license professional access usage based on selection criteria
				/// </summary>
				/// <param name="id">unique identifier of selection</param>
				/// <param name="appendPrivileges">append privilege information to each entity</param>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				[StandardMethodAttribute(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/license/professionalaccessusage/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, Boolean? appendPrivileges = null, String filter = null)
				{
					var extendedGetSyntheticBySelection = new Dictionary<String, String>();
					if (appendPrivileges != null) extendedGetSyntheticBySelection.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) extendedGetSyntheticBySelection.Add("filter", filter);

					// This returns one synthetic root built from the selected usage records.
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/license/professionalaccessusage/synthetic", extendedGetSyntheticBySelection);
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
				[HTTPSignature("POST", "/qrs", "/license/professionalaccessusage/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, String filter = null, Int32? skip = null, Int32? take = null, String sortColumn = null, Boolean? orderAscending = null)
				{
					var extendedCreateTable = new Dictionary<String, String>();
					if (filter != null) extendedCreateTable.Add("filter", filter);
					// Paging values go out as decimal text. For example, skip 0 and take 50 give
					// the first 50 rows.
					if (skip != null) extendedCreateTable.Add("skip", skip.ToString());
					if (take != null) extendedCreateTable.Add("take", take.ToString());
					if (sortColumn != null) extendedCreateTable.Add("sortColumn", sortColumn);
					// The ascending flag is lowered to "true" or "false", and null sends no
					// direction.
					if (orderAscending != null) extendedCreateTable.Add("orderAscending", orderAscending.ToString().ToLower());

					// The raw server table is passed to InterfaceSupport.PatchTable along with the
					// definition, and the patched result is what the caller gets.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/license/professionalaccessusage/table", tableDefinition, extendedCreateTable), tableDefinition);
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
				[HTTPSignature("POST", "/qrs", "/selection/{id}/license/professionalaccessusage/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, String filter = null, Int32? skip = null, Int32? take = null, String sortColumn = null, Boolean? orderAscending = null)
				{
					var extendedCreateTableBySelection = new Dictionary<String, String>();
					if (filter != null) extendedCreateTableBySelection.Add("filter", filter);
					if (skip != null) extendedCreateTableBySelection.Add("skip", skip.ToString());
					if (take != null) extendedCreateTableBySelection.Add("take", take.ToString());
					if (sortColumn != null) extendedCreateTableBySelection.Add("sortColumn", sortColumn);
					if (orderAscending != null) extendedCreateTableBySelection.Add("orderAscending", orderAscending.ToString().ToLower());

					// This follows the same steps as CreateTable, scoped by the selection id in
					// the path.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/license/professionalaccessusage/table", tableDefinition, extendedCreateTableBySelection), tableDefinition);
				}

				/// <summary>
				/// Create selection by type
				/// </summary>
				/// <param name="filter">string filter to apply, overrides filter given in selection</param>
				[StandardMethodAttribute(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/license/professionalaccessusage?filter={filter}")]
				public Selection CreateSelectionByType(String filter = null)
				{
					var extendedCreateSelectionByType = new Dictionary<String, String>();
					// Only the filter decides which usage records the new selection holds.
					if (filter != null) extendedCreateSelectionByType.Add("filter", filter);

					// The POST has a null body, so all input is in the query. The returned
					// selection's id is what the BySelection calls take.
					return _repositoryMain.RESTClient.Post<Object, Selection>("/selection/license/professionalaccessusage", null, extendedCreateSelectionByType);
				}

				#endregion

				#region Methods Generic REST Calls

				/// <summary>
				/// Get existing license professional access usage
				/// </summary>
				/// <param name="id">identity of entity to be returned</param>
				/// <param name="appendPrivileges">append privilege information to entity</param>
				[StandardMethodAttribute(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/license/professionalaccessusage/{id}?privileges={appendPrivileges}")]
				public LicenseProfessionalAccessUsage Get(Guid id, Boolean? appendPrivileges = null)
				{
					var get = new Dictionary<String, String>();
					// The flag is sent only when it has a value, lowered to match the other calls.
					if (appendPrivileges != null) get.Add("privileges", appendPrivileges.ToString().ToLower());

					// The id is appended in its default Guid form to fetch one usage record.
					return _repositoryMain.RESTClient.Get<LicenseProfessionalAccessUsage>("/license/professionalaccessusage/" + id, get);
				}

				#endregion
			}
		}
	}
}
