/*
 * Wraps the reload task, reload task operational, script log and repository service endpoints as
 * typed methods. Each method turns its arguments into a request path and an optional query
 * dictionary, then hands them to the RESTClient of a Repository.Main. Each interface class reaches
 * the server only through that Repository.Main and keeps no other state, so its calls can be made
 * in any order. Optional arguments become query parameters only when supplied, and booleans are
 * sent lowercased. Operational Add is the only method that also queues a delete on the shared
 * Deletes list for later clean-up.
 */
namespace Garvovex.Backend.SDK.Interface
{
	using System;
	using System.Collections.Generic;

	using Attributes;
	using Model;
	using System.Collections;
	public abstract partial class Repository
	{
		public partial class Main : IRESTInterface
		{
			public partial class ReloadTaskInterface
			{
				/// <summary>
				/// Posts the whole list in one request and returns the list the server sends back.
				/// Unlike operational Add, it queues nothing on the Deletes list, so tasks created
				/// here are not removed by the clean-up.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/reloadtask/many?privileges={appendPrivileges}")]
				public List<Garvovex.Backend.SDK.Model.ReloadTask> AddMany(List<Garvovex.Backend.SDK.Model.ReloadTask> items, bool? appendPrivileges = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();

					// A nullable bool with a value gives "True" or "False" from ToString, so
					// ToLower sends "true" or "false". A null appendPrivileges leaves the
					// privileges key out entirely rather than sending false.
					if(appendPrivileges.HasValue)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());

					// The query part of the attribute's template is not in this path; the
					// dictionary carries it, and it stays empty when no option was given.
					return _repositoryMain.RESTClient.Post<List<Garvovex.Backend.SDK.Model.ReloadTask>>("/reloadtask/many", items, parameters);
				}
				
				/// <summary>
				/// Sends the task as the body with no query parameters and returns the server's
				/// bool answer unchanged.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/reloadtask/previewcreateprivilege")]
				public bool PreviewCreatePrivilege(Garvovex.Backend.SDK.Model.ReloadTask item)
				{
					return _repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.ReloadTask, bool>("/reloadtask/previewcreateprivilege", item);
				}
				
				/// <summary>
				/// The id in the path decides which task is replaced, independent of any id carried
				/// inside item.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/reloadtask/{id}?privileges={appendPrivileges}")]
				public Garvovex.Backend.SDK.Model.ReloadTask Update(Guid id, Garvovex.Backend.SDK.Model.ReloadTask item, bool? appendPrivileges = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();

					if(appendPrivileges.HasValue)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());

					// The Guid is joined to the path through its default ToString form; options
					// travel in the dictionary, not in the path.
					return _repositoryMain.RESTClient.Put<Garvovex.Backend.SDK.Model.ReloadTask>("/reloadtask/" + id, item, parameters);
				}
				
				/// <summary>
				/// Sends a DELETE with no query parameters and returns nothing; any error reporting
				/// is left to RESTClient.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/reloadtask/{id}")]
				public void Delete(Guid id)
				{
					_repositoryMain.RESTClient.Delete("/reloadtask/" + id);
				}
			}

			/// <summary>
			/// Creates or changes a task from a bundle in one request; both methods POST and return
			/// the resulting ReloadTask.
			/// </summary>
			public class ReloadTaskBundleInterface
			{
				/// <summary>
				/// Set once by the constructor and never replaced; every request in this class goes
				/// through its RESTClient.
				/// </summary>
				readonly Repository.Main _repositoryMain;

				public ReloadTaskBundleInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}
				
				/// <summary>
				/// Nothing is queued for clean-up here, so a task created from a bundle stays after
				/// the run.
				/// </summary>
				[HTTPSignature("POST", "/qrs", "/reloadtask/create")]
				public Garvovex.Backend.SDK.Model.ReloadTask AddBundle(Garvovex.Backend.SDK.Model.ReloadTaskBundle bundle)
				{
					return _repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.ReloadTaskBundle,Garvovex.Backend.SDK.Model.ReloadTask>("/reloadtask/create", bundle);
				}
				
