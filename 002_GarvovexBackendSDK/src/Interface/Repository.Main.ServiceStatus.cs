/*
 * Wraps the service status endpoints under /qrs. Each method turns its optional arguments into a
 * query-string dictionary, sends one request through the RESTClient of the shared _repositoryMain,
 * and returns the deserialized reply. Arguments left null are left out of the query entirely. The
 * two table builders also pass the server's Table, together with the caller's TableDefinition,
 * through InterfaceSupport.PatchTable before returning it. The methods keep no state of their own,
 * so they need no particular call order.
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
			public partial class ServiceStatusInterface
			{
				/// <summary>
				/// Create table from service status data.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/servicestatus/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition,
								   string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					// The dictionary starts empty and gains one entry per non-null argument. For
					// example, filter "x" with skip 20 and everything else null yields only
					// filter=x and skip=20.
					var additionalQueryParams = new Dictionary<string, string>();

					if (filter != null)
						additionalQueryParams.Add("filter", filter);
					if (skip != null)
						additionalQueryParams.Add("skip", skip.ToString());
					if (take != null)
						additionalQueryParams.Add("take", take.ToString());
					if (sortColumn != null)
						additionalQueryParams.Add("sortColumn", sortColumn);
					// A nullable bool's ToString gives "True" or "False", so ToLower sends true or
					// false. A null leaves the key out rather than sending false.
					if (orderAscending != null)
						additionalQueryParams.Add("orderAscending", orderAscending.ToString().ToLower());

					// The Table from the POST is not handed back directly.
					// InterfaceSupport.PatchTable receives it along with the same tableDefinition
					// that was sent, and PatchTable's result is what the caller gets.
					return InterfaceSupport.PatchTable(
						_repositoryMain.RESTClient.Post<TableDefinition, Table>(
						$"/servicestatus/table", tableDefinition, additionalQueryParams), tableDefinition);
				}

				/// <summary>
				/// Create table from service status data.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/servicestatus/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition,
								   string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					// This builds exactly the same query as CreateTable. The only difference is
					// the selection id placed in the path, so the two parameter blocks mirror each
					// other.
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

					// The Guid formats in its default hyphenated form, e.g.
					// /selection/0f8fad5b-d9cb-469f-a165-70867728950e/servicestatus/table.
					return InterfaceSupport.PatchTable(
						_repositoryMain.RESTClient.Post<TableDefinition, Table>(
						$"/selection/{id}/servicestatus/table", tableDefinition, additionalQueryParams), tableDefinition);
				}

				/// <summary>
				/// Create a selection of type servicestatus.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/servicestatus?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					var additionalQueryParams = new Dictionary<string, string>();

					if (filter != null)
						additionalQueryParams.Add("filter", filter);

					// The POST carries a null body. Only the optional filter shapes the request,
					// and the server's Selection is returned as received.
					return _repositoryMain.RESTClient.Post<object, Selection>(
						$"/selection/servicestatus", null, additionalQueryParams);
				}

				/// <summary>
				/// Get a service status.
				/// </summary>
			    [StandardMethod(StandardMethod.CRUD_Get)]
			    [HTTPSignature("GET", "/qrs", "/servicestatus/{id}?privileges={appendPrivileges}")]
			    public ServiceStatus Get(Guid id, bool? appendPrivileges = null)
			    {
			        var additionalQueryParams = new Dictionary<string, string>();

			        // Privileges is added only when appendPrivileges has a value, so Get(id)
			        // requests /servicestatus/{id} with no query at all.
			        if (appendPrivileges != null)
			            additionalQueryParams.Add("privileges", appendPrivileges.ToString().ToLower());

			        return _repositoryMain.RESTClient.Get<ServiceStatus>(
			            $"/servicestatus/{id}", additionalQueryParams);
			    }

				/// <summary>
				/// Gets all service statuses.
				/// </summary>
			    [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/servicestatus?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ServiceStatusCondensed> GetAllAsCondensed(bool? appendPrivileges = null,
					string filter = null, string orderBy = null)
			    {
			        // GetAllAsCondensed and GetAll share this query shape. They differ only in the
			        // path (/servicestatus vs /servicestatus/full) and in the element type they
			        // deserialize.
			        var additionalQueryParams = new Dictionary<string, string>();

			        if (appendPrivileges != null)
			            additionalQueryParams.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						additionalQueryParams.Add("filter", filter);
					// The key is lowercase orderby here, unlike sortColumn in the table methods.
					if (orderBy != null)
						additionalQueryParams.Add("orderby", orderBy);
					
			        return _repositoryMain.RESTClient.Get<List<ServiceStatusCondensed>>(
			            $"/servicestatus", additionalQueryParams);
			    }

				/// <summary>
				/// Gets all service statuses.
				/// </summary>
			    [StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/servicestatus/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<ServiceStatus> GetAll(bool? appendPrivileges = null,
					string filter = null, string orderBy = null)
			    {
			        var additionalQueryParams = new Dictionary<string, string>();

			        if (appendPrivileges != null)
			            additionalQueryParams.Add("privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						additionalQueryParams.Add("filter", filter);
					if (orderBy != null)
						additionalQueryParams.Add("orderby", orderBy);
					
			        return _repositoryMain.RESTClient.Get<List<ServiceStatus>>(
			            $"/servicestatus/full", additionalQueryParams);
			    }

				/// <summary>
				/// Count service statuses.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
			    [HTTPSignature("GET", "/qrs", "/servicestatus/count?filter={filter}")]
				public int GetCount(string filter = null)
			    {
			        var additionalQueryParams = new Dictionary<string, string>();

					if (filter != null)
						additionalQueryParams.Add("filter", filter);
					
			        // The count comes back as a bare int deserialized from the response, and
			        // filter is the only thing that narrows it.
			        return _repositoryMain.RESTClient.Get<int>(
			            $"/servicestatus/count", additionalQueryParams);
			    }
			}
		}
    }
}    
