/*
 * Wraps the repository's REST routes for binary downloads, binary sync rule evaluations, the
 * cache, capabilities, certificate distribution, client logs and cloud app sync status as typed
 * synchronous methods, grouped in classes nested inside Repository.Main. Each method builds its
 * route string and puts only the optional arguments that were supplied into a query-parameter
 * dictionary. It passes both to the RESTClient of the owning Main and returns whatever that client
 * deserializes. Where a nested class declares a field, it is only the Main given to its
 * constructor, so no call here depends on another call having run first. Table-building calls also
 * pass the server reply, together with the posted definition, through InterfaceSupport.PatchTable.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
		public partial class Main : IRESTInterface
		{
			/// <summary>
			/// Nested class instantiating synchronous access to /binarydownload endpoints
			/// </summary>
			public partial class BinaryDownloadInterface
			{
		    	/// <summary>
		    	/// Posts a table definition to the binarydownload table route and returns the
		    	/// server's table. The attributes record the HTTP verb, the "/qrs" prefix and the
		    	/// route template with its query placeholders, but the method builds the request
		    	/// itself. Every paging or sorting argument left null is omitted from the query.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/binarydownload/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Model.Table CreateTable(Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
		    	{
					// A fresh dictionary per call, so parameters never leak between requests. Each
					// key is added at most once, so Dictionary.Add cannot throw on a duplicate
					// key. The checks test for null rather than for a default value: skip = 0 or
					// an empty filter string is still added.
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (filter != null)
						_queryParams.Add("filter", filter);
		 			if (skip != null)
						_queryParams.Add("skip", skip.ToString());
		 			if (take != null)
						_queryParams.Add("take", take.ToString());
		 			if (sortColumn != null)
						_queryParams.Add("sortColumn", sortColumn);
		 			// Nullable bool's ToString gives "True" or "False"; lowercasing turns false
		 			// into "false", so an explicit descending request is kept rather than dropped.
		 			if (orderAscending != null)
						_queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
			    // The Post result and the definition that produced it are both handed to
			    // InterfaceSupport.PatchTable, and its return value, not the raw reply, is what
			    // the caller gets.
			    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Model.TableDefinition, Model.Table>("/binarydownload/table", tableDefinition, _queryParams), tableDefinition);
		    	}
		    	/// <summary>
		    	/// Same as CreateTable, but scoped to the selection whose Guid is spliced into the
		    	/// route ahead of the binarydownload segment.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/binarydownload/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Model.Table CreateTableBySelection(Guid id, Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (filter != null)
						_queryParams.Add("filter", filter);
		 			if (skip != null)
						_queryParams.Add("skip", skip.ToString());
		 			if (take != null)
						_queryParams.Add("take", take.ToString());
		 			if (sortColumn != null)
						_queryParams.Add("sortColumn", sortColumn);
		 			if (orderAscending != null)
						_queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
			    // Concatenating a Guid uses its default format: lowercase hex in 8-4-4-4-12 groups
			    // with hyphens. The path becomes
			    // "/selection/xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx/binarydownload/table".
			    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Model.TableDefinition, Model.Table>("/selection/" + id + "/binarydownload/table", tableDefinition, _queryParams), tableDefinition);
		    	}
		    	/// <summary>
		    	/// Creates a selection over binary downloads matching the optional filter. The POST
		    	/// carries no body, hence the object type argument and the null payload. The
		    	/// selection id routes in this file take a Guid of the kind such a Selection refers
		    	/// to.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/binarydownload?filter={filter}")]
				public Model.Selection CreateSelectionByType(string filter = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (filter != null)
						_queryParams.Add("filter", filter);
			    return _repositoryMain.RESTClient.Post<object, Model.Selection>("/selection/binarydownload", null, _queryParams);
		    	}
		    	/// <summary>
		    	/// Fetches one binary download by id. The caller's appendPrivileges flag travels
		    	/// under the shorter query key "privileges".
		    	/// </summary>
		    	[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/binarydownload/{id}?privileges={appendPrivileges}")]
				public Model.BinaryDownload Get(Guid id, bool? appendPrivileges = null)
		    	{
					// With appendPrivileges null, the dictionary stays empty and the request is
					// the bare "/binarydownload/{id}" route.
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (appendPrivileges != null)
						_queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
			    return _repositoryMain.RESTClient.Get<Model.BinaryDownload>("/binarydownload/" + id, _queryParams);
		    	}
		    	/// <summary>
		    	/// Returns condensed models from the bare collection route. GetAll below hits
		    	/// "/full" for complete models with the same three optional parameters.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/binarydownload?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Model.BinaryDownloadCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (appendPrivileges != null)
						_queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
		 			if (filter != null)
						_queryParams.Add("filter", filter);
		 			// The camel-case parameter orderBy is sent under the all-lowercase key
		 			// "orderby", while filter and privileges keep their names.
		 			if (orderBy != null)
						_queryParams.Add("orderby", orderBy);
			    return _repositoryMain.RESTClient.Get<List<Model.BinaryDownloadCondensed>>("/binarydownload", _queryParams);
		    	}
		    	/// <summary>
		    	/// Full-model list from the "/full" route. For example, appendPrivileges true and
		    	/// filter "x" produce {privileges: "true", filter: "x"} against
		    	/// "/binarydownload/full".
		    	/// </summary>
		    	[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/binarydownload/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Model.BinaryDownload> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (appendPrivileges != null)
						_queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
		 			if (filter != null)
						_queryParams.Add("filter", filter);
		 			if (orderBy != null)
						_queryParams.Add("orderby", orderBy);
			    return _repositoryMain.RESTClient.Get<List<Model.BinaryDownload>>("/binarydownload/full", _queryParams);
		    	}
		    	/// <summary>
		    	/// Counts binary downloads matching the optional filter; with no filter the query
		    	/// is empty and the whole collection is counted.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/binarydownload/count?filter={filter}")]
				public int GetCount(string filter = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (filter != null)
						_queryParams.Add("filter", filter);
			    // The reply is deserialized straight into an int, so the count comes back as a
			    // plain number, not wrapped in a model.
			    return _repositoryMain.RESTClient.Get<int>("/binarydownload/count", _queryParams);
		    	}
			}
			/// <summary>
			/// Nested class instantiating synchronous access to /binarysyncruleevaluation endpoints
			/// </summary>
			public class BinarySyncRuleEvaluationInterface
			{
				/// <summary>
				/// The Main whose RESTClient carries every request; assigned once and never
				/// replaced.
				/// </summary>
				private readonly Main _repositoryMain;

				/// <summary>
				/// No null check here: a null repositoryMain is accepted and only fails, with a
				/// NullReferenceException, when a method first dereferences it.
				/// </summary>
				public BinarySyncRuleEvaluationInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

		    	/// <summary>
		    	/// Condensed evaluations restricted to the selection with this id. The Guid goes
		    	/// into the route, the three optional arguments into the query.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/binarysyncruleevaluation?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Model.BinarySyncRuleEvaluationCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (appendPrivileges != null)
						_queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
		 			if (filter != null)
						_queryParams.Add("filter", filter);
		 			if (orderBy != null)
						_queryParams.Add("orderby", orderBy);
			    // For example, id plus orderBy "name" gives GET
			    // "/selection/{id}/binarysyncruleevaluation" with query {orderby: "name"}.
			    return _repositoryMain.RESTClient.Get<List<Model.BinarySyncRuleEvaluationCondensed>>("/selection/" + id + "/binarysyncruleevaluation", _queryParams);
		    	}
		    	/// <summary>
		    	/// Full evaluation models for a selection from its "/full" sub-route, with the same
		    	/// optional privileges, filter and ordering as the condensed variant.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/binarysyncruleevaluation/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Model.BinarySyncRuleEvaluation> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (appendPrivileges != null)
						_queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
		 			if (filter != null)
						_queryParams.Add("filter", filter);
		 			if (orderBy != null)
						_queryParams.Add("orderby", orderBy);
			    return _repositoryMain.RESTClient.Get<List<Model.BinarySyncRuleEvaluation>>("/selection/" + id + "/binarysyncruleevaluation/full", _queryParams);
		    	}
		    	/// <summary>
		    	/// Counts evaluations inside a selection; only filter is accepted, so neither
		    	/// privileges nor ordering can be sent.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/binarysyncruleevaluation/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (filter != null)
						_queryParams.Add("filter", filter);
			    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/binarysyncruleevaluation/count", _queryParams);
		    	}
		    	/// <summary>
		    	/// Returns a SyntheticRootEntity built by the server for the selection, not a list.
		    	/// It takes privileges and filter but no ordering.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/binarysyncruleevaluation/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public Model.SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (appendPrivileges != null)
						_queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
		 			if (filter != null)
						_queryParams.Add("filter", filter);
			    return _repositoryMain.RESTClient.Get<Model.SyntheticRootEntity>("/selection/" + id + "/binarysyncruleevaluation/synthetic", _queryParams);
		    	}
		    	/// <summary>
		    	/// Evaluation counterpart of the binary download CreateTable: same five optional
		    	/// query arguments and the same PatchTable step on the reply.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/binarysyncruleevaluation/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Model.Table CreateTable(Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (filter != null)
						_queryParams.Add("filter", filter);
		 			if (skip != null)
						_queryParams.Add("skip", skip.ToString());
		 			if (take != null)
						_queryParams.Add("take", take.ToString());
		 			if (sortColumn != null)
						_queryParams.Add("sortColumn", sortColumn);
		 			if (orderAscending != null)
						_queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
			    // PatchTable receives the original tableDefinition alongside the server's table,
			    // so the definition object is needed after the request as well as for it.
			    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Model.TableDefinition, Model.Table>("/binarysyncruleevaluation/table", tableDefinition, _queryParams), tableDefinition);
		    	}
		    	/// <summary>
		    	/// Table over the evaluations of one selection; the id is concatenated into the
		    	/// route before "/binarysyncruleevaluation/table".
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
				[HTTPSignature("POST", "/qrs", "/selection/{id}/binarysyncruleevaluation/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Model.Table CreateTableBySelection(Guid id, Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (filter != null)
						_queryParams.Add("filter", filter);
		 			if (skip != null)
						_queryParams.Add("skip", skip.ToString());
		 			if (take != null)
						_queryParams.Add("take", take.ToString());
		 			if (sortColumn != null)
						_queryParams.Add("sortColumn", sortColumn);
		 			if (orderAscending != null)
						_queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
			    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Model.TableDefinition, Model.Table>("/selection/" + id + "/binarysyncruleevaluation/table", tableDefinition, _queryParams), tableDefinition);
		    	}
		    	/// <summary>
		    	/// Creates an evaluation selection from an optional filter with an empty POST body,
		    	/// mirroring the binary download version.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
				[HTTPSignature("POST", "/qrs", "/selection/binarysyncruleevaluation?filter={filter}")]
				public Model.Selection CreateSelectionByType(string filter = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (filter != null)
						_queryParams.Add("filter", filter);
			    return _repositoryMain.RESTClient.Post<object, Model.Selection>("/selection/binarysyncruleevaluation", null, _queryParams);
		    	}
		    	/// <summary>
		    	/// Single evaluation by id; only the privileges flag may be added to the query.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.CRUD_Get)]
				[HTTPSignature("GET", "/qrs", "/binarysyncruleevaluation/{id}?privileges={appendPrivileges}")]
				public Model.BinarySyncRuleEvaluation Get(Guid id, bool? appendPrivileges = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (appendPrivileges != null)
						_queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
			    return _repositoryMain.RESTClient.Get<Model.BinarySyncRuleEvaluation>("/binarysyncruleevaluation/" + id, _queryParams);
		    	}
		    	/// <summary>
		    	/// Condensed evaluation list from the bare collection route; compare GetAll, which
		    	/// adds "/full" to the path.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
				[HTTPSignature("GET", "/qrs", "/binarysyncruleevaluation?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Model.BinarySyncRuleEvaluationCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (appendPrivileges != null)
						_queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
		 			if (filter != null)
						_queryParams.Add("filter", filter);
		 			if (orderBy != null)
						_queryParams.Add("orderby", orderBy);
			    return _repositoryMain.RESTClient.Get<List<Model.BinarySyncRuleEvaluationCondensed>>("/binarysyncruleevaluation", _queryParams);
		    	}
		    	/// <summary>
		    	/// Full evaluation models; every null optional argument is left out, so calling
		    	/// with no arguments sends no query parameters.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.CRUD_GetAll)]
				[HTTPSignature("GET", "/qrs", "/binarysyncruleevaluation/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Model.BinarySyncRuleEvaluation> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (appendPrivileges != null)
						_queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
		 			if (filter != null)
						_queryParams.Add("filter", filter);
		 			if (orderBy != null)
						_queryParams.Add("orderby", orderBy);
			    return _repositoryMain.RESTClient.Get<List<Model.BinarySyncRuleEvaluation>>("/binarysyncruleevaluation/full", _queryParams);
		    	}
		    	/// <summary>
		    	/// Evaluation count for the optional filter, deserialized as an int.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.CRUD_GetCount)]
				[HTTPSignature("GET", "/qrs", "/binarysyncruleevaluation/count?filter={filter}")]
				public int GetCount(string filter = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (filter != null)
						_queryParams.Add("filter", filter);
			    return _repositoryMain.RESTClient.Get<int>("/binarysyncruleevaluation/count", _queryParams);
		    	}
			}
			/// <summary>
			/// Nested class instantiating synchronous access to /cache endpoints
			/// </summary>
			public class CacheInterface
			{
				/// <summary>
				/// Main reference used only for its RESTClient in InvalidateCache.
				/// </summary>
				private readonly Main _repositoryMain;

				/// <summary>
				/// Stores the Main unchecked, like the other constructors in this file.
				/// </summary>
				public CacheInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

		    	/// <summary>
		    	/// Sends DELETE to the cache route and returns nothing, so the caller learns of
		    	/// failure only through whatever RESTClient.Delete does.
		    	/// </summary>
		    	[HTTPSignature("DELETE", "/qrs", "/cache")]
				public void InvalidateCache()
		    	{
							_repositoryMain.RESTClient.Delete("/cache/");
		    	}
			}
			/// <summary>
			/// Nested class instantiating synchronous access to /capability endpoints
			/// </summary>
			public class CapabilityInterface
			{
				private readonly Main _repositoryMain;

				public CapabilityInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

		    	/// <summary>
		    	/// Reads the repository's capabilities as a RepositoryCapabilities model; no query
		    	/// parameters are built.
		    	/// </summary>
		    	[HTTPSignature("GET", "/qrs", "/capability")]
				public Model.RepositoryCapabilities GetCapabilities()
		    	{
			
			    return _repositoryMain.RESTClient.Get<Model.RepositoryCapabilities>("/capability/");
		    	}
			}
			/// <summary>
			/// Nested class instantiating synchronous access to /certificatedistribution endpoints
			/// </summary>
			public class CertificateDistributionInterface
			{
				private readonly Main _repositoryMain;

				public CertificateDistributionInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

		    	/// <summary>
		    	/// Posts the export parameters and returns the server's answer deserialized as a
		    	/// string.
		    	/// </summary>
		    	[HTTPSignature("POST", "/qrs", "/certificatedistribution/exportCertificates")]
				public string ExportCertificates(Model.CertificateExportParameters exportParameters)
		    	{
			    return _repositoryMain.RESTClient.Post<Model.CertificateExportParameters, string>("/certificatedistribution/exportCertificates", exportParameters);
		    	}
		    	/// <summary>
		    	/// GETs a string from the exportCertificatesPath route with no arguments.
		    	/// </summary>
		    	[HTTPSignature("GET", "/qrs", "/certificatedistribution/exportCertificatesPath")]
				public string ExportCertificatesPath()
		    	{
			    return _repositoryMain.RESTClient.Get<string>("/certificatedistribution/exportCertificatesPath");
		    	}
		    	/// <summary>
		    	/// The server node configuration Guid becomes the last route segment, in its
		    	/// default hyphenated format, and the reply is read as a string.
		    	/// </summary>
		    	[HTTPSignature("GET", "/qrs", "/certificatedistribution/distributeCertificate/{serverNodeConfigurationID}")]
				public string DistributeCertificate(Guid serverNodeConfigurationID)
		    	{
			    return _repositoryMain.RESTClient.Get<string>("/certificatedistribution/distributeCertificate/" + serverNodeConfigurationID);
		    	}
		    	/// <summary>
		    	/// Sends HEAD with a null body through Head&lt;object&gt;; the method returns void,
		    	/// so any reply content is not passed back to the caller.
		    	/// </summary>
		    	[HTTPSignature("HEAD", "/qrs", "/certificatedistribution/redistributeCertificate/{serverNodeConfigurationID}")]
				public void RedistributeCertificate(Guid serverNodeConfigurationID)
		    	{
							// The Guid is appended after "/redistributeCertificate/" the same way
							// as in DistributeCertificate.
							_repositoryMain.RESTClient.Head<object>("/certificatedistribution/redistributeCertificate/" + serverNodeConfigurationID, null);
		    	}
			}
			/// <summary>
			/// Nested class instantiating synchronous access to /clientlog endpoints
			/// </summary>
			public class ClientLogInterface
			{
				private readonly Main _repositoryMain;

				public ClientLogInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

		    	/// <summary>
		    	/// Posts an application log entry to "/applicationlog". The single-type-argument
		    	/// Post is used because no reply model is read.
		    	/// </summary>
		    	[HTTPSignature("POST", "/qrs", "/applicationlog")]
				public void WriteApplicationLog(Model.ApplicationLogInfo logInfo)
		    	{
					_repositoryMain.RESTClient.Post<Model.ApplicationLogInfo>("/applicationlog", logInfo);
		    	}
		    	/// <summary>
		    	/// Same pattern for management console logs, posted to "/managementconsolelog" with
		    	/// nothing returned.
		    	/// </summary>
		    	[HTTPSignature("POST", "/qrs", "/managementconsolelog")]
				public void WriteManagmentConsoleLog(Model.ManagementConsoleLogInfo logInfo)
		    	{
					_repositoryMain.RESTClient.Post<Model.ManagementConsoleLogInfo>("/managementconsolelog", logInfo);
		    	}
			}
			/// <summary>
			/// Nested class instantiating synchronous access to /cloudappsyncstatus endpoints
			/// </summary>
			public partial class CloudAppSyncStatusInterface
			{
				/// <summary>
				/// The Main whose RESTClient every cloud app sync status call goes through.
				/// </summary>
				private readonly Main _repositoryMain;

				/// <summary>
				/// Keeps the given Main as is; a null argument is not rejected here.
				/// </summary>
				public CloudAppSyncStatusInterface(Main repositoryMain)
				{
					_repositoryMain = repositoryMain;
				}

		    	/// <summary>
		    	/// Condensed cloud app sync statuses for one selection, with optional privileges,
		    	/// filter and ordering in the query.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/cloudappsyncstatus?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Model.CloudAppSyncStatusCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (appendPrivileges != null)
						_queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
		 			if (filter != null)
						_queryParams.Add("filter", filter);
		 			if (orderBy != null)
						_queryParams.Add("orderby", orderBy);
			    // The selection id is spliced between "/selection/" and "/cloudappsyncstatus", so
			    // a selection made for another type still yields a well-formed path.
			    return _repositoryMain.RESTClient.Get<List<Model.CloudAppSyncStatusCondensed>>("/selection/" + id + "/cloudappsyncstatus", _queryParams);
		    	}
		    	/// <summary>
		    	/// Full sync status models for the selection via the "/full" sub-route.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_GetAllBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/cloudappsyncstatus/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
				public List<Model.CloudAppSyncStatus> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (appendPrivileges != null)
						_queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
		 			if (filter != null)
						_queryParams.Add("filter", filter);
		 			if (orderBy != null)
						_queryParams.Add("orderby", orderBy);
			    return _repositoryMain.RESTClient.Get<List<Model.CloudAppSyncStatus>>("/selection/" + id + "/cloudappsyncstatus/full", _queryParams);
		    	}
		    	/// <summary>
		    	/// Counts sync statuses in a selection, with an optional filter only.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_GetCountBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/cloudappsyncstatus/count?filter={filter}")]
				public int GetCountBySelection(Guid id, string filter = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (filter != null)
						_queryParams.Add("filter", filter);
			    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/cloudappsyncstatus/count", _queryParams);
		    	}
		    	/// <summary>
		    	/// Synthetic root entity for a selection of sync statuses, taking privileges and
		    	/// filter but no ordering.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
				[HTTPSignature("GET", "/qrs", "/selection/{id}/cloudappsyncstatus/synthetic?filter={filter}&privileges={appendPrivileges}")]
				public Model.SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (appendPrivileges != null)
						_queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
		 			if (filter != null)
						_queryParams.Add("filter", filter);
			    return _repositoryMain.RESTClient.Get<Model.SyntheticRootEntity>("/selection/" + id + "/cloudappsyncstatus/synthetic", _queryParams);
		    	}
		    	/// <summary>
		    	/// Table over cloud app sync statuses. Skip and take go through int.ToString, so
		    	/// take = 50 is sent as "50" and skip = 0 is still added.
		    	/// </summary>
		    	[StandardMethod(StandardMethod.Extended_CreateTable)]
				[HTTPSignature("POST", "/qrs", "/cloudappsyncstatus/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
				public Model.Table CreateTable(Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
		    	{
					IDictionary<string, string> _queryParams = new Dictionary<string, string>();
		 			if (filter != null)
						_queryParams.Add("filter", filter);
		 			if (skip != null)
						_queryParams.Add("skip", skip.ToString());
		 			if (take != null)
						_queryParams.Add("take", take.ToString());
		 			if (sortColumn != null)
						_queryParams.Add("sortColumn", sortColumn);
		 			if (orderAscending != null)
						_queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
			    // As with the other table methods, the posted definition is handed to PatchTable
			    // along with the reply before the table is returned.
			    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Model.TableDefinition, Model.Table>("/cloudappsyncstatus/table", tableDefinition, _queryParams), tableDefinition);
		    	}
			}
		}
	}
}
