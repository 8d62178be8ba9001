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
			public partial class LockInterface
			{
				/// <summary>
				/// Reads the synthetic view of the locks in selection id. The HTTPSignature
				/// template names the same query keys that the code below adds (privileges,
				/// filter), so a change to one should be made in the other.
				/// </summary>
				[StandardMethod( StandardMethod.Extended_GetSyntheticBySelection )]
				[HTTPSignature("GET", @"/qrs", @"/selection/{id}/lock/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					// A bool's ToString gives "True" or "False", and ToLower turns it into "true"
					// or "false", so appendPrivileges = true is sent as privileges=true.
					if (appendPrivileges != null)
						queryParameters.Add( "privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						queryParameters.Add( "filter", filter);
					// String concatenation formats id in Guid's default hyphenated form, so the
					// path reads /selection/xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx/lock/synthetic.
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/"+id+"/lock/synthetic", queryParameters);
				}
				
				/// <summary>
				/// Sends tableDefinition as the request body and up to five optional query
				/// parameters, then returns the table built from the reply.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", @"/qrs", @"/lock/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null)
						queryParameters.Add( "filter", filter);
					// skip = 20 and take = 10 go out as skip=20&take=10 through int's ToString.
					// Each key is added at most once, so Dictionary.Add never meets a duplicate
					// key here.
					if (skip != null)
						queryParameters.Add( "skip", skip.ToString());
					if (take != null)
						queryParameters.Add( "take", take.ToString());
					if (sortColumn != null)
						queryParameters.Add( "sortColumn", sortColumn);
					if (orderAscending != null)
						queryParameters.Add( "orderAscending", orderAscending.ToString().ToLower());
					// The caller gets whatever PatchTable returns when given both the posted
					// definition and the server's Table.
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/lock/table",tableDefinition, queryParameters ), tableDefinition);
				}
				
				/// <summary>
				/// Works like CreateTable, but the selection id goes into the path and not into the
				/// query string.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", @"/qrs", @"/selection/{id}/lock/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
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
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/"+id+"/lock/table",tableDefinition, queryParameters ), tableDefinition);
				}
				
				/// <summary>
				/// Asks the server to build a selection from the locks matching filter. The request
				/// body is null, and the first generic argument of Post is dynamic.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", @"/qrs", @"/selection/lock?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null)
						queryParameters.Add( "filter", filter);
					return _repositoryMain.RESTClient.Post<dynamic,Selection>("/selection/lock", null, queryParameters );
				}
				
				/// <summary>
				/// Returns a single Lock by id. When appendPrivileges is null, no privileges key is
				/// sent.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", @"/qrs", @"/lock/{id}?privileges={appendPrivileges}")]
				public Garvovex.Backend.SDK.Model.Lock Get(Guid id, bool? appendPrivileges = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null)
						queryParameters.Add( "privileges", appendPrivileges.ToString().ToLower());
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.Lock>("/lock/"+id, queryParameters);
				}
				
				/// <summary>
				/// Reads /lock for condensed entries. GetAll below reads /lock/full for complete
				/// Lock objects and takes the same three optional arguments.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", @"/qrs", @"/lock?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Garvovex.Backend.SDK.Model.LockCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null)
						queryParameters.Add( "privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						queryParameters.Add( "filter", filter);
					// The query key is lowercase "orderby", unlike "sortColumn" and
					// "orderAscending" in the table calls.
					if (orderBy != null)
						queryParameters.Add( "orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.LockCondensed>>("/lock", queryParameters);
				}
				
				[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", @"/qrs", @"/lock/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Garvovex.Backend.SDK.Model.Lock> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (appendPrivileges != null)
						queryParameters.Add( "privileges", appendPrivileges.ToString().ToLower());
					if (filter != null)
						queryParameters.Add( "filter", filter);
					if (orderBy != null)
						queryParameters.Add( "orderby", orderBy);
					return _repositoryMain.RESTClient.Get<List<Garvovex.Backend.SDK.Model.Lock>>("/lock/full", queryParameters);
				}
				
				/// <summary>
				/// Returns the server's count as an int. With filter null, no filter key is sent.
				/// </summary>
				[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", @"/qrs", @"/lock/count?filter={filter}")]
				public int GetCount(string filter = null)
				{
					IDictionary<string, string> queryParameters = new Dictionary<string, string>();
					if (filter != null)
						queryParameters.Add( "filter", filter);
					return _repositoryMain.RESTClient.Get<int>("/lock/count", queryParameters);
				}
			}
		}
	}
}
