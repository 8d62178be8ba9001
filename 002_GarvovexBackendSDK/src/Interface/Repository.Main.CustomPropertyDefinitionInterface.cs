/*
 * Gives custom property definitions the same selection, count, synthetic and table calls that
 * ContentLibraryInterface offers for libraries, with the same query handling. Each optional
 * argument becomes a query key only when supplied, booleans are sent lowercased, and every request
 * runs through the REST client of the Main repository passed to the constructor. Selection calls
 * take the id of a selection, such as one returned by CreateSelectionByType. Table calls pass the
 * server's Table and the caller's definition to InterfaceSupport.PatchTable and return its result.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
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
			public partial class CustomPropertyDefinitionInterface
			{
				/// <summary>
				/// The class's only state; it supplies RESTClient for every request below.
				/// </summary>
				private readonly Repository.Main _repositoryMain;

				/// <summary>
				/// There is no null check; a null repository shows up as a NullReferenceException
				/// on the first request.
				/// </summary>
				public CustomPropertyDefinitionInterface(Repository.Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}


				#region GET
				
				/// <summary>
				/// appendPrivileges maps to the key privileges and orderBy to lowercase orderby.
				/// For example, appendPrivileges = false sends privileges=false rather than leaving
				/// the key out.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/custompropertydefinition?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<CustomPropertyDefinitionCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(appendPrivileges.HasValue) queryparams.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null) queryparams.Add("filter", filter);
					if(orderBy != null) queryparams.Add("orderby", orderBy);
				
					return _repositoryMain.RESTClient.Get<List<CustomPropertyDefinitionCondensed>>("/selection/" + id + "/custompropertydefinition", queryparams);
				}
				
				/// <summary>
				/// Uses the same keys as the condensed call, with /full added to the path to get
				/// whole CustomPropertyDefinition objects.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/custompropertydefinition/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<CustomPropertyDefinition> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(appendPrivileges.HasValue) queryparams.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null) queryparams.Add("filter", filter);
					if(orderBy != null) queryparams.Add("orderby", orderBy);
				
					return _repositoryMain.RESTClient.Get<List<CustomPropertyDefinition>>("/selection/" + id + "/custompropertydefinition/full", queryparams);
				}
				
				/// <summary>
				/// Reads the number of definitions in the selection as an int; filter is the only
				/// optional key.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/custompropertydefinition/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(filter != null) queryparams.Add("filter", filter);
				
					return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/custompropertydefinition/count", queryparams);
				}
				
				/// <summary>
				/// Returns the selection as a SyntheticRootEntity; with both options null, the
				/// query dictionary stays empty.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/custompropertydefinition/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(appendPrivileges.HasValue) queryparams.Add("privileges", appendPrivileges.ToString().ToLower());
					if(filter != null) queryparams.Add("filter", filter);
				
					return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/custompropertydefinition/synthetic", queryparams);
				}
				
				#endregion


				#region POST PATCH DESERIALIZED


				
				/// <summary>
				/// Posts tableDefinition with up to five optional keys. skip = 0 is still sent as
				/// skip=0, because only HasValue is tested, not the value.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/custompropertydefinition/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(filter != null) queryparams.Add("filter", filter);
					if(skip.HasValue) queryparams.Add("skip", skip.ToString());
					if(take.HasValue) queryparams.Add("take", take.ToString());
					if(sortColumn != null) queryparams.Add("sortColumn", sortColumn);
					if(orderAscending.HasValue) queryparams.Add("orderAscending", orderAscending.ToString().ToLower());
				
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/custompropertydefinition/table", tableDefinition, queryparams), tableDefinition);
				}
				
				/// <summary>
				/// Identical to CreateTable except that the selection id is part of the path.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/custompropertydefinition/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(filter != null) queryparams.Add("filter", filter);
					if(skip.HasValue) queryparams.Add("skip", skip.ToString());
					if(take.HasValue) queryparams.Add("take", take.ToString());
					if(sortColumn != null) queryparams.Add("sortColumn", sortColumn);
					if(orderAscending.HasValue) queryparams.Add("orderAscending", orderAscending.ToString().ToLower());
				
					return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/custompropertydefinition/table", tableDefinition, queryparams), tableDefinition);
				}
				
				/// <summary>
				/// Posts a null body to create a selection of definitions, filtered when filter is
				/// given, and returns the resulting Selection.
				/// </summary>
				[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/custompropertydefinition?filter={filter}")]
				public Selection CreateSelectionByType(string filter = null)
				{
					IDictionary<string, string> queryparams = new Dictionary<string, string>();
					if(filter != null) queryparams.Add("filter", filter);
				
					return _repositoryMain.RESTClient.Post<object, Selection>("/selection/custompropertydefinition", null, queryparams);
				}
				
				#endregion
			}
		}
	}
}
