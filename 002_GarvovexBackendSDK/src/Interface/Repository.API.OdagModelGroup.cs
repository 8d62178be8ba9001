using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

// ReSharper disable RedundantNameQualifier

namespace Garvovex.Backend.SDK.Interface
{
	// ReSharper disable once RedundantExtendsListEntry
	public abstract partial class Repository
	{
		// ReSharper disable once RedundantExtendsListEntry
		public partial class Main
		{
			/// <summary>
			/// Exposes standard methods from the Garvovex Sense Repository REST API related to the <see cref="OdagModelGroup"/> type.
			/// </summary>
			public partial class OdagModelGroupInterface
			{
				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/odagmodelgroup/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					// A null argument leaves its key out of the query entirely, so the request
					// carries only the options the caller set. Each key is added at most once,
					// which keeps Dictionary.Add from throwing on a duplicate.
					var parameters = new Dictionary<string, string>();

					if (filter != null)
						parameters.Add("filter", filter);
					// For example, skip = 100 becomes "100". Paging is passed through unchecked,
					// so negative or zero values reach the server as given.
					if (skip != null)
						parameters.Add("skip", skip.ToString());
					if (take != null)
						parameters.Add("take", take.ToString());
					if (sortColumn != null)
						parameters.Add("sortColumn", sortColumn);
					// bool.ToString yields "True" or "False". Lower-casing sends "true" or
					// "false", the spelling used for every boolean query value in this class.
					if (orderAscending != null)
						parameters.Add("orderAscending", orderAscending.ToString().ToLower());

					// The server's table is handed to PatchTable together with the definition that
					// produced it, so the same definition object must be passed to both calls.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>($"/selection/{id}/odagmodelgroup/table", tableDefinition, parameters), tableDefinition);
				}

				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/odagmodelgroup?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					var parameters = new Dictionary<string, string>();

					if (filter != null)
						parameters.Add("filter", filter);

					// The POST has no body, so null is sent as the payload and only the optional
					// filter tells the server which model groups the selection covers.
					return _repositoryMain.RESTClient.Post<object, Selection>("/selection/odagmodelgroup", null, parameters);
				}
				/// <summary>
				/// Updates the selection with a new synthetic model configuration.
				/// </summary>
				/// <param name="id"></param>
				/// <param name="item"></param>
				/// <param name="filter"></param>
				[StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs", "/selection/{id}/odagmodelgroup/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					// Only filter is optional here. The synthetic item goes in the body and the
					// selection id goes in the path.
					var parameters = new Dictionary<string, string>();

					if (filter != null)
						parameters.Add("filter", filter);

					_repositoryMain.RESTClient.Put($"/selection/{id}/odagmodelgroup/synthetic", item, parameters);
				}
				/// <summary>
				/// Deletes selection.
				/// </summary>
				/// <param name="id"></param>
				/// <param name="filter"></param>
				[StandardMethod(StandardMethod.Extended_DeleteBySelection)]
				[HTTPSignature("DELETE", "/qrs", "/selection/{id}/odagmodelgroup?filter={filter}")]
				public void DeleteBySelection(Guid id, string filter = null)
				{
					var parameters = new Dictionary<string, string>();

					if (filter != null)
						parameters.Add("filter", filter);

					// This removes the objects matched by the selection and filter, not a single
					// model group by ID.
					_repositoryMain.RESTClient.Delete($"/selection/{id}/odagmodelgroup", parameters);
				}

				/// <summary>
				/// Gets the Odag model group with the specified Odag model group ID.
				/// </summary>
				/// <param name="id">ID of the Odag model group.</param>
				/// <param name="appendPrivileges">Defines if target privileges should be included in returned list of objects.</param>
				/// <returns>If the given ID exists, the Odag model group with that ID; otherwise, <c>null</c>.</returns>
				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/odagmodelgroup/{id}?privileges={appendPrivileges}")]
				public OdagModelGroup Get(Guid id, bool? appendPrivileges = null)
				{
					var parameters = new Dictionary<string, string>();

					// Sent as "true" or "false". When null, the key is omitted and the server's
					// default privilege behaviour applies.
					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());

					return _repositoryMain.RESTClient.Get<OdagModelGroup>($"/odagmodelgroup/{id}", parameters);
				}

