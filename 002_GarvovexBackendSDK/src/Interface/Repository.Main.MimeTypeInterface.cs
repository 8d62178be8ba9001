/*
 * Maps the mimetype REST endpoints to typed methods. It covers reads, counts and synthetic views
 * both overall and limited to a selection, table building, selection creation, and full CRUD. Each
 * method fills a query dictionary only with the arguments that are not null, builds its path by
 * string concatenation, and calls the RESTClient of the Repository.Main passed to the constructor.
 * Add can register a matching Delete in the repository's Deletes collection, so that items it
 * creates can be removed later through that collection.
 */
#pragma warning disable 108
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;



namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
		public partial class Main : IRESTInterface
		{
			public class MimeTypeInterface
			{
				/// <summary>
				/// Shared by every method. It supplies both the RESTClient and the Deletes
				/// collection that Add uses.
				/// </summary>
				private readonly Repository.Main _repositoryMain;
				public MimeTypeInterface(Repository.Main repositoryMain)
				{
					this._repositoryMain = repositoryMain;
				}
				
				/// <summary>
				/// The BySelection methods all take the selection id in the path
				/// (/selection/{id}/mimetype...). Their return shapes match the plain methods of
				/// the same kind further down.
				/// </summary>
				[StandardMethod( StandardMethod.Extended_GetAllAsCondensedBySelection )]
				[HTTPSignature("GET", @"/qrs", @"/selection/{id}/mimetype?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<MimeTypeCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					// appendPrivileges = false is sent as privileges=false, because ToString gives
					// "False" and ToLower makes it "false". Only null leaves the key out.
					if (appendPrivileges != null)
						queryParameters.Add( "privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						queryParameters.Add( "filter", filter);
					if (orderBy != null)
						queryParameters.Add( "orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<MimeTypeCondensed>>("/selection/"+id+"/mimetype", queryParameters);
				}
				
				[StandardMethod( StandardMethod.Extended_GetAllBySelection )]
				[HTTPSignature("GET", @"/qrs", @"/selection/{id}/mimetype/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<MimeType> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null)
						queryParameters.Add( "privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						queryParameters.Add( "filter", filter);
					if (orderBy != null)
						queryParameters.Add( "orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<MimeType>>("/selection/"+id+"/mimetype/full", queryParameters);
				}
				
				/// <summary>
				/// Returns how many mime types in selection id match filter, as an int read from
				/// the reply.
				/// </summary>
				[StandardMethod( StandardMethod.Extended_GetCountBySelection )]
				[HTTPSignature("GET", @"/qrs", @"/selection/{id}/mimetype/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null)
						queryParameters.Add( "filter", filter);
					return _repositoryMain.RESTClient.Get<int>("/selection/"+id+"/mimetype/count", queryParameters);
				}
				
				[StandardMethod( StandardMethod.Extended_GetSyntheticBySelection )]
				[HTTPSignature("GET", @"/qrs", @"/selection/{id}/mimetype/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null)
						queryParameters.Add( "privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						queryParameters.Add( "filter", filter);
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/"+id+"/mimetype/synthetic", queryParameters);
				}
				
				/// <summary>
				/// Takes the same five optional query parameters as CreateTableBySelection, but
				/// without a selection in the path.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", @"/qrs", @"/mimetype/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null)
						queryParameters.Add( "filter", filter);
					if (skip != null)
						queryParameters.Add( "skip", skip.ToString());
					if (take != null)
						queryParameters.Add( "take", take.ToString());
					if (sortColumn != null)
						queryParameters.Add( "sortColumn", sortColumn);
					if (orderAscending != null)
						queryParameters.Add( "orderAscending", orderAscending.ToString().ToLower());
					// The server's Table and the posted tableDefinition both go to PatchTable, and
					// its result is returned.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/mimetype/table",tableDefinition, queryParameters ), tableDefinition);
				}
				
				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", @"/qrs", @"/selection/{id}/mimetype/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null)
						queryParameters.Add( "filter", filter);
					if (skip != null)
						queryParameters.Add( "skip", skip.ToString());
					if (take != null)
						queryParameters.Add( "take", take.ToString());
					if (sortColumn != null)
						queryParameters.Add( "sortColumn", sortColumn);
					if (orderAscending != null)
						queryParameters.Add( "orderAscending", orderAscending.ToString().ToLower());
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/"+id+"/mimetype/table",tableDefinition, queryParameters ), tableDefinition);
				}
				
				/// <summary>
				/// Posts a null body, typed as dynamic, to create a selection over the mime types
				/// that match filter.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", @"/qrs", @"/selection/mimetype?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null)
						queryParameters.Add( "filter", filter);
					return _repositoryMain.RESTClient.Post<dynamic,Selection>("/selection/mimetype", null, queryParameters );
				}
				
				/// <summary>
				/// Sends item with PUT to the synthetic view of selection id. No reply value is
				/// read.
				/// </summary>
				[StandardMethod( StandardMethod.Extended_UpdateSelectionBySynthetic )]
				[HTTPSignature("PUT", @"/qrs", @"/selection/{id}/mimetype/synthetic?filter={filter}")]
				public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null)
						queryParameters.Add( "filter", filter);
					_repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/"+id+"/mimetype/synthetic", item, queryParameters);
				}
				
				/// <summary>
				/// Sends a DELETE for the mime types in selection id, limited by filter when one is
				/// given.
				/// </summary>
				[StandardMethod( StandardMethod.Extended_DeleteBySelection )]
				[HTTPSignature("DELETE", @"/qrs", @"/selection/{id}/mimetype?filter={filter}")]
				public void DeleteBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null)
						queryParameters.Add( "filter", filter);
					_repositoryMain.RESTClient.Delete( "/selection/"+id+"/mimetype", queryParameters);
				}
				
				/// <summary>
				/// Fetches one MimeType by id. With appendPrivileges null, the privileges key is
				/// left out.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", @"/qrs", @"/mimetype/{id}?privileges={appendPrivileges}")]
				public MimeType Get(Guid id, bool? appendPrivileges = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null)
						queryParameters.Add( "privileges", appendPrivileges.ToString().ToLower());
					return _repositoryMain.RESTClient.Get<MimeType>("/mimetype/"+id, queryParameters);
				}
				
				/// <summary>
				/// Condensed entries come from /mimetype and complete MimeType objects from
				/// /mimetype/full (GetAll below). Both take the same arguments.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", @"/qrs", @"/mimetype?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<MimeTypeCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null)
						queryParameters.Add( "privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						queryParameters.Add( "filter", filter);
					if (orderBy != null)
						queryParameters.Add( "orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<MimeTypeCondensed>>("/mimetype", queryParameters);
				}
				
				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", @"/qrs", @"/mimetype/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<MimeType> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null)
						queryParameters.Add( "privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						queryParameters.Add( "filter", filter);
					if (orderBy != null)
						queryParameters.Add( "orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<MimeType>>("/mimetype/full", queryParameters);
				}
				
				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", @"/qrs", @"/mimetype/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null)
						queryParameters.Add( "filter", filter);
					// Returns the count read from /mimetype/count, filtered only when filter is
					// not null.
					return _repositoryMain.RESTClient.Get<int>("/mimetype/count", queryParameters);
				}
				
				/// <summary>
				/// Creates item on the server and returns the server's copy. Unless
				/// excludeFromCleanUp is true, it also queues a matching Delete in
				/// _repositoryMain.Deletes.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Add)]
				[HTTPSignature("POST", @"/qrs", @"/mimetype?privileges={appendPrivileges}")]
				public MimeType Add(MimeType item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null)
						queryParameters.Add( "privileges", appendPrivileges.ToString().ToLower());
					// item is replaced by the server's reply before the lambda below is built. The
					// lambda therefore reads the ID from that returned object, not from the
					// argument the caller passed in.
					item = _repositoryMain.RESTClient.Post<MimeType>("/mimetype", item, queryParameters);
					if (!excludeFromCleanUp)
						_repositoryMain.Deletes.Add(() => Delete(item.ID));
					return item;
				}
				
				/// <summary>
				/// Posts the whole list in one request to /mimetype/many and returns the server's
				/// list. Unlike Add, it registers nothing in Deletes.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_AddMany)]
				[HTTPSignature("POST", @"/qrs", @"/mimetype/many?privileges={appendPrivileges}")]
				public List<MimeType> AddMany(List<MimeType> items, bool? appendPrivileges = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null)
						queryParameters.Add( "privileges", appendPrivileges.ToString().ToLower());
					return _repositoryMain.RESTClient.Post<List<MimeType>>("/mimetype/many", items, queryParameters);
				}
				
				[StandardMethod( StandardMethod.CRUD_PreviewCreatePrivilege )]
				[HTTPSignature("POST", @"/qrs", @"/mimetype/previewcreateprivilege")]
				public bool PreviewCreatePrivilege(MimeType item)
				{
					
					// Uses the two-argument Post with no query parameters and returns the bool
					// from the reply for item.
					return _repositoryMain.RESTClient.Post<MimeType, bool>("/mimetype/previewcreateprivilege",item);
				}
				
				[StandardMethod(StandardMethod.CRUD_Update)]
				[HTTPSignature("PUT", @"/qrs", @"/mimetype/{id}?privileges={appendPrivileges}")]
				public MimeType Update(Guid id, MimeType item, bool? appendPrivileges = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null)
						queryParameters.Add( "privileges", appendPrivileges.ToString().ToLower());
					// id goes into the path while item goes into the body, and the server's
					// MimeType is returned.
					return _repositoryMain.RESTClient.Put<MimeType>("/mimetype/"+id, item, queryParameters);
				}
				
				[StandardMethod(StandardMethod.CRUD_Delete)]
				[HTTPSignature("DELETE", @"/qrs", @"/mimetype/{id}")]
				public void Delete(Guid id)
				{
					// This call is the one that the lambdas queued by Add run later.
					_repositoryMain.RESTClient.Delete("/mimetype/"+id);
				}
			}
		}
	}
}
