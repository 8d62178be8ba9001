/*
 * Provides one read-only wrapper method for each of a series of GET endpoints under
 * /about/api/default, and each method returns a different model type. Every method follows the
 * same three steps. It builds a fresh parameter dictionary, adds a lowercase listentries entry
 * only when the caller passes a value, and passes the path, that dictionary, null and true to the
 * generic Get of the RESTClient reached through _repositoryMain. The methods read no member but
 * _repositoryMain and write none, so their calls do not depend on one another. On each method, the
 * HTTPSignature attribute records the verb, a /qrs prefix and a path template whose path part
 * matches the literal given to Get.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface

{
	public abstract partial class Repository
	{
		public partial class Main : IRESTInterface
		{
			public partial class AboutAPIDefaultResourceInterface
			{
				
				/// <summary>
				/// The attribute's template names the method parameter in braces, {listEntries},
				/// and its path before the query string equals the literal passed to Get below.
				/// Editing one side without the other makes the attribute describe a different path
				/// than the one the method calls.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/datasegment?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.AppDataSegment GetAppDataSegment(bool? listEntries = null)
				{
					// A new dictionary is created on every call, so the single Add below can never
					// meet an existing listentries key and throw. When the caller omits the
					// argument, the dictionary reaches Get empty.
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					// A bool? holding a value prints as True or False, so ToLower yields true or
					// false. For example, GetAppDataSegment(false) adds listentries -> false,
					// while GetAppDataSegment() adds nothing, so an explicit false and null
					// produce different parameter sets.
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					// The path carries no query string, and the listentries value travels only in
					// the parameters dictionary. The trailing null and true are the same in every
					// method of this class, and whatever Get<AppDataSegment> returns is handed
					// back unchanged.
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.AppDataSegment>(
						@"/about/api/default/datasegment",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// Same steps as GetAppDataSegment, with the internal segment and AppInternal as
				/// the generic argument.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/internal?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.AppInternal GetAppInternal(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					// Traced: GetAppInternal(true) leaves the dictionary with exactly one entry,
					// listentries -> true.
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.AppInternal>(
						@"/about/api/default/internal",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The object segment pairs with AppObject. As with datasegment and internal, the
				/// App prefix of the type name is absent from the path.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/object?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.AppObject GetAppObject(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.AppObject>(
						@"/about/api/default/object",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// From here the segment is usually the type name lowercased, so AppAvailability
				/// maps to appavailability. This does not hold for every method, so check each path
				/// literal rather than deriving it.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/appavailability?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.AppAvailability GetAppAvailability(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					// Supplying true or false here adds the entry, and leaving the argument out
					// keeps the dictionary empty.
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.AppAvailability>(
						@"/about/api/default/appavailability",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The appcontentquota segment pairs with AppContentQuota, and the optional flag is
				/// handled as in the first method.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/appcontentquota?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.AppContentQuota GetAppContentQuota(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.AppContentQuota>(
						@"/about/api/default/appcontentquota",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The appseedinfo segment pairs with AppSeedInfo. The path literal and the generic
				/// argument must be changed together if either is renamed.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/appseedinfo?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.AppSeedInfo GetAppSeedInfo(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.AppSeedInfo>(
						@"/about/api/default/appseedinfo",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The appstatus segment pairs with AppStatus, and the attribute's template and the
				/// Get path agree.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/appstatus?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.AppStatus GetAppStatus(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					// Only a non-null flag reaches the dictionary, so GetAppStatus(null) behaves
					// exactly like GetAppStatus().
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.AppStatus>(
						@"/about/api/default/appstatus",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The attribute declares GET here as for every endpoint in this class. The method
				/// passes nothing beyond the optional listentries entry and returns a BinaryDelete.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/binarydelete?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.BinaryDelete GetBinaryDelete(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.BinaryDelete>(
						@"/about/api/default/binarydelete",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The binarydownload segment pairs with BinaryDownload, with no extra arguments
				/// beyond the shared null and true.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/binarydownload?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.BinaryDownload GetBinaryDownload(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.BinaryDownload>(
						@"/about/api/default/binarydownload",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The binarysyncruleevaluation segment pairs with BinarySyncRuleEvaluation,
				/// following the lowercased type-name rule.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/binarysyncruleevaluation?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.BinarySyncRuleEvaluation GetBinarySyncRuleEvaluation(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.BinarySyncRuleEvaluation>(
						@"/about/api/default/binarysyncruleevaluation",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The cloudappsyncstatus segment pairs with CloudAppSyncStatus.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/cloudappsyncstatus?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.CloudAppSyncStatus GetCloudAppSyncStatus(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					// The generic argument fixes the return type of this method,
					// CloudAppSyncStatus, independently of the path string.
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.CloudAppSyncStatus>(
						@"/about/api/default/cloudappsyncstatus",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The cloudcredentials segment pairs with CloudCredentials, and listentries is
				/// again optional and lowercased.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/cloudcredentials?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.CloudCredentials GetCloudCredentials(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.CloudCredentials>(
						@"/about/api/default/cloudcredentials",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The cloudstreamsyncstatus segment pairs with CloudStreamSyncStatus, and the
				/// pattern is identical to GetCloudAppSyncStatus apart from segment and type.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/cloudstreamsyncstatus?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.CloudStreamSyncStatus GetCloudStreamSyncStatus(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.CloudStreamSyncStatus>(
						@"/about/api/default/cloudstreamsyncstatus",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The compositeevent segment pairs with CompositeEvent. The two methods that
				/// follow extend this segment with operational and ruleoperational suffixes.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/compositeevent?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.CompositeEvent GetCompositeEvent(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.CompositeEvent>(
						@"/about/api/default/compositeevent",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The compositeeventoperational segment pairs with CompositeEventOperational, and
				/// its path differs from the previous one only by its suffix.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/compositeeventoperational?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.CompositeEventOperational GetCompositeEventOperational(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.CompositeEventOperational>(
						@"/about/api/default/compositeeventoperational",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The compositeeventruleoperational segment pairs with
				/// CompositeEventRuleOperational.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/compositeeventruleoperational?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.CompositeEventRuleOperational GetCompositeEventRuleOperational(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.CompositeEventRuleOperational>(
						@"/about/api/default/compositeeventruleoperational",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The contentlibrary segment pairs with ContentLibrary, and the optional flag is
				/// added only when non-null.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/contentlibrary?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.ContentLibrary GetContentLibrary(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					// As elsewhere, false is still added, as the string false, so only null omits
					// the key.
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.ContentLibrary>(
						@"/about/api/default/contentlibrary",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The custompropertydefinition segment pairs with CustomPropertyDefinition.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/custompropertydefinition?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.CustomPropertyDefinition GetCustomPropertyDefinition(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.CustomPropertyDefinition>(
						@"/about/api/default/custompropertydefinition",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The dataconnection segment pairs with DataConnection.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/dataconnection?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.DataConnection GetDataConnection(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.DataConnection>(
						@"/about/api/default/dataconnection",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The engineservice segment pairs with EngineService.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/engineservice?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.EngineService GetEngineService(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.EngineService>(
						@"/about/api/default/engineservice",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The executionresult segment pairs with ExecutionResult. The next method's type,
				/// ExecutionResultDetail, does not follow this naming in its path.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/executionresult?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.ExecutionResult GetExecutionResult(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.ExecutionResult>(
						@"/about/api/default/executionresult",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The segment is detail alone, not executionresultdetail, so the path cannot be
				/// rebuilt from the type name. Keep this literal and the attribute template in
				/// step.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/detail?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.ExecutionResultDetail GetExecutionResultDetail(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					// The generic argument is ExecutionResultDetail even though the path segment
					// is only detail.
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.ExecutionResultDetail>(
						@"/about/api/default/detail",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The executionsession segment pairs with ExecutionSession, again the type name
				/// lowercased.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/executionsession?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.ExecutionSession GetExecutionSession(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.ExecutionSession>(
						@"/about/api/default/executionsession",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The extension segment pairs with Extension.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/extension?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.Extension GetExtension(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.Extension>(
						@"/about/api/default/extension",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The externalprogramtask segment pairs with ExternalProgramTask. The next method
				/// adds the operational suffix to this segment.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/externalprogramtask?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.ExternalProgramTask GetExternalProgramTask(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.ExternalProgramTask>(
						@"/about/api/default/externalprogramtask",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The externalprogramtaskoperational segment pairs with
				/// ExternalProgramTaskOperational.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/externalprogramtaskoperational?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.ExternalProgramTaskOperational GetExternalProgramTaskOperational(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.ExternalProgramTaskOperational>(
						@"/about/api/default/externalprogramtaskoperational",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The filereference segment pairs with FileReference.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/filereference?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.FileReference GetFileReference(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.FileReference>(
						@"/about/api/default/filereference",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The license segment pairs with License. The License-prefixed types after this
				/// one drop that prefix from their paths.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/license?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.License GetLicense(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.License>(
						@"/about/api/default/license",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// Maps LicenseAnalyzerAccessGroup to analyzeraccessgroup, with the License prefix
				/// left out of the segment. The same holds for every License* method below.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/analyzeraccessgroup?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.LicenseAnalyzerAccessGroup GetLicenseAnalyzerAccessGroup(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					// The generic argument keeps the full LicenseAnalyzerAccessGroup name while
					// the path omits license.
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.LicenseAnalyzerAccessGroup>(
						@"/about/api/default/analyzeraccessgroup",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// Maps LicenseAnalyzerAccessType to analyzeraccesstype.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/analyzeraccesstype?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.LicenseAnalyzerAccessType GetLicenseAnalyzerAccessType(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.LicenseAnalyzerAccessType>(
						@"/about/api/default/analyzeraccesstype",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// Maps LicenseAnalyzerAccessUsage to analyzeraccessusage. This completes the
				/// group, type and usage triple for the analyzer prefix.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/analyzeraccessusage?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.LicenseAnalyzerAccessUsage GetLicenseAnalyzerAccessUsage(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.LicenseAnalyzerAccessUsage>(
						@"/about/api/default/analyzeraccessusage",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// Maps LicenseLoginAccessType to loginaccesstype. No group endpoint for the login
				/// prefix is among these methods.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/loginaccesstype?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.LicenseLoginAccessType GetLicenseLoginAccessType(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.LicenseLoginAccessType>(
						@"/about/api/default/loginaccesstype",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// Maps LicenseLoginAccessUsage to loginaccessusage.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/loginaccessusage?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.LicenseLoginAccessUsage GetLicenseLoginAccessUsage(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.LicenseLoginAccessUsage>(
						@"/about/api/default/loginaccessusage",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// Maps LicenseProfessionalAccessGroup to professionalaccessgroup.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/professionalaccessgroup?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.LicenseProfessionalAccessGroup GetLicenseProfessionalAccessGroup(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.LicenseProfessionalAccessGroup>(
						@"/about/api/default/professionalaccessgroup",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// Maps LicenseProfessionalAccessType to professionalaccesstype.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/professionalaccesstype?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.LicenseProfessionalAccessType GetLicenseProfessionalAccessType(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.LicenseProfessionalAccessType>(
						@"/about/api/default/professionalaccesstype",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// Maps LicenseProfessionalAccessUsage to professionalaccessusage.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/professionalaccessusage?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.LicenseProfessionalAccessUsage GetLicenseProfessionalAccessUsage(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.LicenseProfessionalAccessUsage>(
						@"/about/api/default/professionalaccessusage",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// Maps LicenseUserAccessGroup to useraccessgroup. The user triple follows the same
				/// prefix-dropping rule as the analyzer and professional triples.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/useraccessgroup?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.LicenseUserAccessGroup GetLicenseUserAccessGroup(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.LicenseUserAccessGroup>(
						@"/about/api/default/useraccessgroup",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// Maps LicenseUserAccessType to useraccesstype.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/useraccesstype?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.LicenseUserAccessType GetLicenseUserAccessType(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.LicenseUserAccessType>(
						@"/about/api/default/useraccesstype",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// Maps LicenseUserAccessUsage to useraccessusage, the last of the License*
				/// methods.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/useraccessusage?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.LicenseUserAccessUsage GetLicenseUserAccessUsage(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.LicenseUserAccessUsage>(
						@"/about/api/default/useraccessusage",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The localconfig segment pairs with LocalConfig, back to the lowercased type-name
				/// rule.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/localconfig?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.LocalConfig GetLocalConfig(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.LocalConfig>(
						@"/about/api/default/localconfig",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The lock segment pairs with Lock. This is only a GET like the rest, with the
				/// optional listentries entry.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/lock?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.Lock GetLock(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.Lock>(
						@"/about/api/default/lock",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The mimetype segment pairs with MimeType.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/mimetype?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.MimeType GetMimeType(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.MimeType>(
						@"/about/api/default/mimetype",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The odagenginegroup segment pairs with OdagEngineGroup. The Odag methods keep
				/// their full type name in the path, unlike the License ones.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/odagenginegroup?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.OdagEngineGroup GetOdagEngineGroup(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.OdagEngineGroup>(
						@"/about/api/default/odagenginegroup",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The odaglink segment pairs with OdagLink. The next method adds usage to this
				/// segment.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/odaglink?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.OdagLink GetOdagLink(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.OdagLink>(
						@"/about/api/default/odaglink",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The odaglinkusage segment pairs with OdagLinkUsage.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/odaglinkusage?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.OdagLinkUsage GetOdagLinkUsage(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.OdagLinkUsage>(
						@"/about/api/default/odaglinkusage",
						parameters,
						null, true);
				}
				
				/// <summary>
				/// The odagmodelgroup segment pairs with OdagModelGroup. This last method repeats
				/// the same dictionary, flag and Get steps as every other method here.
				/// </summary>
				[Garvovex.Backend.SDK.Interface.Attributes.HTTPSignature("GET","/qrs", @"/about/api/default/odagmodelgroup?listentries={listEntries}")]
				public Garvovex.Backend.SDK.Model.OdagModelGroup GetOdagModelGroup(bool? listEntries = null)
				{
					IDictionary<string, string> parameters = new Dictionary<String, String>();
					
					// Callers passing true get listentries -> true, and callers omitting the
					// argument get an empty dictionary, as in all the methods above.
					if(listEntries != null){ parameters.Add("listentries", listEntries.ToString().ToLower()); }
					
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.OdagModelGroup>(
						@"/about/api/default/odagmodelgroup",
						parameters,
						null, true);
				}
				
			}
			
		}
	
	}
}