				/// <summary>
				/// Gets all Odag model groups as Condensed.
				/// </summary>
				/// <param name="appendPrivileges">Defines if target privileges should be included in returned list of objects.</param>
				/// <param name="filter">Filtering of objects to be returned.</param>
				/// <param name="orderBy">Sorts the objects to be returned based on a given property.</param>
				/// <returns>List of Odag model groups.</returns>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/odagmodelgroup?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<OdagModelGroupCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					// The keys are "privileges", "filter" and "orderby". "orderby" is lower-case
					// even though the parameter is orderBy, matching the HTTPSignature resource.
					var parameters = new Dictionary<string, string>();

					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						parameters.Add("filter", filter);
					if (orderBy != null)
						parameters.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<OdagModelGroupCondensed>>("/odagmodelgroup", parameters);
				}

				/// <summary>
				/// Gets all Odag model groups.
				/// </summary>
				/// <param name="appendPrivileges">Defines if target privileges should be included in returned list of objects.</param>
				/// <param name="filter">Filtering of objects to be returned.</param>
				/// <param name="orderBy">Sorts the objects to be returned based on a given property.</param>
				/// <returns>List of Odag model groups.</returns>
				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/odagmodelgroup/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<OdagModelGroup> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					// Same query shape as GetAllAsCondensed. Only the "/full" path differs, so the
					// full entity is returned instead of the condensed form.
					var parameters = new Dictionary<string, string>();

					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						parameters.Add("filter", filter);
					if (orderBy != null)
						parameters.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<OdagModelGroup>>("/odagmodelgroup/full", parameters);
				}

				/// <summary>
				/// Gets number of Odag model groups matching the filter.
				/// </summary>
				/// <param name="filter">Filtering of objects to be returned.</param>
				/// <returns>Number of Odag model groups matching the filter.</returns>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/odagmodelgroup/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					var parameters = new Dictionary<string, string>();

					if (filter != null)
						parameters.Add("filter", filter);

					// The count endpoint is deserialized straight to int.
					return _repositoryMain.RESTClient.Get<int>("/odagmodelgroup/count", parameters);
				}

				/// <summary>
				/// Creates a new Odag model group.
				/// </summary>
				/// <param name="item">Odag model group to be created. A new unique identifier will be created and assigned to the Odag model group.</param>
				/// <param name="appendPrivileges">Defines if target privileges should be included in returned list of objects.</param>
				/// <param name="excludeFromCleanUp">Excludes the object from the internal clean-up process, avoiding it to be deleted when all unit tests are executed. NOTA BENE: It is recommended to set this to true and deleting the object by using the <see cref="Repository.Main.OdagModelGroupInterface.Delete"/> method directly.</param>
				/// <returns>The created Odag model group (updated with target privileges if requested).</returns>
				[StandardMethod(StandardMethod.CRUD_Add)]
				[HTTPSignature("POST", "/qrs", "/odagmodelgroup?privileges={appendPrivileges}")]
				public OdagModelGroup Add(OdagModelGroup item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
				{
					var parameters = new Dictionary<string, string>();

					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());

					// item is reassigned to the server's response so that the cleanup lambda below
					// reads the ID the server assigned, not the one the caller supplied.
					item = _repositoryMain.RESTClient.Post("/odagmodelgroup", item, parameters);

					// Cleanup is registered only after the POST returns. If Post throws, nothing
					// is queued. The lambda captures item, so it deletes whatever ID item holds
					// when the queued deletes run.
					if (!excludeFromCleanUp)
						_repositoryMain.Deletes.Add(() => Delete(item.ID));

					return item;
				}
				/// <summary>
				/// Creates multiple Odag model group.
				/// </summary>
				/// <param name="items">Odag model group to be created. A new unique identifier will be created and assigned to the Odag model group.</param>
				/// <param name="appendPrivileges">Defines if target privileges should be included in returned list of objects.</param>
				/// <returns>The created Odag model group (updated with target privileges if requested).</returns>
				[StandardMethod(StandardMethod.CRUD_AddMany)]
				[HTTPSignature("POST", "/qrs", "/odagmodelgroup/many?privileges={appendPrivileges}")]
				public List<OdagModelGroup> AddMany(List<OdagModelGroup> items, bool? appendPrivileges = null)
				{
					// Items created through this method are never added to Deletes, whatever the
					// caller intends.
					var parameters = new Dictionary<string, string>();

					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());

					return _repositoryMain.RESTClient.Post("/odagmodelgroup/many", items, parameters);
				}

				/// <summary>
				/// Preview if a new Odag model group can be created by the current user.
				/// </summary>
				/// <param name="item">Odag model group preview.</param>
				/// <returns>True or false.</returns>
				[StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
				[HTTPSignature("POST", "/qrs", "/odagmodelgroup/previewcreateprivilege")]
				public bool PreviewCreatePrivilege(OdagModelGroup item)
				{
					// No query parameters are sent. The item is posted only to ask whether
					// creation would be allowed.
					return _repositoryMain.RESTClient.Post<OdagModelGroup, bool>("/odagmodelgroup/previewcreateprivilege", item);
				}

				/// <summary>
				/// Modifies the Odag model group with the specified ID.
				/// </summary>
				/// <param name="id">ID of the Odag model group to be updated</param>
				/// <param name="item">Odag model group to be updated.</param>
				/// <param name="appendPrivileges">Defines if target privileges should be included in returned list of objects.</param>
				/// <returns>The updated Odag model group (updated with target privileges if requested).</returns>
				[StandardMethod(StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs", "/odagmodelgroup/{id}?privileges={appendPrivileges}")]
				public OdagModelGroup Update(Guid id, OdagModelGroup item, bool? appendPrivileges = null)
				{
					// The id in the path selects the target. It is not compared with item.ID.
					var parameters = new Dictionary<string, string>();

					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());

					return _repositoryMain.RESTClient.Put($"/odagmodelgroup/{id}", item, parameters);
				}

				/// <summary>
				/// Deletes the Odag model group with the specified ID.
				/// </summary>
				/// <param name="id">ID of the Odag model group to be deleted.</param>
				[StandardMethod(StandardMethod.CRUD_Delete)]
				[HTTPSignature("DELETE", "/qrs", "/odagmodelgroup/{id}")]
				public void Delete(Guid id)
				{
					// No parameters dictionary is needed, because the ID in the path is the only
					// input.
					_repositoryMain.RESTClient.Delete($"/odagmodelgroup/{id}");
				}
			}
		}
	}
}
