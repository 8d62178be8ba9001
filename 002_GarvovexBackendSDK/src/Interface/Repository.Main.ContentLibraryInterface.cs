/*
 * Wraps the content library endpoints as typed calls. Each method copies the optional arguments it
 * was given into a query dictionary and builds a path from fixed segments plus any library name or
 * selection ID. It hands both to the REST client of the Main repository given to the constructor,
 * which sends the request and deserializes the reply. Selection methods take the id of a
 * selection, such as one returned by CreateSelectionByType. Add is the only method here that also
 * queues a delete action in that repository's Deletes list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using Stream = System.IO.Stream;
using Garvovex.Backend.SDK;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
	public abstract partial class Repository
	{
		public partial class Main
		{
			/// <summary>
			/// Holds no state besides the Main reference, so every request shares that repository's
			/// REST client and cleanup list.
			/// </summary>
			public class ContentLibraryInterface
			{
				/// <summary>
				/// Source of RESTClient and of the Deletes list that Add appends to; it is set once
				/// in the constructor and never reassigned.
				/// </summary>
				private readonly Repository.Main _repositoryMain;

				/// <summary>
				/// There is no null check, so a null repository fails only at the first request,
				/// when RESTClient is read.
				/// </summary>
				public ContentLibraryInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

				#region POST

				/// <summary>
				/// The attribute repeats the route and query names that the body builds; when
				/// changing a path or key, change both so the attribute still describes the request
				/// actually sent.
				/// </summary>
				[HTTPSignature("POST", "/qrs", "/contentlibrary/{libname}/uploadfile?externalpath={externalpath}&overwrite={overwrite}")]
				public string UploadFile(byte[] fileContent, string libname, string externalpath, bool? overwrite = null)
				{
					// externalpath is added unconditionally, with whatever value it has. overwrite
					// is added only when given, so otherwise the request has no overwrite key at
					// all.
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					queryparams.Add("externalpath", externalpath);
					// A bool? prints as True or False, so ToLower turns overwrite = true into the
					// query value true; every boolean flag in this class uses the same conversion.
					if(overwrite.HasValue) queryparams.Add("overwrite", overwrite.ToString().ToLower());

					// The byte array is the request body, and the reply is deserialized as a
					// string and returned unchanged.
					return _repositoryMain.RESTClient.Post<byte[], string>("/contentlibrary/" + libname + "/uploadfile", fileContent, queryparams, global::Garvovex.Backend.SDK.RESTClient.GetContentTypeHeader("application/json"));
				}

                /// <summary>
                /// Sends the same request as the byte-array overload, but the body comes from a
                /// stream the caller supplies; this method does not rewind or dispose it.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/contentlibrary/{libname}/uploadfile?externalpath={externalpath}&overwrite={overwrite}")]
                public string UploadFile(Stream fileContent, string libname, string externalpath, bool? overwrite = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					queryparams.Add("externalpath", externalpath);
					if(overwrite.HasValue) queryparams.Add("overwrite", overwrite.ToString().ToLower());

					return _repositoryMain.RESTClient.Post<Stream, string>("/contentlibrary/" + libname + "/uploadfile", fileContent, queryparams, global::Garvovex.Backend.SDK.RESTClient.GetContentTypeHeader("application/json"));
				}

				#endregion


				#region DELETE

				/// <summary>
				/// The file to remove is picked by externalpath in the query, not by a path
				/// segment, and the call returns nothing.
				/// </summary>
				[HTTPSignature("DELETE", "/qrs" ,"/contentlibrary/{libname}/deletecontent?externalpath={externalpath}")]
				public void DeleteContent(string libname, string externalpath)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					queryparams.Add("externalpath", externalpath);
					_repositoryMain.RESTClient.Delete("/contentlibrary/" + libname + "/deletecontent", queryparams);
				}

				#endregion


				#region GET
				
				/// <summary>
				/// Reads the library sub-route, which yields EngineContentLibrary items, a
				/// different type from the ContentLibrary list that GetAll returns.
				/// </summary>
				[HTTPSignature("GET", "/qrs", "/contentlibrary/library?privileges={appendPrivileges}")]
				public List<EngineContentLibrary> GetAllEngineContentLibraries(bool? appendPrivileges = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					// The parameter appendPrivileges maps to the query key privileges. With null
					// the key is left out; with false it is sent as false.
					if(appendPrivileges.HasValue) queryparams.Add("privileges", appendPrivileges.ToString().ToLower());
				
					return _repositoryMain.RESTClient.Get<List<EngineContentLibrary>>("/contentlibrary/library", queryparams);
				}
				
				/// <summary>
				/// Same selection and query keys as GetAllBySelection, but the bare path returns
				/// ContentLibraryCondensed items instead of full ones.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/contentlibrary?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ContentLibraryCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(appendPrivileges.HasValue) queryparams.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null) queryparams.Add("filter", filter);
					// The key is lowercase orderby although the parameter is orderBy; filter and
					// orderBy are passed on exactly as the caller wrote them.
					if(orderBy != null) queryparams.Add("orderby", orderBy);
				
					return _repositoryMain.RESTClient.Get<List<ContentLibraryCondensed>>("/selection/" + id + "/contentlibrary", queryparams);
				}
				
				/// <summary>
				/// Adds /full to the path to get whole ContentLibrary objects. For example,
				/// appendPrivileges = true, filter = null and orderBy = "name" send privileges=true
				/// and orderby=name, with no filter key.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/contentlibrary/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ContentLibrary> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(appendPrivileges.HasValue) queryparams.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null) queryparams.Add("filter", filter);
					if(orderBy != null) queryparams.Add("orderby", orderBy);
				
					return _repositoryMain.RESTClient.Get<List<ContentLibrary>>("/selection/" + id + "/contentlibrary/full", queryparams);
				}
				
				/// <summary>
				/// Reads the reply body as an int; filter is the only optional key.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/contentlibrary/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(filter != null) queryparams.Add("filter", filter);
				
					return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/contentlibrary/count", queryparams);
				}
				
				/// <summary>
				/// Returns the selection as a SyntheticRootEntity, the same type
				/// UpdateSelectionBySynthetic sends back to this synthetic path.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/contentlibrary/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(appendPrivileges.HasValue) queryparams.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null) queryparams.Add("filter", filter);
				
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/contentlibrary/synthetic", queryparams);
				}
				
				#endregion


				#region POST PATCH DESERIALIZED


				
				/// <summary>
				/// Posts tableDefinition as the body with up to five optional query keys. It then
				/// passes the server's Table, together with the same definition, to
				/// InterfaceSupport.PatchTable and returns what that gives back rather than the raw
				/// reply.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/contentlibrary/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(filter != null) queryparams.Add("filter", filter);
					// Integers are written with ToString, so skip = 20 becomes skip=20. skip = 0
					// is still sent, because only HasValue is tested. Unlike orderby, the keys
					// sortColumn and orderAscending keep their camel case.
					if(skip.HasValue) queryparams.Add("skip", skip.ToString());
					if(take.HasValue) queryparams.Add("take", take.ToString());
					if(sortColumn != null) queryparams.Add("sortColumn", sortColumn);
					if(orderAscending.HasValue) queryparams.Add("orderAscending", orderAscending.ToString().ToLower());
				
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/contentlibrary/table", tableDefinition, queryparams), tableDefinition);
				}
				
				/// <summary>
				/// Same as CreateTable, but the selection id forms part of the path.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/contentlibrary/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(filter != null) queryparams.Add("filter", filter);
					if(skip.HasValue) queryparams.Add("skip", skip.ToString());
					if(take.HasValue) queryparams.Add("take", take.ToString());
					if(sortColumn != null) queryparams.Add("sortColumn", sortColumn);
					if(orderAscending.HasValue) queryparams.Add("orderAscending", orderAscending.ToString().ToLower());
				
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/contentlibrary/table", tableDefinition, queryparams), tableDefinition);
				}
				
				/// <summary>
				/// Creates a selection of content libraries. When filter is null no filter key is
				/// sent, and the returned Selection's id is what the BySelection methods take.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/contentlibrary?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(filter != null) queryparams.Add("filter", filter);
				
					// No body is sent: the object type parameter lets null stand as the payload,
					// while the reply is read as a Selection.
					return _repositoryMain.RESTClient.Post<object, Selection>("/selection/contentlibrary", null, queryparams);
				}
				
				#endregion


				#region PUT PATCH SERIALIZED
				
				/// <summary>
				/// Sends item back with PUT to the selection's synthetic path; no reply is read.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs", "/selection/{id}/contentlibrary/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(filter != null) queryparams.Add("filter", filter);
				
					_repositoryMain.RESTClient.Put("/selection/" + id + "/contentlibrary/synthetic", item, queryparams);
				}
				#endregion


				#region DELETE

				/// <summary>
				/// Sends DELETE to the selection's content library path, with filter as the only
				/// optional key; nothing is returned.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_DeleteBySelection)]
				[HTTPSignature("DELETE", "/qrs", "/selection/{id}/contentlibrary?filter={filter}")]
				public void DeleteBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(filter != null) queryparams.Add("filter", filter);
				
					_repositoryMain.RESTClient.Delete("/selection/" + id + "/contentlibrary", queryparams);
				}

				#endregion

				#region CRUD
				
				/// <summary>
				/// Reads one library by ID; with appendPrivileges null, no privileges key is sent.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/contentlibrary/{id}?privileges={appendPrivileges}")]
				public ContentLibrary Get(Guid id, bool? appendPrivileges = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(appendPrivileges.HasValue) queryparams.Add("privileges", appendPrivileges.ToString().ToLower());
				
					return _repositoryMain.RESTClient.Get<ContentLibrary>("/contentlibrary/" + id, queryparams);
				}
				
				/// <summary>
				/// Called with all defaults, it sends an empty query dictionary to the bare
				/// /contentlibrary path and reads a condensed list.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/contentlibrary?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ContentLibraryCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(appendPrivileges.HasValue) queryparams.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null) queryparams.Add("filter", filter);
					if(orderBy != null) queryparams.Add("orderby", orderBy);
				
					return _repositoryMain.RESTClient.Get<List<ContentLibraryCondensed>>("/contentlibrary", queryparams);
				}
				
				/// <summary>
				/// Uses the same query keys as GetAllAsCondensed; only the /full path and the
				/// ContentLibrary result type differ.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/contentlibrary/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ContentLibrary> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(appendPrivileges.HasValue) queryparams.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null) queryparams.Add("filter", filter);
					if(orderBy != null) queryparams.Add("orderby", orderBy);
				
					return _repositoryMain.RESTClient.Get<List<ContentLibrary>>("/contentlibrary/full", queryparams);
				}
				
				/// <summary>
				/// Counts all libraries, or only those matching filter when it is not null.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/contentlibrary/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(filter != null) queryparams.Add("filter", filter);
				
					return _repositoryMain.RESTClient.Get<int>("/contentlibrary/count", queryparams);
				}
				
				/// <summary>
				/// Creates one library and, unless excludeFromCleanUp is true, adds an action to
				/// the Main repository's Deletes list that deletes it by ID.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Add)]
				[HTTPSignature("POST", "/qrs", "/contentlibrary?privileges={appendPrivileges}")]
				public ContentLibrary Add(ContentLibrary item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(appendPrivileges.HasValue) queryparams.Add("privileges", appendPrivileges.ToString().ToLower());
				
					// item is replaced by the server's reply before the action is built, so the
					// action works on the returned library, including its server-assigned ID.
					item = _repositoryMain.RESTClient.Post<ContentLibrary>("/contentlibrary", item, queryparams);
				
					// The lambda captures the item variable and reads item.ID only when the action
					// runs. If the POST threw, this line is never reached and nothing is queued.
					if(!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));
				
					return item;
				}
				
				/// <summary>
				/// Posts all items in one request and returns the server's list. Unlike Add,
				/// nothing is queued in Deletes, so these libraries are not covered by that list.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_AddMany)]
				[HTTPSignature("POST", "/qrs", "/contentlibrary/many?privileges={appendPrivileges}")]
				public List<ContentLibrary> AddMany(List<ContentLibrary> items, bool? appendPrivileges = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(appendPrivileges.HasValue) queryparams.Add("privileges", appendPrivileges.ToString().ToLower());
				
					return _repositoryMain.RESTClient.Post<List<ContentLibrary>>("/contentlibrary/many", items, queryparams);
				}
				
				/// <summary>
				/// Posts item without query keys and reads the reply as a bool; nothing is queued
				/// in Deletes.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
				[HTTPSignature("POST", "/qrs", "/contentlibrary/previewcreateprivilege")]
				public bool PreviewCreatePrivilege(ContentLibrary item)
				{
                    return _repositoryMain.RESTClient.Post<ContentLibrary, bool>("/contentlibrary/previewcreateprivilege", item);
				}

				/// <summary>
				/// Sends item with PUT to the path built from id and returns the library the server
				/// sends back.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs", "/contentlibrary/{id}?privileges={appendPrivileges}")]
				public ContentLibrary Update(Guid id, ContentLibrary item, bool? appendPrivileges = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(appendPrivileges.HasValue) queryparams.Add("privileges", appendPrivileges.ToString().ToLower());
				
					return _repositoryMain.RESTClient.Put<ContentLibrary>("/contentlibrary/" + id, item, queryparams);
				}
				
				/// <summary>
				/// Called both directly by callers and by the actions Add queues; it sends no query
				/// keys.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Delete)]
				[HTTPSignature("DELETE", "/qrs", "/contentlibrary/{id}")]
				public void Delete(Guid id)
				{
					_repositoryMain.RESTClient.Delete("/contentlibrary/" + id);
				}

				#endregion
			}
		}
	}
}
