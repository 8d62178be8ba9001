/*
 * Wraps a repository REST service behind one entry object, Main, which owns a single RESTClient
 * and hands itself to 135 sub-interface objects that all make their calls through that shared
 * client. Callers build Main with a host name and an optional user directory and user id, then
 * reach endpoints through properties such as About or AboutAPI. The Client* properties on Main
 * read and write straight through to the shared client, so changing ClientUserId affects every
 * later call from every sub-interface. Each endpoint method shown builds a path and, when it has
 * optional arguments, a dictionary of query parameters, then returns whatever the client's generic
 * Get deserializes into the requested type. Cleanup is separate from the calls: delete actions can
 * be registered with AddDeleteAction at any time, and CleanUp hands a snapshot of all of them to a
 * shared helper.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Garvovex.Backend.SDK.Core;
using Garvovex.Backend.SDK.Core.Transport;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;
using Garvovex.Sense.Common;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
		/// <summary>
        /// Main class that groups all interfaces in the repository interface
        /// </summary>
        public partial class Main : IRESTInterface
    	{
			/// <summary>
			/// Holds the delete actions registered through AddDeleteAction until CleanUp hands them
			/// on. A ConcurrentBag lets several threads add actions at once without a lock, but
			/// enumerating it gives no insertion order. Code must therefore not rely on actions
			/// reaching the helper in the order they were registered.
			/// </summary>
			private ConcurrentBag<Action> Deletes { get; set;}
			/// <summary>
            /// The RESTClient object for the interface
            /// </summary>
            public IRESTClient RESTClient { get; private set; }
			
			/// <summary>
            /// The response from the API call
            /// </summary>
            public RESTResponse LastResponse { get { return RESTClient.LastResponse; } }

			/// <summary>
            /// Get/set the user directory of the API in the interface
            /// </summary>
            public string ClientUserDirectory { get { return RESTClient.UserDirectory; } set { RESTClient.UserDirectory = value;} }

			/// <summary>
            /// Get/set the user Id of the API in the interface
            /// </summary>
            public string ClientUserId { get { return RESTClient.UserId; } set { RESTClient.UserId = value;} }

			/// <summary>
            /// Get/set headers for the API in the interface
            /// </summary>
			public IDictionary<string, string> ClientHeaders { get { return RESTClient.Headers; }}
			
			/// <summary>
            /// perfom cleanup actions that are needed by the interface
            /// </summary>
			public void CleanUp()
			{
				// ToList copies the bag's current contents into a new list, so actions added by
				// another thread while the helper is working are not in this batch. The bag is not
				// emptied here, so a second CleanUp call passes every earlier action again along
				// with any new ones. With nothing registered, the helper receives an empty list,
				// not null. Whether a failing action stops the rest is decided inside
				// ExecuteDeletes, not here.
				InterfaceSupport.ExecuteDeletes(Deletes.ToList());
			}

			/// <summary>
			/// Adds a CLR delegate to the list of Delete delegates. The delegates are executed when CleanUp is called.
			/// </summary>
			/// <param name="action">The delegate to register</param>
			public void AddDeleteAction(Action action)
			{
				// Stores the action as given. Adding the same delegate twice stores it twice, and
				// a null is not rejected at this point. Nothing runs until CleanUp is called.
				Deletes.Add(action);
			}
			
			/// <summary>
            /// instantiates all interfaces
            /// </summary>
			public Main(string hostName, string userDirectory = null, string userId = null) {
				// The client has to exist before anything else, because LastResponse and the
				// Client* properties read through it and every sub-interface calls it later. The
				// host name, the "/qrs" prefix, 4242, the optional user directory and user id, and
				// the closing true are passed on unchanged. A null user directory or id is
				// forwarded as null, and RESTClient decides what that means for requests.
				RESTClient =  new RESTClient(hostName, "/qrs", 4242, userDirectory, userId, true);
				// The delete list is created before the first sub-interface is built, so a
				// sub-interface constructor could already call AddDeleteAction on this Main
				// without hitting a null bag.
				Deletes = new ConcurrentBag<Action>();
				// Each sub-interface receives this same Main, so all of them share one RESTClient,
				// one header dictionary and one delete list. The constructors shown below only
				// store the reference and make no request, so building all 135 objects here sends
				// nothing over the network.
				About = new AboutInterface(this);
				AboutAPI = new AboutAPIInterface(this);
				AboutAPIDefaultResource = new AboutAPIDefaultResourceInterface(this);
				AccessTypeInfo = new AccessTypeInfoInterface(this);
				AddAccessType = new AddAccessTypeInterface(this);
				AnalyticConnection = new AnalyticConnectionInterface(this);
				App = new AppInterface(this);
				AppAvailability = new AppAvailabilityInterface(this);
				AppComponent = new AppComponentInterface(this);
				AppContent = new AppContentInterface(this);
				AppContentQuota = new AppContentQuotaInterface(this);
				AppDataSegment = new AppDataSegmentInterface(this);
				AppDefaultMonitoringApps = new AppDefaultMonitoringAppsInterface(this);
				AppDownload = new AppDownloadInterface(this);
				AppExport = new AppExportInterface(this);
				AppInternal = new AppInternalInterface(this);
				AppMigrate = new AppMigrateInterface(this);
				AppMigration = new AppMigrationInterface(this);
				AppObject = new AppObjectInterface(this);
				AppObjectPrivileges = new AppObjectPrivilegesInterface(this);
				AppReplace = new AppReplaceInterface(this);
				AppSeedInfo = new AppSeedInfoInterface(this);
				AppSelection = new AppSelectionInterface(this);
				AppState = new AppStateInterface(this);
				AppStatus = new AppStatusInterface(this);
				AppUpload = new AppUploadInterface(this);
				BinaryDelete = new BinaryDeleteInterface(this);
				BinaryDownload = new BinaryDownloadInterface(this);
				BinarySyncRuleEvaluation = new BinarySyncRuleEvaluationInterface(this);
				Cache = new CacheInterface(this);
				Capability = new CapabilityInterface(this);
				CertificateDistribution = new CertificateDistributionInterface(this);
				ClientLog = new ClientLogInterface(this);
				CloudAppSyncStatus = new CloudAppSyncStatusInterface(this);
				CloudCredentials = new CloudCredentialsInterface(this);
				CloudStreamSyncStatus = new CloudStreamSyncStatusInterface(this);
				CompositeEvent = new CompositeEventInterface(this);
				CompositeEventOperational = new CompositeEventOperationalInterface(this);
				CompositeEventRuleOperational = new CompositeEventRuleOperationalInterface(this);
				ContentLibrary = new ContentLibraryInterface(this);
				Custom = new CustomInterface(this);
				CustomPropertyDefinition = new CustomPropertyDefinitionInterface(this);
				DataConnection = new DataConnectionInterface(this);
				DataMarketConnector = new DataMarketConnectorInterface(this);
				DataMarketLicense = new DataMarketLicenseInterface(this);
				EngineService = new EngineServiceInterface(this);
				Event = new EventInterface(this);
				EventOperational = new EventOperationalInterface(this);
				ExecutionResult = new ExecutionResultInterface(this);
				ExecutionResultDetail = new ExecutionResultDetailInterface(this);
				ExecutionSession = new ExecutionSessionInterface(this);
				Extension = new ExtensionInterface(this);
				ExternalProgramTask = new ExternalProgramTaskInterface(this);
				ExternalProgramTaskOperational = new ExternalProgramTaskOperationalInterface(this);
				Failover = new FailoverInterface(this);
				FileReference = new FileReferenceInterface(this);
				HealthCheck = new HealthCheckInterface(this);
				License = new LicenseInterface(this);
				LicenseAccessUsage = new LicenseAccessUsageInterface(this);
				LicenseAnalyzerAccessGroup = new LicenseAnalyzerAccessGroupInterface(this);
				LicenseAnalyzerAccessType = new LicenseAnalyzerAccessTypeInterface(this);
				LicenseAnalyzerAccessUsage = new LicenseAnalyzerAccessUsageInterface(this);
				LicenseDownload = new LicenseDownloadInterface(this);
				LicenseLoginAccessType = new LicenseLoginAccessTypeInterface(this);
				LicenseLoginAccessUsage = new LicenseLoginAccessUsageInterface(this);
				LicenseProfessionalAccessGroup = new LicenseProfessionalAccessGroupInterface(this);
				LicenseProfessionalAccessType = new LicenseProfessionalAccessTypeInterface(this);
				LicenseProfessionalAccessUsage = new LicenseProfessionalAccessUsageInterface(this);
				LicenseRule = new LicenseRuleInterface(this);
				LicenseRuleAudit = new LicenseRuleAuditInterface(this);
				LicenseUserAccessGroup = new LicenseUserAccessGroupInterface(this);
				LicenseUserAccessType = new LicenseUserAccessTypeInterface(this);
				LicenseUserAccessUsage = new LicenseUserAccessUsageInterface(this);
				LoadBalancing = new LoadBalancingInterface(this);
				LocalConfig = new LocalConfigInterface(this);
				Lock = new LockInterface(this);
				LogArchiving = new LogArchivingInterface(this);
				MimeType = new MimeTypeInterface(this);
				Notification = new NotificationInterface(this);
				OdagEngineGroup = new OdagEngineGroupInterface(this);
				OdagLink = new OdagLinkInterface(this);
				OdagLinkUsage = new OdagLinkUsageInterface(this);
				OdagModelGroup = new OdagModelGroupInterface(this);
				OdagRequest = new OdagRequestInterface(this);
				PrintingService = new PrintingServiceInterface(this);
				ProxyService = new ProxyServiceInterface(this);
				ProxyServiceCertificate = new ProxyServiceCertificateInterface(this);
				ReloadTask = new ReloadTaskInterface(this);
				ReloadTaskBundle = new ReloadTaskBundleInterface(this);
				ReloadTaskOperational = new ReloadTaskOperationalInterface(this);
				ReloadTaskScriptLog = new ReloadTaskScriptLogInterface(this);
				ReloadTaskScriptLogDownload = new ReloadTaskScriptLogDownloadInterface(this);
				RemovedSystemRule = new RemovedSystemRuleInterface(this);
				RepositoryService = new RepositoryServiceInterface(this);
				RequestAccessType = new RequestAccessTypeInterface(this);
				SamlMetadataDownload = new SamlMetadataDownloadInterface(this);
				SamlMetadataGenerate = new SamlMetadataGenerateInterface(this);
				SchedulerService = new SchedulerServiceInterface(this);
				SchemaEvent = new SchemaEventInterface(this);
				SchemaEventOperational = new SchemaEventOperationalInterface(this);
				SecurityRule = new SecurityRuleInterface(this);
				SecurityRuleAudit = new SecurityRuleAuditInterface(this);
				SecurityRuleAuditCount = new SecurityRuleAuditCountInterface(this);
				Selection = new SelectionInterface(this);
				ServerNodeConfiguration = new ServerNodeConfigurationInterface(this);
				ServerNodeConfigurationSelection = new ServerNodeConfigurationSelectionInterface(this);
				ServerNodeRegistration = new ServerNodeRegistrationInterface(this);
				ServiceCluster = new ServiceClusterInterface(this);
				ServiceStatus = new ServiceStatusInterface(this);
				SharedContent = new SharedContentInterface(this);
				StaticContent = new StaticContentInterface(this);
				StaticContentReference = new StaticContentReferenceInterface(this);
				StaticContentReferenceBase = new StaticContentReferenceBaseInterface(this);
				Stream = new StreamInterface(this);
				StreamSync = new StreamSyncInterface(this);
				Synchronization = new SynchronizationInterface(this);
				SyncRule = new SyncRuleInterface(this);
				SyncRuleAudit = new SyncRuleAuditInterface(this);
				SyncSession = new SyncSessionInterface(this);
				SystemInfo = new SystemInfoInterface(this);
				SystemRule = new SystemRuleInterface(this);
				TableDefinition = new TableDefinitionInterface(this);
				Tag = new TagInterface(this);
				Task = new TaskInterface(this);
				TaskOperational = new TaskOperationalInterface(this);
				TempContent = new TempContentInterface(this);
				TermsAcceptance = new TermsAcceptanceInterface(this);
				User = new UserInterface(this);
				// This sub-interface property is distinct from ClientUserDirectory, which reads
				// and writes RESTClient.UserDirectory. Assigning ClientUserDirectory does not
				// replace this object, and this object does not change the client's directory.
				UserDirectory = new UserDirectoryInterface(this);
				UserSyncTask = new UserSyncTaskInterface(this);
				UserSyncTaskOperational = new UserSyncTaskOperationalInterface(this);
				VirtualProxyConfig = new VirtualProxyConfigInterface(this);
				WebExtensionLibrary = new WebExtensionLibraryInterface(this);
				WebExtensionType = new WebExtensionTypeInterface(this);
				// Widget is the last of the 135 assignments. Every property declared below has a
				// matching line above, so a new sub-interface needs both a property and an
				// assignment here, or its property stays null and the first call through it
				// throws.
				Widget = new WidgetInterface(this);
            }
            /// <summary>
            /// These properties can be read publicly but set only inside Main. The constructor sets
            /// each one exactly once and no shown code reassigns them, so a caller that keeps a
            /// reference to a sub-interface keeps using the same object for as long as it holds
            /// Main.
            /// </summary>
            public AboutInterface About { get; private set; }
            public AboutAPIInterface AboutAPI { get; private set; }
            public AboutAPIDefaultResourceInterface AboutAPIDefaultResource { get; private set; }
            public AccessTypeInfoInterface AccessTypeInfo { get; private set; }
            public AddAccessTypeInterface AddAccessType { get; private set; }
            public AnalyticConnectionInterface AnalyticConnection { get; private set; }
            public AppInterface App { get; private set; }
            public AppAvailabilityInterface AppAvailability { get; private set; }
            public AppComponentInterface AppComponent { get; private set; }
            public AppContentInterface AppContent { get; private set; }
            public AppContentQuotaInterface AppContentQuota { get; private set; }
            public AppDataSegmentInterface AppDataSegment { get; private set; }
            public AppDefaultMonitoringAppsInterface AppDefaultMonitoringApps { get; private set; }
            public AppDownloadInterface AppDownload { get; private set; }
            public AppExportInterface AppExport { get; private set; }
            public AppInternalInterface AppInternal { get; private set; }
            public AppMigrateInterface AppMigrate { get; private set; }
            public AppMigrationInterface AppMigration { get; private set; }
            public AppObjectInterface AppObject { get; private set; }
            public AppObjectPrivilegesInterface AppObjectPrivileges { get; private set; }
            public AppReplaceInterface AppReplace { get; private set; }
            public AppSeedInfoInterface AppSeedInfo { get; private set; }
            public AppSelectionInterface AppSelection { get; private set; }
            public AppStateInterface AppState { get; private set; }
            public AppStatusInterface AppStatus { get; private set; }
            public AppUploadInterface AppUpload { get; private set; }
            public BinaryDeleteInterface BinaryDelete { get; private set; }
            public BinaryDownloadInterface BinaryDownload { get; private set; }
            public BinarySyncRuleEvaluationInterface BinarySyncRuleEvaluation { get; private set; }
            public CacheInterface Cache { get; private set; }
            public CapabilityInterface Capability { get; private set; }
            public CertificateDistributionInterface CertificateDistribution { get; private set; }
            public ClientLogInterface ClientLog { get; private set; }
            public CloudAppSyncStatusInterface CloudAppSyncStatus { get; private set; }
            public CloudCredentialsInterface CloudCredentials { get; private set; }
            public CloudStreamSyncStatusInterface CloudStreamSyncStatus { get; private set; }
            public CompositeEventInterface CompositeEvent { get; private set; }
            public CompositeEventOperationalInterface CompositeEventOperational { get; private set; }
            public CompositeEventRuleOperationalInterface CompositeEventRuleOperational { get; private set; }
            public ContentLibraryInterface ContentLibrary { get; private set; }
            public CustomInterface Custom { get; private set; }
            public CustomPropertyDefinitionInterface CustomPropertyDefinition { get; private set; }
            public DataConnectionInterface DataConnection { get; private set; }
            public DataMarketConnectorInterface DataMarketConnector { get; private set; }
            public DataMarketLicenseInterface DataMarketLicense { get; private set; }
            public EngineServiceInterface EngineService { get; private set; }
            public EventInterface Event { get; private set; }
            public EventOperationalInterface EventOperational { get; private set; }
            public ExecutionResultInterface ExecutionResult { get; private set; }
            public ExecutionResultDetailInterface ExecutionResultDetail { get; private set; }
            public ExecutionSessionInterface ExecutionSession { get; private set; }
            public ExtensionInterface Extension { get; private set; }
            public ExternalProgramTaskInterface ExternalProgramTask { get; private set; }
            public ExternalProgramTaskOperationalInterface ExternalProgramTaskOperational { get; private set; }
            public FailoverInterface Failover { get; private set; }
            public FileReferenceInterface FileReference { get; private set; }
            public HealthCheckInterface HealthCheck { get; private set; }
            public LicenseInterface License { get; private set; }
            public LicenseAccessUsageInterface LicenseAccessUsage { get; private set; }
            public LicenseAnalyzerAccessGroupInterface LicenseAnalyzerAccessGroup { get; private set; }
            public LicenseAnalyzerAccessTypeInterface LicenseAnalyzerAccessType { get; private set; }
            public LicenseAnalyzerAccessUsageInterface LicenseAnalyzerAccessUsage { get; private set; }
            public LicenseDownloadInterface LicenseDownload { get; private set; }
            public LicenseLoginAccessTypeInterface LicenseLoginAccessType { get; private set; }
            public LicenseLoginAccessUsageInterface LicenseLoginAccessUsage { get; private set; }
            public LicenseProfessionalAccessGroupInterface LicenseProfessionalAccessGroup { get; private set; }
            public LicenseProfessionalAccessTypeInterface LicenseProfessionalAccessType { get; private set; }
            public LicenseProfessionalAccessUsageInterface LicenseProfessionalAccessUsage { get; private set; }
            public LicenseRuleInterface LicenseRule { get; private set; }
            public LicenseRuleAuditInterface LicenseRuleAudit { get; private set; }
            public LicenseUserAccessGroupInterface LicenseUserAccessGroup { get; private set; }
            public LicenseUserAccessTypeInterface LicenseUserAccessType { get; private set; }
            public LicenseUserAccessUsageInterface LicenseUserAccessUsage { get; private set; }
            public LoadBalancingInterface LoadBalancing { get; private set; }
            public LocalConfigInterface LocalConfig { get; private set; }
            public LockInterface Lock { get; private set; }
            public LogArchivingInterface LogArchiving { get; private set; }
            public MimeTypeInterface MimeType { get; private set; }
            public NotificationInterface Notification { get; private set; }
            public OdagEngineGroupInterface OdagEngineGroup { get; private set; }
            public OdagLinkInterface OdagLink { get; private set; }
            public OdagLinkUsageInterface OdagLinkUsage { get; private set; }
            public OdagModelGroupInterface OdagModelGroup { get; private set; }
            public OdagRequestInterface OdagRequest { get; private set; }
            public PrintingServiceInterface PrintingService { get; private set; }
            public ProxyServiceInterface ProxyService { get; private set; }
            public ProxyServiceCertificateInterface ProxyServiceCertificate { get; private set; }
            public ReloadTaskInterface ReloadTask { get; private set; }
            public ReloadTaskBundleInterface ReloadTaskBundle { get; private set; }
            public ReloadTaskOperationalInterface ReloadTaskOperational { get; private set; }
            public ReloadTaskScriptLogInterface ReloadTaskScriptLog { get; private set; }
            public ReloadTaskScriptLogDownloadInterface ReloadTaskScriptLogDownload { get; private set; }
            public RemovedSystemRuleInterface RemovedSystemRule { get; private set; }
            public RepositoryServiceInterface RepositoryService { get; private set; }
            public RequestAccessTypeInterface RequestAccessType { get; private set; }
            public SamlMetadataDownloadInterface SamlMetadataDownload { get; private set; }
            public SamlMetadataGenerateInterface SamlMetadataGenerate { get; private set; }
            public SchedulerServiceInterface SchedulerService { get; private set; }
            public SchemaEventInterface SchemaEvent { get; private set; }
            public SchemaEventOperationalInterface SchemaEventOperational { get; private set; }
            public SecurityRuleInterface SecurityRule { get; private set; }
            public SecurityRuleAuditInterface SecurityRuleAudit { get; private set; }
            public SecurityRuleAuditCountInterface SecurityRuleAuditCount { get; private set; }
            public SelectionInterface Selection { get; private set; }
            public ServerNodeConfigurationInterface ServerNodeConfiguration { get; private set; }
            public ServerNodeConfigurationSelectionInterface ServerNodeConfigurationSelection { get; private set; }
            public ServerNodeRegistrationInterface ServerNodeRegistration { get; private set; }
            public ServiceClusterInterface ServiceCluster { get; private set; }
            public ServiceStatusInterface ServiceStatus { get; private set; }
            public SharedContentInterface SharedContent { get; private set; }
            public StaticContentInterface StaticContent { get; private set; }
            public StaticContentReferenceInterface StaticContentReference { get; private set; }
            public StaticContentReferenceBaseInterface StaticContentReferenceBase { get; private set; }
            public StreamInterface Stream { get; private set; }
            public StreamSyncInterface StreamSync { get; private set; }
            public SynchronizationInterface Synchronization { get; private set; }
            public SyncRuleInterface SyncRule { get; private set; }
            public SyncRuleAuditInterface SyncRuleAudit { get; private set; }
            public SyncSessionInterface SyncSession { get; private set; }
            public SystemInfoInterface SystemInfo { get; private set; }
            public SystemRuleInterface SystemRule { get; private set; }
            public TableDefinitionInterface TableDefinition { get; private set; }
            public TagInterface Tag { get; private set; }
            /// <summary>
            /// Inside Main the simple name Task refers to this property, so any code added to this
            /// class that needs System.Threading.Tasks.Task must qualify that type in full.
            /// </summary>
            public TaskInterface Task { get; private set; }
            public TaskOperationalInterface TaskOperational { get; private set; }
            public TempContentInterface TempContent { get; private set; }
            public TermsAcceptanceInterface TermsAcceptance { get; private set; }
            public UserInterface User { get; private set; }
            public UserDirectoryInterface UserDirectory { get; private set; }
            public UserSyncTaskInterface UserSyncTask { get; private set; }
            public UserSyncTaskOperationalInterface UserSyncTaskOperational { get; private set; }
            public VirtualProxyConfigInterface VirtualProxyConfig { get; private set; }
            public WebExtensionLibraryInterface WebExtensionLibrary { get; private set; }
            public WebExtensionTypeInterface WebExtensionType { get; private set; }
            public WidgetInterface Widget { get; private set; }
            /// <summary>
            /// Issues the service-description calls under /about. Inside Main, names such as About
            /// and App refer to the properties above, which is why the return types below spell out
            /// Garvovex.Backend.SDK.Model.About and similar in full. Without the full name, the
            /// compiler would resolve About to the property and fail.
            /// </summary>
            public class AboutInterface
            {
				/// <summary>
                /// A class instance holding all interfaces
                /// </summary>
                private readonly Main _repositoryMain;

                /// <summary>
                /// Stores the owning Main without checking it. A null here fails only later, at the
                /// first method call, when RESTClient is read from the null reference.
                /// </summary>
                public AboutInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                } 
				/// <summary>
                /// Gets information about the service.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/about")]
                public Garvovex.Backend.SDK.Model.About GetAbout()
                {
					// Requests "/about/" with no query dictionary and lets the client deserialize
					// the body into the About model. The trailing null and true match every other
					// call in this file and are passed through to RESTClient.Get unchanged.
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.About>("/about/", null, null, true);
                }
				
				/// <summary>
                /// Enumerates the interfaces.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/about/openapi")]
                public System.Collections.Generic.List<string> GetInterfaces()
                {
					// The body is deserialized as a list of strings, matching the /about/openapi
					// template in the attribute. Like GetAbout, this call passes null for the
					// query.
					return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<string>>("/about/openapi", null, null, true);
                }
				
				/// <summary>
                /// Gets the OpenAPI specification of an interface.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/about/openapi/{interfaceName}")]
                public object GetOpenApiSpec(string interfaceName)
                {
					// interfaceName is appended to the path as given, and C# string concatenation
					// turns a null into nothing, so a null argument requests the bare
					// "/about/openapi/" path. The result is typed object, so the caller gets
					// whatever untyped value RESTClient.Get produces and must cast or inspect it.
					return _repositoryMain.RESTClient.Get<object>("/about/openapi/" + interfaceName, null, null, true);
                }
				
				/// <summary>
                /// Get whether test mode is enabled.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/about/testmode")]
                public bool TestModeIsEnabled()
                {
					// The response is deserialized straight into bool, so the caller gets a plain
					// true or false rather than a wrapper model.
					return _repositoryMain.RESTClient.Get<bool>("/about/testmode", null, null, true);
                }
            }

            /// <summary>
            /// Groups calls under /about/api that describe the API itself. Two of its methods take
            /// optional arguments that become query parameters, and two take no arguments and pass
            /// null for the query.
            /// </summary>
            public class AboutAPIInterface
            {
				/// <summary>
                /// A class instance holding all interfaces
                /// </summary>
                private readonly Main _repositoryMain;

                /// <summary>
                /// Like the other sub-interfaces, this keeps only the Main reference and reaches
                /// the client through it on each call, so a later change to ClientHeaders or
                /// ClientUserId on Main is seen here too.
                /// </summary>
                public AboutAPIInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                } 
				/// <summary>
                /// Get a description of the Repository API. Choose between basic or detailed, as well as txt or html format.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/about/api/description?extended={extended}&method={method}&format={format}")]
                public System.Collections.Generic.List<string> GetDescription(bool? extended = null, string method = null, string format = null)
                {
					// A new dictionary is built on every call and handed to the client even when
					// no argument is given, so in that case the client gets an empty dictionary
					// rather than the null that argument-free methods pass.
					IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
					// bool.ToString gives "True" or "False", and ToLower turns that into "true" or
					// "false". For example, GetDescription(extended: true, format: "html") adds
					// extended=true and format=html and leaves method out. A null argument is
					// skipped entirely, so that key is absent rather than sent empty.
					if(extended != null) queryParameters.Add("extended", ((bool)extended).ToString().ToLower());
					// method is added exactly as given and is not checked against any set of
					// allowed values. An empty string is not null, so it is still added as a key
					// with an empty value.
					if(method != null) queryParameters.Add("method", method);
					// format follows the same rule as method: it is added only when non-null and
					// is not validated here.
					if(format != null) queryParameters.Add("format", format);
	
					// The keys used above match the placeholders in the attribute's template. The
					// client receives the bare path and the dictionary as separate arguments.
					return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<string>>("/about/api/description", queryParameters, null, true);
                }
				
				/// <summary>
                /// Get a JSON with all defaults set.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/about/api/default?listentries={listEntries}")]
                public System.Collections.Generic.Dictionary<string, object> GetAllDefaults(bool? listEntries = null)
                {
					// As in GetDescription, a new dictionary is built each time and stays empty
					// when listEntries is null.
					IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
					// The parameter is named listEntries, but the key sent is the lowercase
					// "listentries" from the template. GetAllDefaults(false) sends
					// listentries=false, while GetAllDefaults() sends no key at all.
					if(listEntries != null) queryParameters.Add("listentries", ((bool)listEntries).ToString().ToLower());
	
					// The reply is read as a string-keyed dictionary whose values are typed
					// object, so callers must cast each value themselves.
					return _repositoryMain.RESTClient.Get<System.Collections.Generic.Dictionary<string, object>>("/about/api/default", queryParameters, null, true);
                }
				
				/// <summary>
                /// Get a description of the system's entity relations model.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/about/api/relations")]
                public System.Collections.Generic.List<string> GetRelations()
                {
					// This method takes no arguments and passes null for the query; the body is
					// read as a list of strings.
					return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<string>>("/about/api/relations", null, null, true);
                }
				
				/// <summary>
                /// Get a description of the system's enums.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/about/api/enums")]
                public System.Collections.Generic.Dictionary<string, Garvovex.Backend.SDK.Model.EnumDescription> GetEnumDescriptions()
                {
					// Each key in the reply maps to an EnumDescription model; the dictionary shape
					// comes from how RESTClient.Get deserializes the body into the requested type.
					return _repositoryMain.RESTClient.Get<System.Collections.Generic.Dictionary<string, Garvovex.Backend.SDK.Model.EnumDescription>>("/about/api/enums", null, null, true);
                }
            }

            public partial class AboutAPIDefaultResourceInterface
            {
				/// <summary>
                /// A class instance holding all interfaces
                /// </summary>
                private readonly Main _repositoryMain;

                /// <summary>
                /// Reads default resource objects from /about/api/default/{segment}. Each method
                /// follows the same optional listentries pattern as GetAllDefaults and differs only
                /// in its path segment and model type. This constructor, like the others, only
                /// stores the shared Main.
                /// </summary>
                public AboutAPIDefaultResourceInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                } 
				/// <summary>
                /// Get a JSON object of the default AnalyticConnection resource.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/about/api/default/analyticconnection?listentries={listEntries}")]
                public Garvovex.Backend.SDK.Model.AnalyticConnection GetAnalyticConnection(bool? listEntries = null)
                {
					IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
					// The same lowercase conversion applies: GetAnalyticConnection(true) adds
					// listentries=true, and a null argument adds nothing.
					if(listEntries != null) queryParameters.Add("listentries", ((bool)listEntries).ToString().ToLower());
	
					// The path segment analyticconnection and the AnalyticConnection model are the
					// only parts that differ from GetApp and GetAppContent below.
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.AnalyticConnection>("/about/api/default/analyticconnection", queryParameters, null, true);
                }
				
				/// <summary>
                /// Get a JSON object of the default App resource.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/about/api/default/app?listentries={listEntries}")]
                public Garvovex.Backend.SDK.Model.App GetApp(bool? listEntries = null)
                {
					IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
					// GetApp(false) adds listentries=false, and GetApp() leaves the dictionary
					// empty.
					if(listEntries != null) queryParameters.Add("listentries", ((bool)listEntries).ToString().ToLower());
	
					// This uses the same flow as GetAnalyticConnection, with the app segment and
					// the App model as the deserialization target.
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.App>("/about/api/default/app", queryParameters, null, true);
                }
				
				/// <summary>
                /// Get a JSON object of the default AppContent resource.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/about/api/default/content?listentries={listEntries}")]
                public Garvovex.Backend.SDK.Model.AppContent GetAppContent(bool? listEntries = null)
                {
					IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
					// This adds the same optional listentries key as the two methods above, with
					// the same lowercase true or false value.
					if(listEntries != null) queryParameters.Add("listentries", ((bool)listEntries).ToString().ToLower());
	
					// The path segment here is "content", while the method and model are named
					// AppContent. When copying this pattern for another resource, the segment must
					// come from the attribute template, not from the method name.
					return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.AppContent>("/about/api/default/content", queryParameters, null, true);
                }
            }
        }
    }
}
