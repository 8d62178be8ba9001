/*
 * Wraps the "/qrs" REST endpoints for two entity kinds, schema events and schema event operational
 * records, as nested classes of Repository.Main. Each method builds a dictionary of query
 * parameters, adding an entry only for arguments that are not null. It then passes that
 * dictionary, a path built from the given Guid, and any body to the RESTClient held by the shared
 * Main instance. The attributes on each method record its standard operation kind, HTTP verb and
 * URL template. Add methods also queue a delete callback in Main's Deletes collection unless
 * excludeFromCleanUp is set. Table methods pass the service's Table and the posted definition to
 * InterfaceSupport.PatchTable before returning.
 */
using System;
using System.Collections.Generic;
using PortableRESTClient;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.SDK.Model.CustomEntities;

namespace Garvovex.Backend.SDK.Interface
{
	public abstract partial class Repository
	{
		public partial class Main
		{
			/// <summary>
			/// Subinterface for SchemaEvent events processed by the service.
			/// </summary>
			public partial class SchemaEventInterface
			{
				/// <param name="id">Identifier of the selection.</param>
				/// <param name="appendPrivileges">Whether privileges are appended to the result.</param>
				/// <param name="filter">Filter applied to the selection.</param>
				[StandardMethod(
					 StandardMethod.Extended_GetSyntheticBySelection),
				 HTTPSignature("GET", "/qrs",
					 "/selection/{id}/schemaevent/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					// Collects only the query parameters the caller supplied. A null argument adds
					// no key, so that parameter is left out of the request instead of being sent
					// empty. Keys use the query-string names from the signature, so
					// appendPrivileges is stored under "privileges".
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (appendPrivileges != null)
					{
						// bool.ToString yields "True" or "False", and ToLower turns these into
						// "true" or "false". For example, appendPrivileges = true is sent as
						// privileges=true.
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					// The Guid is concatenated in its default format, 32 hex digits in
					// hyphen-separated groups, so it forms one path segment. The response is
					// deserialized as SyntheticRootEntity.
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/schemaevent/synthetic", parameterReplacements);
				}

				/// <param name="tableDefinition">A tableDefinition object.</param>
				/// <returns>Table with result of the row selection for the specified SchemaEvents.</returns> 
				[StandardMethod(
					 StandardMethod.Extended_CreateTable),
				 HTTPSignature("POST", "/qrs",
					 "/schemaevent/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null,
					int? skip = null, int? take = null,
					string sortColumn = null, bool? orderAscending = null)
				{
					// All paging and sorting arguments are optional and independent, so any
					// combination may be present. Each adds its own key at most once, so
					// Dictionary.Add never meets a duplicate key.
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					if (skip != null)
					{
						// A nullable int with a value prints as its plain number, so skip = 20
						// adds "20". Zero or negative values are passed on without a check here.
						parameterReplacements.Add("skip", skip.ToString());
					}

					if (take != null)
					{
						parameterReplacements.Add("take", take.ToString());
					}

					if (sortColumn != null)
					{
						parameterReplacements.Add("sortColumn", sortColumn);
					}

					if (orderAscending != null)
					{
						// This uses the same lowercasing as privileges, so orderAscending = false
						// is sent as "false".
						parameterReplacements.Add("orderAscending", orderAscending.ToString().ToLower());
					}

					// The TableDefinition is the POST body. The returned Table is handed, together
					// with that same definition, to InterfaceSupport.PatchTable, and PatchTable's
					// result is what the caller receives.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/schemaevent/table", tableDefinition,
						parameterReplacements), tableDefinition);
				}

				/// <param name="tableDefinition">A tableDefinition object.</param>
				[StandardMethod(
					 StandardMethod.Extended_CreateTableBySelection),
				 HTTPSignature("POST", "/qrs",
					 "/selection/{id}/schemaevent/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null,
					int? skip = null, int? take = null,
					string sortColumn = null, bool? orderAscending = null)
				{
					// Parameter handling is the same as in CreateTable. Only the path differs,
					// scoping the table to the selection named by id.
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					if (skip != null)
					{
						parameterReplacements.Add("skip", skip.ToString());
					}

					if (take != null)
					{
						parameterReplacements.Add("take", take.ToString());
					}

					if (sortColumn != null)
					{
						parameterReplacements.Add("sortColumn", sortColumn);
					}

					if (orderAscending != null)
					{
						parameterReplacements.Add("orderAscending", orderAscending.ToString().ToLower());
					}

					// The id sits after "/selection/" in the path, so it must be the selection's
					// Guid, not a SchemaEvent's Guid.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/schemaevent/table",
						tableDefinition, parameterReplacements), tableDefinition);
				}

