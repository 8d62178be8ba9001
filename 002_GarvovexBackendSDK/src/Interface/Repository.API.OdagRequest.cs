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
			/// Exposes standard methods from the Garvovex Sense Repository REST API related to the <see cref="OdagRequest"/> type.
			/// </summary>
			public class OdagRequestInterface
			{
				// ReSharper disable once InconsistentNaming
				private readonly Main _repositoryMain;

				/// <summary>
				/// Every request in this interface goes through repositoryMain.RESTClient, so the
				/// same Main instance must outlive this object.
				/// </summary>
				public OdagRequestInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/odagrequest?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<OdagRequestCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					// A null argument leaves its key out of the query. The keys "privileges",
					// "filter" and "orderby" are each added once, so Dictionary.Add cannot hit a
					// duplicate.
					var parameters = new Dictionary<string, string>();

					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						parameters.Add("filter", filter);
					if (orderBy != null)
						parameters.Add("orderby", orderBy);

					// The condensed list covers the requests in selection id. The "/full" variant
					// below returns complete entities.
					return _repositoryMain.RESTClient.Get<List<OdagRequestCondensed>>($"/selection/{id}/odagrequest", parameters);
				}

				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/odagrequest/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<OdagRequest> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					// Same query shape as the condensed call, so any change to the keys should be
					// made in both places.
					var parameters = new Dictionary<string, string>();

					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						parameters.Add("filter", filter);
					if (orderBy != null)
						parameters.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<OdagRequest>>($"/selection/{id}/odagrequest/full", parameters);
				}

				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/odagrequest/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{
					// Only the filter narrows the count. Privileges are not part of this
					// endpoint's query.
					var parameters = new Dictionary<string, string>();

					if (filter != null)
						parameters.Add("filter", filter);

					// The server's response is read directly as an int.
					return _repositoryMain.RESTClient.Get<int>($"/selection/{id}/odagrequest/count", parameters);
				}

				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/odagrequest/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					// Booleans are lower-cased, for example true becomes "true", matching the
					// query format used throughout.
					var parameters = new Dictionary<string, string>();

					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						parameters.Add("filter", filter);

					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>($"/selection/{id}/odagrequest/synthetic", parameters);
				}

				[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/odagrequest/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					// Null paging or sorting arguments are left out of the query. For example,
					// skip = 20 and take = 10 send "20" and "10". The values are not range-checked
					// here.
					var parameters = new Dictionary<string, string>();

					if (filter != null)
						parameters.Add("filter", filter);
					if (skip != null)
						parameters.Add("skip", skip.ToString());
					if (take != null)
						parameters.Add("take", take.ToString());
					if (sortColumn != null)
						parameters.Add("sortColumn", sortColumn);
					// orderAscending false is sent as "false", which is different from omitting
					// the key when the argument is null.
					if (orderAscending != null)
						parameters.Add("orderAscending", orderAscending.ToString().ToLower());

					// The definition is passed both as the request body and to PatchTable, so the
					// two must be the same object.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/odagrequest/table", tableDefinition, parameters), tableDefinition);
				}

				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/odagrequest/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					// Same as CreateTable, but the selection id in the path limits the rows to
					// that selection.
					var parameters = new Dictionary<string, string>();

					if (filter != null)
						parameters.Add("filter", filter);
					if (skip != null)
						parameters.Add("skip", skip.ToString());
					if (take != null)
						parameters.Add("take", take.ToString());
					if (sortColumn != null)
						parameters.Add("sortColumn", sortColumn);
					if (orderAscending != null)
						parameters.Add("orderAscending", orderAscending.ToString().ToLower());

					// The response is patched against the definition that was posted, the same as
					// in CreateTable.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>($"/selection/{id}/odagrequest/table", tableDefinition, parameters), tableDefinition);
				}

				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/odagrequest?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					// The body is sent as null. Only the optional filter defines which requests
					// the new selection holds.
					var parameters = new Dictionary<string, string>();

					if (filter != null)
						parameters.Add("filter", filter);

					return _repositoryMain.RESTClient.Post<object, Selection>("/selection/odagrequest", null, parameters);
				}
				/// <summary>
				/// Updates the selection with a new synthetic model configuration.
				/// </summary>
				/// <param name="id"></param>
				/// <param name="item"></param>
				/// <param name="filter"></param>
				[StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs", "/selection/{id}/odagrequest/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					// The synthetic item is the body, the selection id is in the path and filter
					// is the only query key.
					var parameters = new Dictionary<string, string>();

					if (filter != null)
						parameters.Add("filter", filter);

					_repositoryMain.RESTClient.Put($"/selection/{id}/odagrequest/synthetic", item, parameters);
				}
				/// <summary>
				/// Deletes selection.
				/// </summary>
				/// <param name="id"></param>
				/// <param name="filter"></param>
				[StandardMethod(StandardMethod.Extended_DeleteBySelection)]
				[HTTPSignature("DELETE", "/qrs", "/selection/{id}/odagrequest?filter={filter}")]
				public void DeleteBySelection(Guid id, string filter = null)
				{
					// The filter narrows which requests in the selection are deleted.
					var parameters = new Dictionary<string, string>();

					if (filter != null)
						parameters.Add("filter", filter);

					// This deletes every request matched through the selection, not a single
					// request by ID.
					_repositoryMain.RESTClient.Delete($"/selection/{id}/odagrequest", parameters);
				}

				/// <summary>
				/// Gets the Odag request with the specified Odag request ID.
				/// </summary>
				/// <param name="id">ID of the Odag request.</param>
				/// <param name="appendPrivileges">Defines if target privileges should be included in returned list of objects.</param>
				/// <returns>If the given ID exists, the Odag request with that ID; otherwise, <c>null</c>.</returns>
				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/odagrequest/{id}?privileges={appendPrivileges}")]
				public OdagRequest Get(Guid id, bool? appendPrivileges = null)
				{
					// The privileges key is present only when appendPrivileges has a value.
					var parameters = new Dictionary<string, string>();

					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());

					return _repositoryMain.RESTClient.Get<OdagRequest>($"/odagrequest/{id}", parameters);
				}

				/// <summary>
				/// Gets all Odag requests as Condensed.
				/// </summary>
				/// <param name="appendPrivileges">Defines if target privileges should be included in returned list of objects.</param>
				/// <param name="filter">Filtering of objects to be returned.</param>
				/// <param name="orderBy">Sorts the objects to be returned based on a given property.</param>
				/// <returns>List of Odag requests.</returns>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/odagrequest?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<OdagRequestCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					// The query keys follow the HTTPSignature resource, including lower-case
					// "orderby".
					var parameters = new Dictionary<string, string>();

					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						parameters.Add("filter", filter);
					if (orderBy != null)
						parameters.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<OdagRequestCondensed>>("/odagrequest", parameters);
				}

				/// <summary>
				/// Gets all Odag requests.
				/// </summary>
				/// <param name="appendPrivileges">Defines if target privileges should be included in returned list of objects.</param>
				/// <param name="filter">Filtering of objects to be returned.</param>
				/// <param name="orderBy">Sorts the objects to be returned based on a given property.</param>
				/// <returns>List of Odag requests.</returns>
				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/odagrequest/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<OdagRequest> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					// Identical to GetAllAsCondensed except for the "/full" path and the element
					// type.
					var parameters = new Dictionary<string, string>();

					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						parameters.Add("filter", filter);
					if (orderBy != null)
						parameters.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<OdagRequest>>("/odagrequest/full", parameters);
				}

				/// <summary>
				/// Gets number of Odag requests matching the filter.
				/// </summary>
				/// <param name="filter">Filtering of objects to be returned.</param>
				/// <returns>Number of Odag requests matching the filter.</returns>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/odagrequest/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					// Only the filter can be sent for a count.
					var parameters = new Dictionary<string, string>();

					if (filter != null)
						parameters.Add("filter", filter);

					return _repositoryMain.RESTClient.Get<int>("/odagrequest/count", parameters);
				}

				/// <summary>
				/// Creates a new Odag request.
				/// </summary>
				/// <param name="item">Odag request to be created. A new unique identifier will be created and assigned to the Odag request.</param>
				/// <param name="appendPrivileges">Defines if target privileges should be included in returned list of objects.</param>
				/// <param name="excludeFromCleanUp">Excludes the object from the internal clean-up process, avoiding it to be deleted when all unit tests are executed. NOTA BENE: It is recommended to set this to true and deleting the object by using the <see cref="Repository.Main.OdagRequestInterface.Delete"/> method directly.</param>
				/// <returns>The created Odag request (updated with target privileges if requested).</returns>
				[StandardMethod(StandardMethod.CRUD_Add)]
				[HTTPSignature("POST", "/qrs", "/odagrequest?privileges={appendPrivileges}")]
				public OdagRequest Add(OdagRequest item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
				{
					// Sent as "true" or "false" when set, and omitted when null.
					var parameters = new Dictionary<string, string>();

					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());

					// Reassigning item makes the cleanup lambda use the server-assigned ID
					// returned by the POST.
					item = _repositoryMain.RESTClient.Post("/odagrequest", item, parameters);

					// The delete is queued only after a successful POST. It runs later through
					// Deletes, using the ID captured in item.
					if (!excludeFromCleanUp)
						_repositoryMain.Deletes.Add(() => Delete(item.ID));

					return item;
				}
				/// <summary>
				/// Creates multiple Odag request.
				/// </summary>
				/// <param name="items">Odag request to be created. A new unique identifier will be created and assigned to the Odag request.</param>
				/// <param name="appendPrivileges">Defines if target privileges should be included in returned list of objects.</param>
				/// <returns>The created Odag request (updated with target privileges if requested).</returns>
				[StandardMethod(StandardMethod.CRUD_AddMany)]
				[HTTPSignature("POST", "/qrs", "/odagrequest/many?privileges={appendPrivileges}")]
				public List<OdagRequest> AddMany(List<OdagRequest> items, bool? appendPrivileges = null)
				{
					// AddMany never queues entries in Deletes, so these objects stay until they
					// are deleted explicitly.
					var parameters = new Dictionary<string, string>();

					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());

					return _repositoryMain.RESTClient.Post("/odagrequest/many", items, parameters);
				}

				/// <summary>
				/// Preview if a new Odag request can be created by the current user.
				/// </summary>
				/// <param name="item">Odag request preview.</param>
				/// <returns>True or false.</returns>
				[StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
				[HTTPSignature("POST", "/qrs", "/odagrequest/previewcreateprivilege")]
				public bool PreviewCreatePrivilege(OdagRequest item)
				{
					// This call carries no query parameters, only the item body.
					return _repositoryMain.RESTClient.Post<OdagRequest, bool>("/odagrequest/previewcreateprivilege", item);
				}

				/// <summary>
				/// Modifies the Odag request with the specified ID.
				/// </summary>
				/// <param name="id">ID of the Odag request to be updated</param>
				/// <param name="item">Odag request to be updated.</param>
				/// <param name="appendPrivileges">Defines if target privileges should be included in returned list of objects.</param>
				/// <returns>The updated Odag request (updated with target privileges if requested).</returns>
				[StandardMethod(StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs", "/odagrequest/{id}?privileges={appendPrivileges}")]
				public OdagRequest Update(Guid id, OdagRequest item, bool? appendPrivileges = null)
				{
					// The target comes from the path id, and item.ID is not checked against it.
					var parameters = new Dictionary<string, string>();

					if (appendPrivileges != null)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());

					return _repositoryMain.RESTClient.Put($"/odagrequest/{id}", item, parameters);
				}

				/// <summary>
				/// Deletes the Odag request with the specified ID.
				/// </summary>
				/// <param name="id">ID of the Odag request to be deleted.</param>
				[StandardMethod(StandardMethod.CRUD_Delete)]
				[HTTPSignature("DELETE", "/qrs", "/odagrequest/{id}")]
				public void Delete(Guid id)
				{
					// The ID in the path is the only input, so no parameters dictionary is built.
					_repositoryMain.RESTClient.Delete($"/odagrequest/{id}");
				}
			}
		}
	}
}
