/*
 * Wraps the /qrs endpoints for app internal entities, both directly under /app/internal and scoped
 * to a selection under /selection/{id}/app/internal. Each method builds a new query dictionary
 * from whichever optional arguments are non-null, calls the RESTClient of the Main repository
 * given to the constructor, and returns what that client deserializes. The two table methods work
 * differently: they post a TableDefinition and pass the reply through InterfaceSupport.PatchTable
 * with that same definition before returning it.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;



namespace Garvovex.Backend.SDK.Interface
{
	public abstract partial class Repository
	{

		public partial class Main
		{

			public class AppInternalInterface
			{


				/// <summary>
				/// Set once in the constructor; every request in this class goes through its
				/// RESTClient.
				/// </summary>
				private readonly Main _repositoryMain;

				public AppInternalInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}


				/// <summary>
				/// Unlike Get, this reads /app/internal/{id}/get and returns an EngineAppInternal,
				/// with no query parameters.
				/// </summary>
				[HTTPSignature("GET", "/qrs", "/app/internal/{id}/get")]
				public EngineAppInternal GetEngineAppInternal(Guid id)
				{

					return _repositoryMain.RESTClient.Get<EngineAppInternal>("/app/internal/" + id + "/get");
				}
				/// <summary>
				/// The id is placed after /selection/ in the path, so it names a selection rather
				/// than a single app internal entity, which is what Get takes instead.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/app/internal?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<AppInternalCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{

					var p = new Dictionary<string, string>();
					// Each optional argument is added only when supplied, so a call with all three
					// left null passes an empty dictionary.
					if (appendPrivileges != null) p.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) p.Add("filter", filter);
					if (orderBy != null) p.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<AppInternalCondensed>>("/selection/" + id + "/app/internal", p);
				}

				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/app/internal/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<AppInternal> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{

					var p = new Dictionary<string, string>();
					if (appendPrivileges != null) p.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) p.Add("filter", filter);
					if (orderBy != null) p.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<AppInternal>>("/selection/" + id + "/app/internal/full", p);
				}

				/// <summary>
				/// Uses the same selection-scoped path with /count appended; only filter can narrow
				/// the result, which comes back as an int.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/app/internal/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{

					var p = new Dictionary<string, string>();
					if (filter != null) p.Add("filter", filter);
					return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/app/internal/count", p);
				}

				/// <summary>
				/// Returns a SyntheticRootEntity from the /synthetic path; unlike the list calls,
				/// it takes no orderby.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/app/internal/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{

					var p = new Dictionary<string, string>();
					if (appendPrivileges != null) p.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) p.Add("filter", filter);
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/app/internal/synthetic", p);
				}

				/// <summary>
				/// The definition is sent as the POST body and is passed again to PatchTable
				/// afterwards; filter, skip, take, sortColumn and orderAscending all go into the
				/// query only when set.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/app/internal/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{

					var p = new Dictionary<string, string>();
					if (filter != null) p.Add("filter", filter);
					// Paging values are sent as decimal strings, so skip 20 and take 10 become
					// "20" and "10"; orderAscending is lowercased to "true" or "false" like
					// privileges.
					if (skip != null) p.Add("skip", skip.ToString());
					if (take != null) p.Add("take", take.ToString());
					if (sortColumn != null) p.Add("sortColumn", sortColumn);
					if (orderAscending != null) p.Add("orderAscending", orderAscending.ToString().ToLower());
					// The server's reply is not returned directly: InterfaceSupport.PatchTable
					// receives it together with the original tableDefinition, and its result is
					// what the caller gets, so removing that call would hand back the raw reply
					// instead.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/app/internal/table", tableDefinition, p), tableDefinition);
				}

				/// <summary>
				/// Same as CreateTable, except that the selection id goes into the path to scope
				/// the table; the query building and the PatchTable step are identical.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/app/internal/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{

					var p = new Dictionary<string, string>();
					if (filter != null) p.Add("filter", filter);
					if (skip != null) p.Add("skip", skip.ToString());
					if (take != null) p.Add("take", take.ToString());
					if (sortColumn != null) p.Add("sortColumn", sortColumn);
					if (orderAscending != null) p.Add("orderAscending", orderAscending.ToString().ToLower());
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/app/internal/table", tableDefinition, p), tableDefinition);
				}

				/// <summary>
				/// Sends a POST with a null body and returns the new Selection; the optional filter
				/// is its only query parameter.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/app/internal?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{

					var p = new Dictionary<string, string>();
					if (filter != null) p.Add("filter", filter);
					return _repositoryMain.RESTClient.Post<object, Selection>("/selection/app/internal", null, p);
				}

				/// <summary>
				/// Reads one entity by its own id; privileges is the only optional parameter.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/app/internal/{id}?privileges={appendPrivileges}")]
				public AppInternal Get(Guid id, bool? appendPrivileges = null)
				{

					var p = new Dictionary<string, string>();
					if (appendPrivileges != null) p.Add("privileges", appendPrivileges.ToString().ToLower());
					return _repositoryMain.RESTClient.Get<AppInternal>("/app/internal/" + id + "", p);
				}

				/// <summary>
				/// Returns the condensed list from /app/internal; GetAll below reads
				/// /app/internal/full with the same optional parameters and returns full
				/// AppInternal objects.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/app/internal?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<AppInternalCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{

					var p = new Dictionary<string, string>();
					if (appendPrivileges != null) p.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) p.Add("filter", filter);
					if (orderBy != null) p.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<AppInternalCondensed>>("/app/internal", p);
				}

				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/app/internal/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<AppInternal> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{

					var p = new Dictionary<string, string>();
					if (appendPrivileges != null) p.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null) p.Add("filter", filter);
					if (orderBy != null) p.Add("orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<AppInternal>>("/app/internal/full", p);
				}

				/// <summary>
				/// Counts over /app/internal with an optional filter and deserializes the answer as
				/// an int.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/app/internal/count?filter={filter}")]
				public int GetCount(string filter = null)
				{

					var p = new Dictionary<string, string>();
					if (filter != null) p.Add("filter", filter);
					return _repositoryMain.RESTClient.Get<int>("/app/internal/count", p);
				}


			}

		}

	}

}