				/// <summary>
				/// Creates a selection that consists of the SchemaEvents that match the filter supplied.
				/// </summary>
				[StandardMethod(
					 StandardMethod.Extended_CreateSelectionByType),
				 HTTPSignature("POST", "/qrs",
					 "/selection/schemaevent?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					// The POST carries no body: the type argument is object and the body is null,
					// so only the filter query parameter travels. The response is read as a
					// Selection.
					return _repositoryMain.RESTClient.Post<object, Selection>("/selection/schemaevent", null, parameterReplacements);
				}

				/// <param name="item">Entity object that will be pushed to the service.</param>
				[StandardMethod(
					 StandardMethod.Extended_UpdateSelectionBySynthetic),
				 HTTPSignature("PUT", "/qrs",
					 "/selection/{id}/schemaevent/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					// Only the filter is forwarded as a query parameter. item becomes the PUT body
					// for the selection's synthetic resource.
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					// This PUT reads no response, so the method returns nothing to the caller.
					_repositoryMain.RESTClient.Put("/selection/" + id + "/schemaevent/synthetic", item, parameterReplacements);
				}

				/// <summary>
				/// Sends a DELETE to the selection's schemaevent path. With filter null, the
				/// request carries no filter parameter at all.
				/// </summary>
				[StandardMethod(
					 StandardMethod.Extended_DeleteBySelection),
				 HTTPSignature("DELETE", "/qrs",
					 "/selection/{id}/schemaevent?filter={filter}")]
				public void DeleteBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					_repositoryMain.RESTClient.Delete("/selection/" + id + "/schemaevent",
						parameterReplacements);
				}

				/// <summary>
				/// Returns details about a specific SchemaEvent.
				/// </summary>
				/// <param name="id">Identifier of the SchemaEvent.ID</param>
				/// <returns>Requested SchemaEvent.</returns>
				[StandardMethod(
					 StandardMethod.CRUD_Get),
				 HTTPSignature("GET", "/qrs",
					 "/schemaevent/{id}?privileges={appendPrivileges}")]
				public SchemaEvent Get(Guid id, bool? appendPrivileges = null)
				{
					// Only privileges can be added here, because the entity's own id goes into the
					// path.
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();
					if (appendPrivileges != null)
					{
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					// The id forms the last path segment, for example "/schemaevent/" followed by
					// the Guid, and the response is read as one SchemaEvent.
					return _repositoryMain.RESTClient.Get<SchemaEvent>("/schemaevent/" + id, parameterReplacements);
				}

				/// <summary>
				/// Returns a list of SchemaEvents. The result of the GetAll operation is condensed by default (only a subset of properties are included in the result).
				/// </summary>
				/// <returns>List with SchemaEvents.</returns>
				[StandardMethod(
					 StandardMethod.CRUD_GetAllCondensed),
				 HTTPSignature("GET", "/qrs",
					 "/schemaevent?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SchemaEventCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					// This targets /schemaevent and reads SchemaEventCondensed items. GetAll below
					// uses /schemaevent/full and reads full SchemaEvent objects. Both accept the
					// same three optional parameters.
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();
					if (appendPrivileges != null)
					{
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					if (orderBy != null)
					{
						// The key is lowercase "orderby", matching the query name in the
						// signature, not the argument name orderBy.
						parameterReplacements.Add("orderby", orderBy);
					}

					return _repositoryMain.RESTClient.Get<List<SchemaEventCondensed>>("/schemaevent", parameterReplacements);
				}

				/// <summary>
				/// Returns a list of SchemaEvents.
				/// </summary>
				/// <returns>List with SchemaEvents.</returns>
				[StandardMethod(
					 StandardMethod.CRUD_GetAll),
				 HTTPSignature("GET", "/qrs",
					 "/schemaevent/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SchemaEvent> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();
					if (appendPrivileges != null)
					{
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					if (orderBy != null)
					{
						parameterReplacements.Add("orderby", orderBy);
					}

					// The only difference from GetAllAsCondensed is the /full suffix and the
					// element type used for deserialization.
					return _repositoryMain.RESTClient.Get<List<SchemaEvent>>("/schemaevent/full", parameterReplacements);
				}

				/// <returns>Returns the number of SchemaEvents.</returns> 
				[StandardMethod(
					 StandardMethod.CRUD_GetCount),
				 HTTPSignature("GET", "/qrs",
					 "/schemaevent/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					// The response body is read directly as an Int32. Without a filter, the count
					// request has no query parameters.
					return _repositoryMain.RESTClient.Get<Int32>("/schemaevent/count", parameterReplacements);
				}

				/// <summary>
				/// Creates a new SchemaEvent with the settings supplied.
				/// </summary>
				/// <param name="item">The entity object to be added.</param>
				/// <returns>Added SchemaEvent.</returns>
				[StandardMethod(
					 StandardMethod.CRUD_Add),
				 HTTPSignature("POST", "/qrs",
					 "/schemaevent?privileges={appendPrivileges}")]
				public SchemaEvent Add(SchemaEvent item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();
					if (appendPrivileges != null)
					{
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					// The local item is replaced by the entity the service returns. The ID read
					// later therefore comes from the server response, not from the object passed
					// in.
					item = _repositoryMain.RESTClient.Post<SchemaEvent>("/schemaevent", item, parameterReplacements);

					// The lambda captures the variable item after it has been reassigned, so the
					// queued delete targets the returned entity's ID. If Post throws, nothing is
					// queued. With excludeFromCleanUp = true, the entity is kept out of
					// Main.Deletes.
					if (!excludeFromCleanUp)
					{
						_repositoryMain.Deletes.Add(() => Delete(item.ID));
					}

					return item;
				}

				/// <summary>
				/// Add many SchemaEvents to the service with one operation.
				/// </summary>
				/// <param name="items">List with SchemaEvent objects</param>
				/// <returns>List with SchemaEvents.</returns>
				[StandardMethod(
					 StandardMethod.CRUD_AddMany),
				 HTTPSignature("POST", "/qrs",
					 "/schemaevent/many?privileges={appendPrivileges}")]
				public List<SchemaEvent> AddMany(List<SchemaEvent> items, bool? appendPrivileges = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();
					if (appendPrivileges != null)
					{
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					// Unlike Add, this method queues no delete callbacks, so entities created here
					// are not covered by the Deletes list.
					return _repositoryMain.RESTClient.Post<List<SchemaEvent>>("/schemaevent/many", items, parameterReplacements);
				}

				/// <summary>
				/// Checks whether the user has the privileges specified to create an instance of the specified entity
				/// </summary>
				/// <param name="item">Entity with only the properties required to create the entity</param>
				/// <returns>True if user has privileges to create the specified entity. False otherwise.</returns>
				[StandardMethod(
					 StandardMethod.CRUD_PreviewCreatePrivilege),
				 HTTPSignature("POST", "/qrs",
					 "/schemaevent/previewcreateprivilege")]
				public bool PreviewCreatePrivilege(SchemaEvent item)
				{
					// No query parameters are sent. The item is posted as the body and the
					// response is read as a Boolean.
					return _repositoryMain.RESTClient.Post<SchemaEvent, Boolean>("/schemaevent/previewcreateprivilege", item);
				}

				/// <summary>
				/// Updates the properties of the existing SchemaEvent.
				/// </summary>
				/// <param name="id">Identifier of the SchemaEvent.ID</param>
				/// <param name="item">The entity object to be updated.</param>
				/// <returns>Updated SchemaEvent.</returns>
				[StandardMethod(
					 StandardMethod.CRUD_Update),
				 HTTPSignature("PUT", "/qrs",
					 "/schemaevent/{id}?privileges={appendPrivileges}")]
				public SchemaEvent Update(Guid id, SchemaEvent item, bool? appendPrivileges = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();
					if (appendPrivileges != null)
					{
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					// The id in the path selects which SchemaEvent is replaced, and item is the
					// PUT body. The entity returned by the service is what the caller gets back.
					return _repositoryMain.RESTClient.Put<SchemaEvent>("/schemaevent/" + id, item, parameterReplacements);
				}
				/// <summary>
				/// Delete a specific SchemaEvent.
				/// </summary>
				/// <param name="id">Identifier of the SchemaEvent.ID</param>
				[StandardMethod(
					 StandardMethod.CRUD_Delete),
				 HTTPSignature("DELETE", "/qrs",
					 "/schemaevent/{id}")]
				public void Delete(Guid id)
				{
					// This request takes no parameter dictionary. It is also the method the
					// callbacks queued by Add invoke.
					_repositoryMain.RESTClient.Delete("/schemaevent/" + id);
				}
			}

			/// <summary>
			/// Subinterface for SchemaEventOperational events processed by the service.
			/// </summary>
			public partial class SchemaEventOperationalInterface
			{
				/// <summary>
				/// The shared Main whose RESTClient serves every request in this class and whose
				/// Deletes list Add appends to.
				/// </summary>
				private readonly Main _repositoryMain;

				/// <summary>
				/// Every method dereferences this instance's RESTClient, so a Main with a usable
				/// client must be supplied before any call.
				/// </summary>
				public SchemaEventOperationalInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

				/// <summary>
				/// Lists the condensed operational records in the selection id. Privileges, filter
				/// and orderby are handled as in GetAllAsCondensed, with the selection Guid
				/// inserted into the path.
				/// </summary>
				[StandardMethod(
					 StandardMethod.Extended_GetAllAsCondensedBySelection),
				 HTTPSignature("GET", "/qrs",
					 "/selection/{id}/schemaeventoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SchemaEventOperationalCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();
					if (appendPrivileges != null)
					{
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					if (orderBy != null)
					{
						parameterReplacements.Add("orderby", orderBy);
					}

					// The selection Guid is concatenated into the path in its default hyphenated
					// format.
					return _repositoryMain.RESTClient.Get<List<SchemaEventOperationalCondensed>>("/selection/" + id + "/schemaeventoperational", parameterReplacements);
				}

				/// <summary>
				/// This is the full-object counterpart of GetAllAsCondensedBySelection. It differs
				/// only by the /full suffix and the SchemaEventOperational element type.
				/// </summary>
				[StandardMethod(
					 StandardMethod.Extended_GetAllBySelection),
				 HTTPSignature("GET", "/qrs",
					 "/selection/{id}/schemaeventoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SchemaEventOperational> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();
					if (appendPrivileges != null)
					{
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					if (orderBy != null)
					{
						parameterReplacements.Add("orderby", orderBy);
					}

					return _repositoryMain.RESTClient.Get<List<SchemaEventOperational>>("/selection/" + id + "/schemaeventoperational/full", parameterReplacements);
				}

				/// <summary>
				/// Counts the records in the selection id. The filter is the only optional
				/// parameter.
				/// </summary>
				[StandardMethod(
					 StandardMethod.Extended_GetCountBySelection),
				 HTTPSignature("GET", "/qrs",
					 "/selection/{id}/schemaeventoperational/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					// The response body is read as an Int32, as in GetCount.
					return _repositoryMain.RESTClient.Get<Int32>("/selection/" + id + "/schemaeventoperational/count", parameterReplacements);
				}

				/// <summary>
				/// This mirrors SchemaEventInterface.GetSyntheticBySelection on the
				/// schemaeventoperational path.
				/// </summary>
				[StandardMethod(
					 StandardMethod.Extended_GetSyntheticBySelection),
				 HTTPSignature("GET", "/qrs",
					 "/selection/{id}/schemaeventoperational/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (appendPrivileges != null)
					{
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/schemaeventoperational/synthetic", parameterReplacements);
				}

				/// <param name="tableDefinition">A tableDefinition object.</param>
				[StandardMethod(
					 StandardMethod.Extended_CreateTable),
				 HTTPSignature("POST", "/qrs",
					 "/schemaeventoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null,
					int? skip = null, int? take = null,
					string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					if (skip != null)
					{
						parameterReplacements.Add("skip", skip.ToString());
					}

					if (take != null)
					{
						parameterReplacements.Add("take", take.ToString());
					}

					if (sortColumn != null)
					{
						parameterReplacements.Add("sortColumn", sortColumn);
					}

					if (orderAscending != null)
					{
						parameterReplacements.Add("orderAscending", orderAscending.ToString().ToLower());
					}

					// As in the SchemaEvent version, the posted definition is passed again to
					// PatchTable together with the returned table.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/schemaeventoperational/table", tableDefinition,
						parameterReplacements), tableDefinition);
				}

				/// <param name="tableDefinition">A tableDefinition object.</param>
				[StandardMethod(
					 StandardMethod.Extended_CreateTableBySelection),
				 HTTPSignature("POST", "/qrs",
					 "/selection/{id}/schemaeventoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null,
					int? skip = null, int? take = null,
					string sortColumn = null, bool? orderAscending = null)
				{
					// Each of the five optional arguments adds its key only when present, for
					// example take = 50 adds "50".
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					if (skip != null)
					{
						parameterReplacements.Add("skip", skip.ToString());
					}

					if (take != null)
					{
						parameterReplacements.Add("take", take.ToString());
					}

					if (sortColumn != null)
					{
						parameterReplacements.Add("sortColumn", sortColumn);
					}

					if (orderAscending != null)
					{
						parameterReplacements.Add("orderAscending", orderAscending.ToString().ToLower());
					}

					// The selection id comes before the type name in the path.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/schemaeventoperational/table", tableDefinition,
						parameterReplacements), tableDefinition);
				}

				/// <summary>
				/// Creates a selection that consists of the SchemaEventOperationals that match the filter supplied.
				/// </summary>
				/// <returns>Selection with specified SchemaEventOperationals</returns>
				[StandardMethod(
					 StandardMethod.Extended_CreateSelectionByType),
				 HTTPSignature("POST", "/qrs",
					 "/selection/schemaeventoperational?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					// As in SchemaEventInterface.CreateSelectionByType, the body is null and only
					// filter travels in the query.
					return _repositoryMain.RESTClient.Post<object, Selection>("/selection/schemaeventoperational", null, parameterReplacements);
				}

				/// <param name="item">Entity object that will be pushed to the service.</param>
				[StandardMethod(
					 StandardMethod.Extended_UpdateSelectionBySynthetic),
				 HTTPSignature("PUT", "/qrs",
					 "/selection/{id}/schemaeventoperational/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					// item is the PUT body for the selection's synthetic resource, and no response
					// is read.
					_repositoryMain.RESTClient.Put("/selection/" + id + "/schemaeventoperational/synthetic", item, parameterReplacements);
				}

				/// <summary>
				/// Sends a DELETE for the selection's schemaeventoperational path, with filter
				/// added only when it is not null.
				/// </summary>
				[StandardMethod(
					 StandardMethod.Extended_DeleteBySelection),
				 HTTPSignature("DELETE", "/qrs",
					 "/selection/{id}/schemaeventoperational?filter={filter}")]
				public void DeleteBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					_repositoryMain.RESTClient.Delete("/selection/" + id + "/schemaeventoperational",
						parameterReplacements);
				}

				/// <returns>A SchemaEventOperational object.</returns>
				[StandardMethod(
					 StandardMethod.CRUD_Get),
				 HTTPSignature("GET", "/qrs",
					 "/schemaeventoperational/{id}?privileges={appendPrivileges}")]
				public SchemaEventOperational Get(Guid id, bool? appendPrivileges = null)
				{
					// Only privileges can be added, because the record's id is the last path
					// segment.
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();
					if (appendPrivileges != null)
					{
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					return _repositoryMain.RESTClient.Get<SchemaEventOperational>("/schemaeventoperational/" + id, parameterReplacements);
				}

				/// <summary>
				/// Reads SchemaEventOperationalCondensed items from the base path. Privileges,
				/// filter and orderby are each sent only when supplied.
				/// </summary>
				[StandardMethod(
					 StandardMethod.CRUD_GetAllCondensed),
				 HTTPSignature("GET", "/qrs",
					 "/schemaeventoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SchemaEventOperationalCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();
					if (appendPrivileges != null)
					{
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					if (orderBy != null)
					{
						parameterReplacements.Add("orderby", orderBy);
					}

					return _repositoryMain.RESTClient.Get<List<SchemaEventOperationalCondensed>>("/schemaeventoperational", parameterReplacements);
				}

				/// <summary>
				/// Same parameters as GetAllAsCondensed, but against /full, returning full
				/// SchemaEventOperational objects.
				/// </summary>
				[StandardMethod(
					 StandardMethod.CRUD_GetAll),
				 HTTPSignature("GET", "/qrs",
					 "/schemaeventoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SchemaEventOperational> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();
					if (appendPrivileges != null)
					{
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					if (orderBy != null)
					{
						parameterReplacements.Add("orderby", orderBy);
					}

					return _repositoryMain.RESTClient.Get<List<SchemaEventOperational>>("/schemaeventoperational/full", parameterReplacements);
				}

				/// <summary>
				/// Counts records matching the optional filter, reading the response as an Int32.
				/// </summary>
				[StandardMethod(
					 StandardMethod.CRUD_GetCount),
				 HTTPSignature("GET", "/qrs",
					 "/schemaeventoperational/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();

					if (filter != null)
					{
						parameterReplacements.Add("filter", filter);
					}

					return _repositoryMain.RESTClient.Get<Int32>("/schemaeventoperational/count", parameterReplacements);
				}

				/// <param name="item">The entity object to be added.</param>
				[StandardMethod(
					 StandardMethod.CRUD_Add),
				 HTTPSignature("POST", "/qrs",
					 "/schemaeventoperational?privileges={appendPrivileges}")]
				public SchemaEventOperational Add(SchemaEventOperational item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();
					if (appendPrivileges != null)
					{
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					// The local item is replaced by the service's returned entity before the
					// cleanup callback is registered.
					item = _repositoryMain.RESTClient.Post<SchemaEventOperational>("/schemaeventoperational", item, parameterReplacements);

					// The captured item holds the returned entity, so the queued Delete(item.ID)
					// uses the ID the service returned. Nothing is queued when Post throws or
					// excludeFromCleanUp is true.
					if (!excludeFromCleanUp)
					{
						_repositoryMain.Deletes.Add(() => Delete(item.ID));
					}

					return item;
				}

				[StandardMethod(
					 StandardMethod.CRUD_AddMany),
				 HTTPSignature("POST", "/qrs",
					 "/schemaeventoperational/many?privileges={appendPrivileges}")]
				public List<SchemaEventOperational> AddMany(List<SchemaEventOperational> items, bool? appendPrivileges = null)
				{
					IDictionary<string, string> parameterReplacements = new Dictionary<string, string>();
					if (appendPrivileges != null)
					{
						parameterReplacements.Add("privileges", appendPrivileges.ToString().ToLower());
					}

					// No delete callbacks are queued here, unlike Add, so these records are not
					// part of the Deletes list.
					return _repositoryMain.RESTClient.Post<List<SchemaEventOperational>>("/schemaeventoperational/many", items, parameterReplacements);
				}
			}
		}
	}
}
