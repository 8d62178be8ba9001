/*
 * Wraps the shared content endpoints under /qrs: uploading and removing files beneath an entity,
 * selection-scoped reads, tables, synthetic views and plain CRUD. Every method builds a query
 * dictionary from its non-null arguments, makes one call through _repositoryMain.RESTClient, and
 * returns the deserialized reply. Add is the one method that also touches shared state. Unless
 * told not to, it appends a callback to _repositoryMain.Deletes that calls Delete with the new
 * entity's ID. The BySelection methods put a selection id into the path; that is the kind of
 * selection CreateSelectionByType asks the server to create.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;
using System.IO;
using Stream = System.IO.Stream;

namespace Garvovex.Backend.SDK.Interface
{
	public abstract partial class Repository
    {
		public partial class Main
        {
			/// <summary>
			/// Holds no state beyond the owning Repository.Main, so one instance can serve any
			/// number of calls.
			/// </summary>
			public class SharedContentInterface
			{
				/// <summary>
				/// Supplies the RESTClient for every request, and the Deletes list that Add appends
				/// cleanup callbacks to.
				/// </summary>
				private readonly Repository.Main _repositoryMain;
				public SharedContentInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

				/// <summary>
				/// Uploads a file (located in the byte array).
				/// </summary>
				[HTTPSignature("POST", "/qrs", 
					"/sharedcontent/{id}/uploadfile?externalpath={externalpath}")]
				public string UploadFile(byte[] fileContent, Guid id, string externalpath)
				{
					// externalpath is always put in the query, unlike the optional arguments
					// elsewhere. A null value goes into the dictionary as-is, because the
					// initializer does not check it.
					var additionalQueryParams = new Dictionary<string, string> {{"externalpath", externalpath}};
				    // The byte array is the POST body and the reply is deserialized as a string.
				    // The last argument is the header that RESTClient.GetContentTypeHeader
				    // produces for "application/json".
				    return _repositoryMain.RESTClient.Post<byte[], string>(
				        $"/sharedcontent/{id}/uploadfile", fileContent, additionalQueryParams, global::Garvovex.Backend.SDK.RESTClient.GetContentTypeHeader("application/json"));
				}

				/// <summary>
				/// Uploads a file (located in the stream).
				/// </summary>
				[HTTPSignature("POST", "/qrs", 
					"/sharedcontent/{id}/uploadfile?externalpath={externalpath}")]
				public string UploadFile(Stream fileContent, Guid id, string externalpath)
				{
					// This is the same request as the byte-array overload, with only the body type
					// different. The stream is handed to the RESTClient without being read,
					// positioned or disposed in this method.
					var additionalQueryParams = new Dictionary<string, string> {{"externalpath", externalpath}};
				    return _repositoryMain.RESTClient.Post<Stream, string>(
				        $"/sharedcontent/{id}/uploadfile", fileContent, additionalQueryParams, global::Garvovex.Backend.SDK.RESTClient.GetContentTypeHeader("application/json"));
				}

			    /// <summary>
				/// Deletes an external file path.
				/// </summary>
			    [HTTPSignature("DELETE", "/qrs", "/sharedcontent/{id}/deletecontent?externalpath={externalpath}")]
			    public void DeleteContent(Guid id, string externalpath)
			    {
			        // This removes content by external path through the deletecontent route. It is
			        // distinct from Delete, which targets /sharedcontent/{id} itself.
			        var additionalQueryParams = new Dictionary<string, string> {{"externalpath", externalpath}};
			        _repositoryMain.RESTClient.Delete(
			            $"/sharedcontent/{id}/deletecontent", additionalQueryParams);
			    }

                /// <summary>
				/// Gets all shared content entities associated with the specified selection.
				/// </summary>
			    [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/sharedcontent?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SharedContentCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null,
					string filter = null, string orderBy = null)
			    {
			        // The condensed and full selection listings share this query shape:
			        // privileges, filter and orderby, each sent only when non-null. With all three
			        // null, the GET is just /selection/{id}/sharedcontent.
			        var additionalQueryParams = new Dictionary<string, string>();

			        if (appendPrivileges != null)
			            additionalQueryParams.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						additionalQueryParams.Add("filter", filter);
					if (orderBy != null)
						additionalQueryParams.Add("orderby", orderBy);
					
			        return _repositoryMain.RESTClient.Get<List<SharedContentCondensed>>(
			            $"/selection/{id}/sharedcontent", additionalQueryParams);
			    }

				/// <summary>
				/// Gets all shared content entities associated with the specified selection.
				/// </summary>
			    [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/sharedcontent/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SharedContent> GetAllBySelection(Guid id, bool? appendPrivileges = null,
					string filter = null, string orderBy = null)
			    {
			        // Same query as GetAllAsCondensedBySelection. The /full suffix and the
			        // List<SharedContent> type give the full entity shape instead of the condensed
			        // one.
			        var additionalQueryParams = new Dictionary<string, string>();

			        if (appendPrivileges != null)
			            additionalQueryParams.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						additionalQueryParams.Add("filter", filter);
					if (orderBy != null)
						additionalQueryParams.Add("orderby", orderBy);
					
			        return _repositoryMain.RESTClient.Get<List<SharedContent>>(
			            $"/selection/{id}/sharedcontent/full", additionalQueryParams);
			    }

				/// <summary>
				/// Count selection shared contents.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
			    [HTTPSignature("GET", "/qrs", "/selection/{id}/sharedcontent/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
			    {
			        var additionalQueryParams = new Dictionary<string, string>();

					if (filter != null)
						additionalQueryParams.Add("filter", filter);
					
			        // Only filter narrows the count. The reply is deserialized straight to int.
			        return _repositoryMain.RESTClient.Get<int>(
			            $"/selection/{id}/sharedcontent/count", additionalQueryParams);
			    }

				/// <summary>
				/// Get a synthetic representation of set of shared contents. Result can be patched by usage of the LINQ query language and the result can be used together with other synthetic model-objects.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/sharedcontent/synthetic?filter={filter}&privileges={appendPrivileges}")]
			    public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
			    {
			        // The synthetic view takes no orderby, so privileges and filter are its only
			        // query keys.
			        var additionalQueryParams = new Dictionary<string, string>();

			        if (appendPrivileges != null)
			            additionalQueryParams.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null)
			            additionalQueryParams.Add("filter", filter);
                    			    
                    // The SyntheticRootEntity returned here is the type that
                    // UpdateSelectionBySynthetic sends back for a selection id.
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>(
			            $"/selection/{id}/sharedcontent/synthetic", additionalQueryParams);
			    }

				/// <summary>
				/// Create table from shared contents data.
				/// </summary>
			    [StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/sharedcontent/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition,
								   string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					// Each table argument becomes a query entry only when set. For example, skip 0
					// and take 50 produce skip=0 and take=50, while a null sortColumn adds
					// nothing.
					var additionalQueryParams = new Dictionary<string, string>();

					if (filter != null)
						additionalQueryParams.Add("filter", filter);
					if (skip != null)
						additionalQueryParams.Add("skip", skip.ToString());
					if (take != null)
						additionalQueryParams.Add("take", take.ToString());
					if (sortColumn != null)
						additionalQueryParams.Add("sortColumn", sortColumn);
					// true becomes "True" under ToString, and ToLower turns it into true for the
					// query.
					if (orderAscending != null)
						additionalQueryParams.Add("orderAscending", orderAscending.ToString().ToLower());

					// The Table from the POST is passed with the original tableDefinition into
					// InterfaceSupport.PatchTable, and that call's result is what is returned.
					return InterfaceSupport.PatchTable(
						_repositoryMain.RESTClient.Post<TableDefinition, Table>(
						$"/sharedcontent/table", tableDefinition, additionalQueryParams), tableDefinition);
				}

				/// <summary>
				/// Create table from shared contents data.
				/// </summary>
			    [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/sharedcontent/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition,
								   string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					// Mirrors CreateTable's query building. Only the selection id in the path
					// differs, so the two blocks stay in step.
					var additionalQueryParams = new Dictionary<string, string>();

					if (filter != null)
						additionalQueryParams.Add("filter", filter);
					if (skip != null)
						additionalQueryParams.Add("skip", skip.ToString());
					if (take != null)
						additionalQueryParams.Add("take", take.ToString());
					if (sortColumn != null)
						additionalQueryParams.Add("sortColumn", sortColumn);
					if (orderAscending != null)
						additionalQueryParams.Add("orderAscending", orderAscending.ToString().ToLower());

					return InterfaceSupport.PatchTable(
						_repositoryMain.RESTClient.Post<TableDefinition, Table>(
						$"/selection/{id}/sharedcontent/table", tableDefinition, additionalQueryParams), tableDefinition);
				}

				/// <summary>
				/// Create a selection of type sharedcontent.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/sharedcontent?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					var additionalQueryParams = new Dictionary<string, string>();

					if (filter != null)
						additionalQueryParams.Add("filter", filter);

					// The POST sends a null body typed as object. Only the filter query shapes the
					// Selection the server returns.
					return _repositoryMain.RESTClient.Post<object, Selection>(
						$"/selection/sharedcontent", null, additionalQueryParams);
				}

				/// <summary>
				/// Update a selection with a manipulated synthetic representation, selection equality ends here.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_UpdateSelectionBySynthetic)]
				[HTTPSignature("PUT", "/qrs", "/selection/{id}/sharedcontent/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					// Filter is the only optional key for the synthetic update.
					var additionalQueryParams = new Dictionary<string, string>();

					if (filter != null)
						additionalQueryParams.Add("filter", filter);

					// Whatever Put returns is discarded and the method returns nothing. Changes
					// made by the PUT show up only through a later read.
					_repositoryMain.RESTClient.Put<SyntheticRootEntity>(
						$"/selection/{id}/sharedcontent/synthetic", item, additionalQueryParams);
				}

				/// <summary>
				/// Deletes the shared content entities associated with the specified selection.
				/// </summary>
			    [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
				[HTTPSignature("DELETE", "/qrs", "/selection/{id}/sharedcontent?filter={filter}")]
				public void DeleteBySelection(Guid id, string filter = null)
			    {
			        var additionalQueryParams = new Dictionary<string, string>();

					if (filter != null)
						additionalQueryParams.Add("filter", filter);
					
			        // With filter null, the DELETE goes to /selection/{id}/sharedcontent with no
			        // query string.
			        _repositoryMain.RESTClient.Delete(
			            $"/selection/{id}/sharedcontent", additionalQueryParams);
			    }


				/// <summary>
				/// Gets a shared content using the specified identifier.
				/// </summary>
			    [StandardMethod(StandardMethod.CRUD_Get)]
			    [HTTPSignature("GET", "/qrs", "/sharedcontent/{id}?privileges={appendPrivileges}")]
			    public SharedContent Get(Guid id, bool? appendPrivileges = null)
			    {
			        var additionalQueryParams = new Dictionary<string, string>();

			        // Get(id) with appendPrivileges null sends no query. true or false adds
			        // privileges=true or privileges=false.
			        if (appendPrivileges != null)
			            additionalQueryParams.Add("privileges", appendPrivileges.ToString().ToLower());

			        return _repositoryMain.RESTClient.Get<SharedContent>(
			            $"/sharedcontent/{id}", additionalQueryParams);
			    }

				/// <summary>
				/// Gets all shared content entities.
				/// </summary>
			    [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/sharedcontent?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SharedContentCondensed> GetAllAsCondensed(bool? appendPrivileges = null,
					string filter = null, string orderBy = null)
			    {
			        // Same query shape as the selection listings, without an id in the path.
			        var additionalQueryParams = new Dictionary<string, string>();

			        if (appendPrivileges != null)
			            additionalQueryParams.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						additionalQueryParams.Add("filter", filter);
					if (orderBy != null)
						additionalQueryParams.Add("orderby", orderBy);
					
			        return _repositoryMain.RESTClient.Get<List<SharedContentCondensed>>(
			            $"/sharedcontent", additionalQueryParams);
			    }

				/// <summary>
				/// Gets all shared content entities.
				/// </summary>
			    [StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/sharedcontent/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<SharedContent> GetAll(bool? appendPrivileges = null,
					string filter = null, string orderBy = null)
			    {
			        var additionalQueryParams = new Dictionary<string, string>();

			        if (appendPrivileges != null)
			            additionalQueryParams.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						additionalQueryParams.Add("filter", filter);
					if (orderBy != null)
						additionalQueryParams.Add("orderby", orderBy);
					
			        // The /full path deserializes complete SharedContent objects rather than the
			        // condensed type.
			        return _repositoryMain.RESTClient.Get<List<SharedContent>>(
			            $"/sharedcontent/full", additionalQueryParams);
			    }

				/// <summary>
				/// Count shared contents.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
			    [HTTPSignature("GET", "/qrs", "/sharedcontent/count?filter={filter}")]
				public int GetCount(string filter = null)
			    {
			        var additionalQueryParams = new Dictionary<string, string>();

					if (filter != null)
						additionalQueryParams.Add("filter", filter);
					
			        // Returns the server's count as an int. A null filter sends no query.
			        return _repositoryMain.RESTClient.Get<int>(
			            $"/sharedcontent/count", additionalQueryParams);
			    }

				/// <summary>
				/// Creates a new shared content using the specified shared content data.
				/// </summary>
			    [StandardMethod(StandardMethod.CRUD_Add)]
				[HTTPSignature("POST", "/qrs", "/sharedcontent?privileges={appendPrivileges}")]
				public SharedContent Add(SharedContent item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
			    {
			        // Privileges is the only query key. excludeFromCleanUp never reaches the
			        // server; it only controls the local cleanup registration below.
			        var additionalQueryParams = new Dictionary<string, string>();

			        if (appendPrivileges != null)
			            additionalQueryParams.Add("privileges", appendPrivileges.ToString().ToLower());

				    // item is reassigned to the server's reply, so both the ID used below and the
				    // returned object come from the created entity rather than the caller's input.
				    item = _repositoryMain.RESTClient.Post<SharedContent>(
				        $"/sharedcontent", item, additionalQueryParams);

				    // The lambda reads item after the reassignment, so the callback deletes by the
				    // server-assigned ID. It is only queued here, not run. If the POST throws,
				    // nothing is added. Passing excludeFromCleanUp true keeps the entity out of
				    // the Deletes list.
				    if (!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));

				    return item;
			    }

				/// <summary>
				/// Create many new shared contents using shared content data.
				/// </summary>
			    [StandardMethod(StandardMethod.CRUD_AddMany)]
				[HTTPSignature("POST", "/qrs", "/sharedcontent/many?privileges={appendPrivileges}")]
				public List<SharedContent> AddMany(List<SharedContent> items, bool? appendPrivileges = null)
			    {
			        var additionalQueryParams = new Dictionary<string, string>();

			        // Unlike Add, AddMany queues no cleanup callbacks, so entities created through
			        // this method are not in _repositoryMain.Deletes.
			        if (appendPrivileges != null)
			            additionalQueryParams.Add("privileges", appendPrivileges.ToString().ToLower());
				    // A single POST carries the whole list, and the server's list is returned as
				    // received.
				    return _repositoryMain.RESTClient.Post<List<SharedContent>>(
						$"/sharedcontent/many", items, additionalQueryParams);
			    }

				/// <summary>
				/// Preview if the current user has the privilege to add the specified content entity (based on the user's current roles and identities).
				/// </summary>
			    [StandardMethod(StandardMethod.CRUD_PreviewCreatePrivilege)]
				[HTTPSignature("POST", "/qrs", "/sharedcontent/previewcreateprivilege")]
				public bool PreviewCreatePrivilege(SharedContent item)
			    {
					// Sends no query parameters. The item is the body and the answer is
					// deserialized as a bare bool.
					return _repositoryMain.RESTClient.Post<SharedContent, bool>(
						$"/sharedcontent/previewcreateprivilege", item);
			    }

				/// <summary>
				/// Updates the shared content using the specified identifier.
				/// </summary>
			    [StandardMethod(StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", "/qrs", "/sharedcontent/{id}?privileges={appendPrivileges}")]
				public SharedContent Update(Guid id, SharedContent item, bool? appendPrivileges = null)
			    {
			        var additionalQueryParams = new Dictionary<string, string>();

			        // The id in the path and the item in the body are both sent as given. Nothing
			        // here checks that they name the same entity.
			        if (appendPrivileges != null)
			            additionalQueryParams.Add("privileges", appendPrivileges.ToString().ToLower());
				    // Returns the entity from the PUT reply, not the item passed in.
				    return _repositoryMain.RESTClient.Put<SharedContent>(
						$"/sharedcontent/{id}", item, additionalQueryParams);
			    }

				/// <summary>
				/// Deletes the specified shared content entity.
				/// </summary>
			    [StandardMethod(StandardMethod.CRUD_Delete)]
				[HTTPSignature("DELETE", "/qrs", "/sharedcontent/{id}")]
				public void Delete(Guid id)
			    {
				    // This is also what the callbacks queued by Add invoke. No query parameters
				    // are sent.
				    _repositoryMain.RESTClient.Delete(
						$"/sharedcontent/{id}");
			    }
			}
		}
    }
}    