				/// <summary>
				/// An update here is a POST carrying a ReloadTaskChange, not the PUT that Update
				/// uses.
				/// </summary>
				[HTTPSignature("POST", "/qrs", "/reloadtask/update")]
				public Garvovex.Backend.SDK.Model.ReloadTask UpdateBundle(Garvovex.Backend.SDK.Model.ReloadTaskChange bundle)
				{
					return _repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.ReloadTaskChange,Garvovex.Backend.SDK.Model.ReloadTask>("/reloadtask/update", bundle);
				}
			}

			/// <summary>
			/// Gives the operational records of reload tasks the full set of CRUD, count,
			/// selection, synthetic and table calls, all against the reloadtaskoperational routes.
			/// </summary>
			public class ReloadTaskOperationalInterface
			{
				readonly Repository.Main _repositoryMain;

				public ReloadTaskOperationalInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}
				
				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/reloadtaskoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Garvovex.Backend.SDK.Model.ReloadTaskOperationalCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					// Keys are added only for supplied arguments, each at most once, so
					// Dictionary.Add cannot meet a duplicate key here.
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(appendPrivileges.HasValue)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					// Only null skips the filter; an empty string is not null and is still sent as
					// filter with an empty value.
					if(filter != null)
						parameters.Add("filter", filter);
					// The query key is "orderby" in lowercase even though the argument is named
					// orderBy.
					if(orderBy != null)
						parameters.Add("orderby", orderBy);

					// The selection id sits in the middle of the path, between "/selection/" and
					// the entity segment.
					return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.ReloadTaskOperationalCondensed>>("/selection/" + id + "/reloadtaskoperational", parameters);
				}
				
				/// <summary>
				/// Same query handling as the condensed call, but the "/full" route returns the
				/// complete ReloadTaskOperational objects.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/reloadtaskoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Garvovex.Backend.SDK.Model.ReloadTaskOperational> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(appendPrivileges.HasValue)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null)
						parameters.Add("filter", filter);
					if(orderBy != null)
						parameters.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.ReloadTaskOperational>>("/selection/" + id + "/reloadtaskoperational/full", parameters);
				}
				
				/// <summary>
				/// Count routes take only a filter; no privileges or ordering option is offered.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/reloadtaskoperational/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(filter != null)
						parameters.Add("filter", filter);

					return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/reloadtaskoperational/count", parameters);
				}
				
				/// <summary>
				/// Returns a single SyntheticRootEntity for the selection rather than a list of
				/// entities.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/reloadtaskoperational/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public Garvovex.Backend.SDK.Model.SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(appendPrivileges.HasValue)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null)
						parameters.Add("filter", filter);

					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.SyntheticRootEntity>("/selection/" + id + "/reloadtaskoperational/synthetic", parameters);
				}
				
				/// <summary>
				/// Paging and sorting go in the query string while the table definition is the POST
				/// body.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/reloadtaskoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Garvovex.Backend.SDK.Model.Table CreateTable(Garvovex.Backend.SDK.Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(filter != null)
						parameters.Add("filter", filter);
					// skip and take are sent only when they have a value; for example skip 20 and
					// take 10 become skip=20 and take=10.
					if(skip.HasValue)
						parameters.Add("skip", skip.ToString());
					if(take.HasValue)
						parameters.Add("take", take.ToString());
					if(sortColumn != null)
						parameters.Add("sortColumn", sortColumn);
					// Lowered like the other flags, so true becomes orderAscending=true.
					if(orderAscending.HasValue)
						parameters.Add("orderAscending", orderAscending.ToString().ToLower());

					// The server's table is not returned directly: it and the definition that was
					// sent both go through InterfaceSupport.PatchTable, whose result is returned.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.TableDefinition, Garvovex.Backend.SDK.Model.Table>("/reloadtaskoperational/table", tableDefinition, parameters), tableDefinition);
				}
				
				/// <summary>
				/// Same parameter handling as CreateTable, with the selection id placed in the
				/// path.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/reloadtaskoperational/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Garvovex.Backend.SDK.Model.Table CreateTableBySelection(Guid id, Garvovex.Backend.SDK.Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(filter != null)
						parameters.Add("filter", filter);
					if(skip.HasValue)
						parameters.Add("skip", skip.ToString());
					if(take.HasValue)
						parameters.Add("take", take.ToString());
					if(sortColumn != null)
						parameters.Add("sortColumn", sortColumn);
					if(orderAscending.HasValue)
						parameters.Add("orderAscending", orderAscending.ToString().ToLower());

					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.TableDefinition, Garvovex.Backend.SDK.Model.Table>("/selection/" + id + "/reloadtaskoperational/table", tableDefinition, parameters), tableDefinition);
				}
				
				/// <summary>
				/// Creates a selection of operational records, optionally limited by filter, and
				/// returns it.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/reloadtaskoperational?filter={filter}")]
				public Garvovex.Backend.SDK.Model.Selection CreateSelectionByType(string filter = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(filter != null)
						parameters.Add("filter", filter);

					// The body is null; the filter in the query is the only input, and object is
					// just the body type argument.
					return _repositoryMain.RESTClient.Post<object, Garvovex.Backend.SDK.Model.Selection>("/selection/reloadtaskoperational", null, parameters);
				}
				
				/// <summary>
				/// PUTs the synthetic entity back for the selection; the response value of Put is
				/// discarded.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
                [HTTPSignature("PUT", "/qrs", "/selection/{id}/reloadtaskoperational/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, Garvovex.Backend.SDK.Model.SyntheticRootEntity item, string filter = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(filter != null)
						parameters.Add("filter", filter);

					_repositoryMain.RESTClient.Put<Garvovex.Backend.SDK.Model.SyntheticRootEntity>("/selection/" + id + "/reloadtaskoperational/synthetic", item, parameters);
				}
				
				/// <summary>
				/// Deletes the records of the selection; a null filter sends no filter key at all.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/reloadtaskoperational?filter={filter}")]
				public void DeleteBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(filter != null)
						parameters.Add("filter", filter);

					_repositoryMain.RESTClient.Delete("/selection/" + id + "/reloadtaskoperational", parameters);
				}
				
				/// <summary>
				/// Fetches one operational record by id, with privileges added only when requested.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/reloadtaskoperational/{id}?privileges={appendPrivileges}")]
				public Garvovex.Backend.SDK.Model.ReloadTaskOperational Get(Guid id, bool? appendPrivileges = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(appendPrivileges.HasValue)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());

					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.ReloadTaskOperational>("/reloadtaskoperational/" + id, parameters);
				}
				
				/// <summary>
				/// Condensed list across all operational records, with the same optional query keys
				/// as the selection variant.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/reloadtaskoperational?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Garvovex.Backend.SDK.Model.ReloadTaskOperationalCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(appendPrivileges.HasValue)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null)
						parameters.Add("filter", filter);
					if(orderBy != null)
						parameters.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.ReloadTaskOperationalCondensed>>("/reloadtaskoperational", parameters);
				}
				
				/// <summary>
				/// Full objects across all operational records; only the "/full" suffix differs
				/// from GetAllAsCondensed.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/reloadtaskoperational/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Garvovex.Backend.SDK.Model.ReloadTaskOperational> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(appendPrivileges.HasValue)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null)
						parameters.Add("filter", filter);
					if(orderBy != null)
						parameters.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.ReloadTaskOperational>>("/reloadtaskoperational/full", parameters);
				}
				
				/// <summary>
				/// Returns the count as an int, with filter as the only optional query key.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/reloadtaskoperational/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(filter != null)
						parameters.Add("filter", filter);

					return _repositoryMain.RESTClient.Get<int>("/reloadtaskoperational/count", parameters);
				}
				
				/// <summary>
				/// Unless excludeFromCleanUp is true, a delete for the new record is queued on the
				/// Repository.Main's Deletes list.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Add)]
                [HTTPSignature("POST", "/qrs", "/reloadtaskoperational?privileges={appendPrivileges}")]
				public Garvovex.Backend.SDK.Model.ReloadTaskOperational Add(Garvovex.Backend.SDK.Model.ReloadTaskOperational item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();

					if(appendPrivileges.HasValue)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());

					// item is overwritten with the server's response, so the queued delete uses
					// the ID the server returned, not the one sent.
					item = _repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.ReloadTaskOperational>("/reloadtaskoperational", item, parameters);
					// The lambda captures item after reassignment; running it later calls this
					// class's Delete with that ID.
					if(excludeFromCleanUp == false)
						_repositoryMain.Deletes.Add(() => Delete(item.ID));
					
					return item;
				}
				
				/// <summary>
				/// Unlike Add, no delete is queued for these records, whatever the input.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_AddMany)]
                [HTTPSignature("POST", "/qrs", "/reloadtaskoperational/many?privileges={appendPrivileges}")]
				public List<Garvovex.Backend.SDK.Model.ReloadTaskOperational> AddMany(List<Garvovex.Backend.SDK.Model.ReloadTaskOperational> items, bool? appendPrivileges = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();

					if(appendPrivileges.HasValue)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());

					return _repositoryMain.RESTClient.Post<List<Garvovex.Backend.SDK.Model.ReloadTaskOperational>>("/reloadtaskoperational/many", items, parameters);
				}
				
				/// <summary>
				/// Posts the operational record without query parameters and returns the server's
				/// bool unchanged.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
                [HTTPSignature("POST", "/qrs", "/reloadtaskoperational/previewcreateprivilege")]
				public bool PreviewCreatePrivilege(Garvovex.Backend.SDK.Model.ReloadTaskOperational item)
				{
					return _repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.ReloadTaskOperational, bool>("/reloadtaskoperational/previewcreateprivilege", item);
				}
				
				/// <summary>
				/// The path id selects the record; item is the PUT body.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Update)]
                [HTTPSignature("PUT", "/qrs", "/reloadtaskoperational/{id}?privileges={appendPrivileges}")]
				public Garvovex.Backend.SDK.Model.ReloadTaskOperational Update(Guid id, Garvovex.Backend.SDK.Model.ReloadTaskOperational item, bool? appendPrivileges = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();

					if(appendPrivileges.HasValue)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());

					return _repositoryMain.RESTClient.Put<Garvovex.Backend.SDK.Model.ReloadTaskOperational>("/reloadtaskoperational/" + id, item, parameters);
				}
				
				/// <summary>
				/// DELETE by id with no query; it is also the call that Add's queued clean-up runs.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/reloadtaskoperational/{id}")]
				public void Delete(Guid id)
				{
					_repositoryMain.RESTClient.Delete("/reloadtaskoperational/" + id);
				}
			}

			/// <summary>
			/// Asks the server about a task's script log for a given file reference and returns a
			/// Guid from the response.
			/// </summary>
			public class ReloadTaskScriptLogInterface
			{
				readonly Repository.Main _repositoryMain;

				public ReloadTaskScriptLogInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}
				
				[HTTPSignature("GET", "/qrs", "/reloadtask/{reloadTaskId}/scriptlog?fileReferenceId={fileReferenceId}")]
				public Guid CopyFile(Guid reloadTaskId, Guid fileReferenceId)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					// Unlike the optional keys elsewhere, fileReferenceId is always sent, as the
					// Guid's string form.
					parameters.Add("fileReferenceId", fileReferenceId.ToString());

					return _repositoryMain.RESTClient.Get<Guid>("/reloadtask/" + reloadTaskId + "/scriptlog", parameters);
				}
			}

			/// <summary>
			/// Fetches raw bytes of a reload task file by download id and file name.
			/// </summary>
			public class ReloadTaskScriptLogDownloadInterface
			{
				readonly Repository.Main _repositoryMain;

				public ReloadTaskScriptLogDownloadInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}
				
				[HTTPSignature("GET", "/qrs", "/download/reloadtask/{downloadTicketId}/{localFilename}")]
				public byte[] DownloadFile(Guid downloadTicketId, string localFilename)
				{
					// localFilename becomes the last path segment as passed in. The three extra
					// arguments to Get are null, null and false, unlike the other Get calls in
					// this document.
					return _repositoryMain.RESTClient.Get<byte[]>("/download/reloadtask/" + downloadTicketId + "/" + localFilename, null, null, false);
				}
			}

			/// <summary>
			/// Holds only its Repository.Main and defines no request methods.
			/// </summary>
			public class RemovedSystemRuleInterface
			{
				readonly Repository.Main _repositoryMain;

				public RemovedSystemRuleInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}
			}

			public partial class RepositoryServiceInterface
			{
				/// <summary>
				/// Set once by the constructor; all repository service requests go through its
				/// RESTClient.
				/// </summary>
				readonly Repository.Main _repositoryMain;

				public RepositoryServiceInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}
				
				/// <summary>
				/// Plain GET with no query parameters, returning a single RepositoryService.
				/// </summary>
				[HTTPSignature("GET", "/qrs", "/repositoryservice/local")]
				public Garvovex.Backend.SDK.Model.RepositoryService GetLocal()
				{
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.RepositoryService>("/repositoryservice/local");
				}
				
				/// <summary>
				/// Repository service selections use the same query handling as the operational
				/// ones: privileges, filter and orderby only when given.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/repositoryservice?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Garvovex.Backend.SDK.Model.RepositoryServiceCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(appendPrivileges.HasValue)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null)
						parameters.Add("filter", filter);
					if(orderBy != null)
						parameters.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.RepositoryServiceCondensed>>("/selection/" + id + "/repositoryservice", parameters);
				}
				
				/// <summary>
				/// "/full" returns complete RepositoryService objects instead of the condensed
				/// form.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/repositoryservice/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Garvovex.Backend.SDK.Model.RepositoryService> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(appendPrivileges.HasValue)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null)
						parameters.Add("filter", filter);
					if(orderBy != null)
						parameters.Add("orderby", orderBy);

					return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.RepositoryService>>("/selection/" + id + "/repositoryservice/full", parameters);
				}
				
				/// <summary>
				/// Count for a selection, with filter as its only optional key.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/repositoryservice/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(filter != null)
						parameters.Add("filter", filter);

					return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/repositoryservice/count", parameters);
				}
				
				/// <summary>
				/// Returns one SyntheticRootEntity for the repository service selection, with
				/// privileges and filter optional.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/repositoryservice/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public Garvovex.Backend.SDK.Model.SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					IDictionary<string, string> parameters = new Dictionary<string, string>();
					if(appendPrivileges.HasValue)
						parameters.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null)
						parameters.Add("filter", filter);

					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.SyntheticRootEntity>("/selection/" + id + "/repositoryservice/synthetic", parameters);
				}
			}
		}
	}
}
