/*
 * Typed wrappers that turn method calls into HTTP requests for execution result details, execution
 * sessions and extensions, all sent through the RESTClient of one shared Repository.Main instance.
 * Each method builds a query-parameter dictionary containing only the optional arguments that are
 * not null, calls Get, Post, Put or Delete with an entity path, and returns the deserialized
 * response. Selection-scoped methods put the selection id into a "/selection/{id}/..." path, while
 * the standard methods address the entity collection directly. The Add methods of the two entity
 * interfaces register a delete callback in Main.Deletes unless excludeFromCleanUp is true. The
 * attributes record each verb, the "/qrs" base, the route template and the standard-method kind,
 * but the paths passed to the client leave out the "/qrs" base.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Stream = System.IO.Stream;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
	public abstract partial class Repository
	{
		public partial class Main : IRESTInterface
		{
			public partial class ExecutionResultDetailInterface
			{
				// methods copied from SelectionInterface.ExecutionResultDetailInterface as it is a virtual child interface.

				#region Extended methods

				[StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs", "/selection/{id}/executionresult/detail/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					// The filter is added only when it is not null, so a null filter leaves the
					// parameter out of the request, while an empty string is still sent as an
					// empty value.
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (filter != null) qp.Add("filter", filter);
					// The non-generic Put returns nothing to the caller. A Guid concatenated into
					// the path uses its default lowercase hyphenated form, for example
					// "/selection/3f2504e0-4f89-11d3-9a0c-0305e82c3301/executionresult/detail/synthetic".
					_repositoryMain.RESTClient.Put("/selection/" + id + "/executionresult/detail/synthetic", item, qp);
				}

				/// <summary>
				/// Deletes the details reached through the given selection; with no filter, only
				/// the selection id narrows the set.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_DeleteBySelection)]
				[HTTPSignature("DELETE", "/qrs", "/selection/{id}/executionresult/detail?filter={filter}")]
				public void DeleteBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (filter != null) qp.Add("filter", filter);
					// No body is sent, and the only query parameter is the optional filter.
					_repositoryMain.RESTClient.Delete("/selection/" + id + "/executionresult/detail", qp);
				}

				#endregion Extended methods

				#region Standard methods

				/// <summary>
				/// Fetches one detail record by its id and returns the deserialized entity.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/executionresult/detail/{id}?privileges={appendPrivileges}")]
				public ExecutionResultDetail Get(Guid id, bool? appendPrivileges = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					// bool?.ToString gives "True" or "False", and ToLower turns it into the "true"
					// or "false" sent in the query; a null argument sends no privileges parameter
					// at all.
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					return _repositoryMain.RESTClient.Get<ExecutionResultDetail>("/executionresult/detail/" + id, qp);
				}

				/// <summary>
				/// The collection path without "/full" returns the condensed model, while GetAll
				/// below uses "/full" for complete records; both accept the same three optional
				/// parameters.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/executionresult/detail?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ExecutionResultDetailCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) qp.Add("filter", filter);
					// The C# parameter orderBy is sent under the lowercase key "orderby", matching
					// the route template.
					if (orderBy != null) qp.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<ExecutionResultDetailCondensed>>("/executionresult/detail", qp);
				}

				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/executionresult/detail/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ExecutionResultDetail> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) qp.Add("filter", filter);
					if (orderBy != null) qp.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<ExecutionResultDetail>>("/executionresult/detail/full", qp);
				}

				/// <summary>
				/// Returns the number of detail records matching the optional filter, with the
				/// response body deserialized directly as an int.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/executionresult/detail/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (filter != null) qp.Add("filter", filter);
					return _repositoryMain.RESTClient.Get<int>("/executionresult/detail/count", qp);
				}

				/// <summary>
				/// Creates one record and returns the server's copy of it, which is the object that
				/// carries the assigned ID.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Add)]
				[HTTPSignature("POST", "/qrs", "/executionresult/detail?privileges={appendPrivileges}")]
				public ExecutionResultDetail Add(ExecutionResultDetail item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					// The item is reassigned before the cleanup callback is built, so the lambda
					// reads the ID from the returned record rather than from the object the caller
					// passed in.
					item = _repositoryMain.RESTClient.Post<ExecutionResultDetail>("/executionresult/detail", item, qp);
					// The lambda captures the variable item and reads item.ID only when it runs;
					// whoever invokes the callbacks in Main.Deletes then deletes this record by
					// that id.
					if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));
					return item;
				}

				/// <summary>
				/// Records created in bulk are not added to Deletes, so any cleanup for them has to
				/// be done by the caller.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_AddMany)]
				[HTTPSignature("POST", "/qrs", "/executionresult/detail/many?privileges={appendPrivileges}")]
				public List<ExecutionResultDetail> AddMany(List<ExecutionResultDetail> items, bool? appendPrivileges = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					return _repositoryMain.RESTClient.Post<List<ExecutionResultDetail>>("/executionresult/detail/many", items, qp);
				}

				[StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
				[HTTPSignature("POST", "/qrs", "/executionresult/detail/previewcreateprivilege")]
				public bool PreviewCreatePrivilege(ExecutionResultDetail item)
				{
					// The two-type Post names the request body type first and the response type
					// second; the response is read as a bool, and no query parameters are sent.
					return _repositoryMain.RESTClient.Post<ExecutionResultDetail, bool>("/executionresult/detail/previewcreateprivilege", item);
				}

				/// <summary>
				/// The id goes into the path and the full item goes in the body; the returned
				/// object is the server's version after the update.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs", "/executionresult/detail/{id}?privileges={appendPrivileges}")]
				public ExecutionResultDetail Update(Guid id, ExecutionResultDetail item, bool? appendPrivileges = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					return _repositoryMain.RESTClient.Put<ExecutionResultDetail>("/executionresult/detail/" + id, item, qp);
				}

				[StandardMethod(StandardMethod.CRUD_Delete)]
				[HTTPSignature("DELETE", "/qrs", "/executionresult/detail/{id}")]
				public void Delete(Guid id)
				{
					// Deletes by id with no query parameters. The cleanup callbacks registered by
					// Add call this method.
					_repositoryMain.RESTClient.Delete("/executionresult/detail/" + id);
				}

				#endregion Standard methods
			}

			/// <summary>
			/// Exposes execution sessions through the same pattern as the detail interface, with
			/// selection-scoped reads, table creation and standard CRUD, all sent through the
			/// RESTClient of the Main instance passed to the constructor.
			/// </summary>
			public class ExecutionSessionInterface
			{
				/// <summary>
				/// The shared owner of the REST client and of the Deletes list. It is assigned once
				/// in the constructor and used by every method.
				/// </summary>
				private readonly Repository.Main _repositoryMain;

				public ExecutionSessionInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

				// methods copied from SelectionInterface.ExecutionSessionInterface as it is a virtual child interface.

				#region Extended methods

				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/executionsession?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ExecutionSessionCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					// Any subset of the three optional arguments may be given; each non-null one
					// becomes one entry, so for example only a filter yields the single query pair
					// filter=value.
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) qp.Add("filter", filter);
					if (orderBy != null) qp.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<ExecutionSessionCondensed>>("/selection/" + id + "/executionsession", qp);
				}

				/// <summary>
				/// Same query rules as GetAllAsCondensedBySelection, but the "/full" suffix returns
				/// complete ExecutionSession objects.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/executionsession/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ExecutionSession> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) qp.Add("filter", filter);
					if (orderBy != null) qp.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<ExecutionSession>>("/selection/" + id + "/executionsession/full", qp);
				}

				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/executionsession/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (filter != null) qp.Add("filter", filter);
					// Counts the sessions under the selection, with the response deserialized as
					// an int.
					return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/executionsession/count", qp);
				}

				/// <summary>
				/// Returns the sessions of a selection as one SyntheticRootEntity;
				/// UpdateSelectionBySynthetic sends such an entity back with PUT.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/executionsession/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) qp.Add("filter", filter);
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/executionsession/synthetic", qp);
				}

				[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/executionsession/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (filter != null) qp.Add("filter", filter);
					// Skip and take are sent as decimal strings, so skip 20 and take 10 produce
					// "skip=20" and "take=10"; leaving either null omits it.
					if (skip != null) qp.Add("skip", skip.ToString());
					if (take != null) qp.Add("take", take.ToString());
					if (sortColumn != null) qp.Add("sortColumn", sortColumn);
					// The same lowercase conversion as for privileges applies, so orderAscending
					// true is sent as "true".
					if (orderAscending != null) qp.Add("orderAscending", orderAscending.ToString().ToLower());
					// The table from the POST response is passed together with the original
					// tableDefinition to InterfaceSupport.PatchTable, and that call's result is
					// what the caller receives.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/executionsession/table", tableDefinition, qp), tableDefinition);
				}

				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/executionsession/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (filter != null) qp.Add("filter", filter);
					if (skip != null) qp.Add("skip", skip.ToString());
					if (take != null) qp.Add("take", take.ToString());
					if (sortColumn != null) qp.Add("sortColumn", sortColumn);
					if (orderAscending != null) qp.Add("orderAscending", orderAscending.ToString().ToLower());
					// Same as CreateTable, except the table is built from the sessions under the
					// given selection.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/executionsession/table", tableDefinition, qp), tableDefinition);
				}

				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/executionsession?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (filter != null) qp.Add("filter", filter);
					// The body is null, typed as object, so the new selection is defined only by
					// the optional filter in the query string.
					return _repositoryMain.RESTClient.Post<object, Selection>("/selection/executionsession", null, qp);
				}

				[StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs", "/selection/{id}/executionsession/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (filter != null) qp.Add("filter", filter);
					// Sends the synthetic entity as the PUT body with no response value, and the
					// filter narrows which sessions under the selection are affected.
					_repositoryMain.RESTClient.Put("/selection/" + id + "/executionsession/synthetic", item, qp);
				}

				[StandardMethod(StandardMethod.Extended_DeleteBySelection)]
				[HTTPSignature("DELETE", "/qrs", "/selection/{id}/executionsession?filter={filter}")]
				public void DeleteBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (filter != null) qp.Add("filter", filter);
					// Removes the sessions reached through the selection, narrowed by the optional
					// filter.
					_repositoryMain.RESTClient.Delete("/selection/" + id + "/executionsession", qp);
				}

				#endregion Extended methods

				#region Standard methods

				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/executionsession/{id}?privileges={appendPrivileges}")]
				public ExecutionSession Get(Guid id, bool? appendPrivileges = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					// Fetches one session by id; the privileges flag is handled as in the other
					// methods.
					return _repositoryMain.RESTClient.Get<ExecutionSession>("/executionsession/" + id, qp);
				}

				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/executionsession?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ExecutionSessionCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) qp.Add("filter", filter);
					if (orderBy != null) qp.Add("orderby", orderBy);
					// Returns the condensed list of all sessions matching the optional filter and
					// order.
					return _repositoryMain.RESTClient.Get<List<ExecutionSessionCondensed>>("/executionsession", qp);
				}

				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/executionsession/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ExecutionSession> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) qp.Add("filter", filter);
					if (orderBy != null) qp.Add("orderby", orderBy);
					// Returns complete session objects from the "/full" path.
					return _repositoryMain.RESTClient.Get<List<ExecutionSession>>("/executionsession/full", qp);
				}

				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/executionsession/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (filter != null) qp.Add("filter", filter);
					// The count endpoint accepts only the filter, with no ordering or privileges.
					return _repositoryMain.RESTClient.Get<int>("/executionsession/count", qp);
				}

				[StandardMethod(StandardMethod.CRUD_Add)]
				[HTTPSignature("POST", "/qrs", "/executionsession?privileges={appendPrivileges}")]
				public ExecutionSession Add(ExecutionSession item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					// Reassigning item makes the cleanup callback below use the ID assigned by the
					// server.
					item = _repositoryMain.RESTClient.Post<ExecutionSession>("/executionsession", item, qp);
					// Skipped when excludeFromCleanUp is true, so the created session stays after
					// the Deletes callbacks have run.
					if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));
					return item;
				}

				[StandardMethod(StandardMethod.CRUD_AddMany)]
				[HTTPSignature("POST", "/qrs", "/executionsession/many?privileges={appendPrivileges}")]
				public List<ExecutionSession> AddMany(List<ExecutionSession> items, bool? appendPrivileges = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					// A bulk create that registers no cleanup callbacks.
					return _repositoryMain.RESTClient.Post<List<ExecutionSession>>("/executionsession/many", items, qp);
				}

				[StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
				[HTTPSignature("POST", "/qrs", "/executionsession/previewcreateprivilege")]
				public bool PreviewCreatePrivilege(ExecutionSession item)
				{
					// Asks the server for a bool answer about creating this item. The item is only
					// sent as the request body, and nothing is added to Deletes.
					return _repositoryMain.RESTClient.Post<ExecutionSession, bool>("/executionsession/previewcreateprivilege", item);
				}

				[StandardMethod(StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs", "/executionsession/{id}?privileges={appendPrivileges}")]
				public ExecutionSession Update(Guid id, ExecutionSession item, bool? appendPrivileges = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					// Puts the id in the path and the item in the body, and returns the server's
					// version of the session.
					return _repositoryMain.RESTClient.Put<ExecutionSession>("/executionsession/" + id, item, qp);
				}

				[StandardMethod(StandardMethod.CRUD_Delete)]
				[HTTPSignature("DELETE", "/qrs", "/executionsession/{id}")]
				public void Delete(Guid id)
				{
					// The target of the cleanup callbacks registered by Add.
					_repositoryMain.RESTClient.Delete("/executionsession/" + id);
				}

				#endregion Standard methods
			}

			public partial class ExtensionInterface
			{
				/// <summary>
				/// The shared Main instance whose RESTClient sends every extension request.
				/// </summary>
				private readonly Repository.Main _repositoryMain;

				public ExtensionInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

				[HTTPSignature("GET", "/qrs", "/extension/schema")]
				public Dictionary<string, object> GetSchemas()
				{
					// The schemas come back as an untyped dictionary, so callers must cast the
					// values themselves.
					return _repositoryMain.RESTClient.Get<Dictionary<string, object>>("/extension/schema");
				}

				[HTTPSignature("POST", "/qrs", "/extension/upload?pwd={password}&privileges={appendPrivileges}")]
				public List<Extension> Add(byte[] fileContent, string password = null, bool? appendPrivileges = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					// The password travels as the "pwd" query parameter and is left out when it is
					// null.
					if (password != null) qp.Add("pwd", password);
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					// The raw bytes are the POST body, with a header built by
					// RESTClient.GetContentTypeHeader passed explicitly. A list of Extension
					// objects is returned, and nothing is registered in Deletes.
					return _repositoryMain.RESTClient.Post<byte[], List<Extension>>("/extension/upload", fileContent, qp, global::Garvovex.Backend.SDK.RESTClient.GetContentTypeHeader("application/json"));
				}

				[HTTPSignature("POST", "/qrs", "/extension/upload?pwd={password}&privileges={appendPrivileges}")]
				public List<Extension> Add(Stream fileContent, string password = null, bool? appendPrivileges = null)
				{
					IDictionary<string, string> qp = new Dictionary<string, string>();
					if (password != null) qp.Add("pwd", password);
					if (appendPrivileges != null) qp.Add("privileges", appendPrivileges.ToString().ToLower());
					// The stream is handed to the client as is; this method neither rewinds nor
					// disposes it, so it stays with the caller.
					return _repositoryMain.RESTClient.Post<Stream, List<Extension>>("/extension/upload", fileContent, qp, global::Garvovex.Backend.SDK.RESTClient.GetContentTypeHeader("application/json"));
				}
			}
		}
	}
}
