/*
 * Typed wrappers turn REST requests into method calls that return model objects. Each method fills
 * a new dictionary with query parameters, adding only the optional arguments that were supplied,
 * then calls a generic Get or Post on the Main repository's RESTClient with a fixed path, into
 * which a selection Guid is spliced where needed. It returns whatever the client deserializes. The
 * nested interface classes share no state except the Main instance they reach through
 * _repositoryMain. The only ordering need is that a usable Main exists before any request method
 * runs.
 */
using System;
using Garvovex.Backend.SDK.Model;
using System.Collections.Generic;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main : IRESTInterface
        {
            public partial class AboutAPIDefaultResourceInterface
            {
                /// <summary>
                /// The attribute records the verb, a "/qrs" segment and a path template whose
                /// {listEntries} placeholder names the method argument. The literal path given to
                /// Get below leaves out both "/qrs" and the query string, which is assembled from
                /// the dictionary instead.
                /// </summary>
                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/odagrequest?listentries={listEntries}")]
                public OdagRequest GetOdagRequest(bool? listEntries = null)
                {
                    // A new dictionary is created on every call, so parameters from one request
                    // never carry into the next. When no argument is supplied the client still
                    // receives an empty dictionary, not null.
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    // For a bool? with a value, ToString gives "True" or "False", and ToLower
                    // turns that into "true" or "false". A null argument adds nothing, so the
                    // request carries no listentries key at all. Example: GetOdagRequest(true)
                    // produces one entry, listentries → "true".
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    // The type argument chooses the model the response is read into. Nothing here
                    // catches exceptions, so a failure in the request or in deserialization
                    // reaches the caller unchanged.
                    return _repositoryMain.RESTClient.Get<OdagRequest>("/about/api/default/odagrequest", queryParameters);
                }

                /// <summary>
                /// Example: GetPrintingService(false) adds exactly one entry, "listentries" →
                /// "false". GetPrintingService() passes an empty dictionary, and only the bare path
                /// is requested.
                /// </summary>
                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/printingservice?listentries={listEntries}")]
                public PrintingService GetPrintingService(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<PrintingService>("/about/api/default/printingservice", queryParameters);
                }

                /// <summary>
                /// Every method in this class follows the same four steps and differs only in the
                /// segment after /about/api/default/ and in the model type. A change to the pattern
                /// has to be repeated in each method.
                /// </summary>
                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/proxyservice?listentries={listEntries}")]
                public ProxyService GetProxyService(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<ProxyService>("/about/api/default/proxyservice", queryParameters);
                }

                /// <summary>
                /// The attribute template, the path passed to Get and the type argument all name
                /// the same resource. If one is edited alone, the attribute describes a different
                /// request from the one actually sent.
                /// </summary>
                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/proxyservicecertificate?listentries={listEntries}")]
                public ProxyServiceCertificate GetProxyServiceCertificate(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<ProxyServiceCertificate>("/about/api/default/proxyservicecertificate", queryParameters);
                }

                /// <summary>
                /// GetReloadTask and GetReloadTaskOperational use separate paths and return
                /// separate model types. Neither call depends on the other having been made first.
                /// </summary>
                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/reloadtask?listentries={listEntries}")]
                public ReloadTask GetReloadTask(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<ReloadTask>("/about/api/default/reloadtask", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/reloadtaskoperational?listentries={listEntries}")]
                public ReloadTaskOperational GetReloadTaskOperational(bool? listEntries = null)
                {
                    // The dictionary holds at most this one key, so Add cannot hit a duplicate key
                    // and throw.
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<ReloadTaskOperational>("/about/api/default/reloadtaskoperational", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/removedsystemrule?listentries={listEntries}")]
                public RemovedSystemRule GetRemovedSystemRule(bool? listEntries = null)
                {
                    // The dictionary's only key is "listentries" in lowercase, matching the
                    // template in the attribute rather than the C# parameter name listEntries.
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<RemovedSystemRule>("/about/api/default/removedsystemrule", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/repositoryservice?listentries={listEntries}")]
                public RepositoryService GetRepositoryService(bool? listEntries = null)
                {
                    // Example: GetRepositoryService(null) and GetRepositoryService() behave the
                    // same, because both leave HasValue false and send no query parameters.
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<RepositoryService>("/about/api/default/repositoryservice", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/schedulerservice?listentries={listEntries}")]
                public SchedulerService GetSchedulerService(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<SchedulerService>("/about/api/default/schedulerservice", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/schemaevent?listentries={listEntries}")]
                public SchemaEvent GetSchemaEvent(bool? listEntries = null)
                {
                    // Same construction as the methods above. The only differences are the
                    // schemaevent path and the SchemaEvent type argument.
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<SchemaEvent>("/about/api/default/schemaevent", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/schemaeventoperational?listentries={listEntries}")]
                public SchemaEventOperational GetSchemaEventOperational(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    // The Operational variant has a path of its own. Its result is read into
                    // SchemaEventOperational, not SchemaEvent, so the two results are not
                    // interchangeable.
                    return _repositoryMain.RESTClient.Get<SchemaEventOperational>("/about/api/default/schemaeventoperational", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/selection?listentries={listEntries}")]
                public Selection GetSelection(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<Selection>("/about/api/default/selection", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/servernodeconfiguration?listentries={listEntries}")]
                public ServerNodeConfiguration GetServerNodeConfiguration(bool? listEntries = null)
                {
                    // Example: GetServerNodeConfiguration(true) sends listentries=true to
                    // /about/api/default/servernodeconfiguration and reads the reply as
                    // ServerNodeConfiguration.
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<ServerNodeConfiguration>("/about/api/default/servernodeconfiguration", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/servicecluster?listentries={listEntries}")]
                public ServiceCluster GetServiceCluster(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<ServiceCluster>("/about/api/default/servicecluster", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/servicestatus?listentries={listEntries}")]
                public ServiceStatus GetServiceStatus(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    // The model type here is ServiceStatus, and the path segment is servicestatus
                    // in lowercase. The path literal has to keep that lowercase form to match the
                    // template.
                    return _repositoryMain.RESTClient.Get<ServiceStatus>("/about/api/default/servicestatus", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/sharedcontent?listentries={listEntries}")]
                public SharedContent GetSharedContent(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<SharedContent>("/about/api/default/sharedcontent", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/staticcontentreference?listentries={listEntries}")]
                public StaticContentReference GetStaticContentReference(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    // The path segment staticcontentreference is written fully in lowercase, while
                    // the method and type names use PascalCase. The same holds for every path in
                    // this class.
                    return _repositoryMain.RESTClient.Get<StaticContentReference>("/about/api/default/staticcontentreference", queryParameters);
                }

                /// <summary>
                /// This Stream is the SDK model type from Garvovex.Backend.SDK.Model, not
                /// System.IO.Stream. Adding a using for System.IO to this file would make the name
                /// ambiguous.
                /// </summary>
                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/stream?listentries={listEntries}")]
                public Stream GetStream(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    // The type argument is the same Stream that the summary above describes, so
                    // the response is read into that model type.
                    return _repositoryMain.RESTClient.Get<Stream>("/about/api/default/stream", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/syncsession?listentries={listEntries}")]
                public SyncSession GetSyncSession(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<SyncSession>("/about/api/default/syncsession", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/systeminfo?listentries={listEntries}")]
                public SystemInfo GetSystemInfo(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    // Example: GetSystemInfo(false) produces the dictionary {"listentries":
                    // "false"} before the request is made.
                    return _repositoryMain.RESTClient.Get<SystemInfo>("/about/api/default/systeminfo", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/systemrule?listentries={listEntries}")]
                public SystemRule GetSystemRule(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    // SystemRule has its own path, separate from the removedsystemrule path used
                    // by GetRemovedSystemRule. Each method reads its reply into its own model
                    // type.
                    return _repositoryMain.RESTClient.Get<SystemRule>("/about/api/default/systemrule", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/tabledefinition?listentries={listEntries}")]
                public TableDefinition GetTableDefinition(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<TableDefinition>("/about/api/default/tabledefinition", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/tag?listentries={listEntries}")]
                public Tag GetTag(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    // The shortest path in this class, /about/api/default/tag, is built the same
                    // way as the others.
                    return _repositoryMain.RESTClient.Get<Tag>("/about/api/default/tag", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/tempcontent?listentries={listEntries}")]
                public TempContent GetTempContent(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<TempContent>("/about/api/default/tempcontent", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/termsacceptance?listentries={listEntries}")]
                public TermsAcceptance GetTermsAcceptance(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<TermsAcceptance>("/about/api/default/termsacceptance", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/user?listentries={listEntries}")]
                public User GetUser(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    // Example: GetUser() sends /about/api/default/user with no query parameters
                    // and returns the deserialized User.
                    return _repositoryMain.RESTClient.Get<User>("/about/api/default/user", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/userdirectory?listentries={listEntries}")]
                public UserDirectory GetUserDirectory(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<UserDirectory>("/about/api/default/userdirectory", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/usersynctask?listentries={listEntries}")]
                public UserSyncTask GetUserSyncTask(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    // UserSyncTask and UserSyncTaskOperational, in the next method, differ only by
                    // path and result type. They can be called in either order.
                    return _repositoryMain.RESTClient.Get<UserSyncTask>("/about/api/default/usersynctask", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/usersynctaskoperational?listentries={listEntries}")]
                public UserSyncTaskOperational GetUserSyncTaskOperational(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<UserSyncTaskOperational>("/about/api/default/usersynctaskoperational", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/virtualproxyconfig?listentries={listEntries}")]
                public VirtualProxyConfig GetVirtualProxyConfig(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    // The result is read into VirtualProxyConfig, the type named in the type
                    // argument.
                    return _repositoryMain.RESTClient.Get<VirtualProxyConfig>("/about/api/default/virtualproxyconfig", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/webextensionlibrary?listentries={listEntries}")]
                public WebExtensionLibrary GetWebExtensionLibrary(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<WebExtensionLibrary>("/about/api/default/webextensionlibrary", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/webextensiontype?listentries={listEntries}")]
                public WebExtensionType GetWebExtensionType(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    // The paths webextensionlibrary and webextensiontype, in this method and the
                    // one before it, are separate resources with separate model types.
                    return _repositoryMain.RESTClient.Get<WebExtensionType>("/about/api/default/webextensiontype", queryParameters);
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/about/api/default/widget?listentries={listEntries}")]
                public Widget GetWidget(bool? listEntries = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (listEntries.HasValue) queryParameters.Add("listentries", listEntries.ToString().ToLower());

                    // The last method in this class. Like the others, it returns the client's
                    // result directly, with no null check or post-processing.
                    return _repositoryMain.RESTClient.Get<Widget>("/about/api/default/widget", queryParameters);
                }
            }


            /// <summary>
            /// Holds only the Main it was constructed with and issues a single GET that takes no
            /// parameters.
            /// </summary>
            public class AccessTypeInfoInterface
            {
                /// <summary>
                /// The field is readonly, so it is set once in the constructor. Each request reads
                /// RESTClient through it at call time.
                /// </summary>
                private readonly Main _repositoryMain;

                /// <summary>
                /// The argument is not checked. A null Main shows up as a NullReferenceException on
                /// the first request, not here.
                /// </summary>
                public AccessTypeInfoInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                [Attributes.HTTPSignature("GET", "/qrs", "/license/accesstypeinfo")]
                public AccessTypesInfo GetInfo()
                {
                    // Uses the Get overload that takes only a path, so no query dictionary is
                    // built. The reply is read into AccessTypesInfo.
                    return _repositoryMain.RESTClient.Get<AccessTypesInfo>("/license/accesstypeinfo");
                }
            }


            /// <summary>
            /// Three POST methods, each sending one license access-type item to a selection's user
            /// path and receiving a list back.
            /// </summary>
            public class AddAccessTypeInterface
            {
                private readonly Main _repositoryMain;

                public AddAccessTypeInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                #region QMC Support

                /// <summary>
                /// The {id} in the template becomes the Guid argument, placed in the path between
                /// "/selection/" and "/user".
                /// </summary>
                [Attributes.HTTPSignature("POST", "/qrs", "/selection/{id}/user/license/useraccesstype")]
                public List<LicenseUserAccessType> AddUserAccessFromSelection(LicenseUserAccessType item, Guid id)
                {
                    // Post's first type argument is the type of the body sent, here the single
                    // item. The second is the response type, a list. Concatenating the Guid uses
                    // its default ToString form, lowercase hex with hyphens such as
                    // "0f8fad5b-d9cb-469f-a165-70867728950e".
                    return _repositoryMain.RESTClient.Post<LicenseUserAccessType, List<LicenseUserAccessType>>("/selection/" + id + "/user/license/useraccesstype", item);
                }

                [Attributes.HTTPSignature("POST", "/qrs", "/selection/{id}/user/license/analyzeraccesstype")]
                public List<LicenseAnalyzerAccessType> AddAnalyzerAccessFromSelection(LicenseAnalyzerAccessType item, Guid id)
                {
                    // Same shape as the user variant, but with the analyzeraccesstype path and
                    // LicenseAnalyzerAccessType for both the body and the list element.
                    return _repositoryMain.RESTClient.Post<LicenseAnalyzerAccessType, List<LicenseAnalyzerAccessType>>("/selection/" + id + "/user/license/analyzeraccesstype", item);
                }

                [Attributes.HTTPSignature("POST", "/qrs", "/selection/{id}/user/license/professionalaccesstype")]
                public List<LicenseProfessionalAccessType> AddProfessionalAccessFromSelection(LicenseProfessionalAccessType item, Guid id)
                {
                    // Professional variant. The body type and the element type of the returned
                    // list are both LicenseProfessionalAccessType.
                    return _repositoryMain.RESTClient.Post<LicenseProfessionalAccessType, List<LicenseProfessionalAccessType>>("/selection/" + id + "/user/license/professionalaccesstype", item);
                }

                #endregion
            }


            public partial class AnalyticConnectionInterface
            {
                /// <summary>
                /// Set only by the constructor. All five request methods below use its RESTClient.
                /// </summary>
                private readonly Main _repositoryMain;

                /// <summary>
                /// The argument is not checked. Whatever is passed is used by every later call.
                /// </summary>
                public AnalyticConnectionInterface(Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// StandardMethodAttribute tags the method with an enum value. The template shows
                /// that appendPrivileges travels under the key "privileges", not under its own
                /// name.
                /// </summary>
                [Attributes.StandardMethodAttribute(Attributes.StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [Attributes.HTTPSignature("GET", "/qrs", "/selection/{id}/analyticconnection?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AnalyticConnectionCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    // Keys are added in the order privileges, filter, orderby, and each is added
                    // at most once. A filter of "" is not null, so it is still sent, with an empty
                    // value.
                    if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);

                    // This path returns the condensed list. GetAllBySelection below adds "/full"
                    // and reads full AnalyticConnection objects.
                    return _repositoryMain.RESTClient.Get<List<AnalyticConnectionCondensed>>("/selection/" + id + "/analyticconnection", queryParameters);
                }

                [Attributes.StandardMethodAttribute(Attributes.StandardMethod.Extended_GetAllBySelection)]
                [Attributes.HTTPSignature("GET", "/qrs", "/selection/{id}/analyticconnection/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public List<AnalyticConnection> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // Example: GetAllBySelection(id, true, null, "name") produces privileges →
                    // "true" and orderby → "name", and leaves filter out.
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);
                    if (orderBy != null) queryParameters.Add("orderby", orderBy);

                    // The extra "/full" segment and the AnalyticConnection element type are the
                    // only differences from the condensed method above.
                    return _repositoryMain.RESTClient.Get<List<AnalyticConnection>>("/selection/" + id + "/analyticconnection/full", queryParameters);
                }

                [Attributes.StandardMethodAttribute(Attributes.StandardMethod.Extended_GetCountBySelection)]
                [Attributes.HTTPSignature("GET", "/qrs", "/selection/{id}/analyticconnection/count?filter={filter}")]
                public int GetCountBySelection(Guid id, string filter = null)
                {
                    // The count endpoint takes only filter. A null filter leaves the dictionary
                    // empty.
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);

                    // The response is deserialized as a plain int. With no filter, the path is
                    // just /selection/{guid}/analyticconnection/count.
                    return _repositoryMain.RESTClient.Get<int>("/selection/" + id + "/analyticconnection/count", queryParameters);
                }

                [Attributes.StandardMethodAttribute(Attributes.StandardMethod.Extended_GetSyntheticBySelection)]
                [Attributes.HTTPSignature("GET", "/qrs", "/selection/{id}/analyticconnection/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    // Privileges and filter are supported here, but orderby is not, which matches
                    // the attribute template.
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) queryParameters.Add("filter", filter);

                    // The result is a single SyntheticRootEntity, not a list, read from the
                    // "/synthetic" path under the selection.
                    return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/analyticconnection/synthetic", queryParameters);
                }

                #region QMC Support

                /// <summary>
                /// The template uses camelCase keys sortColumn and orderAscending alongside the
                /// lowercase filter, skip and take. The dictionary keys below follow it exactly.
                /// </summary>
                [Attributes.StandardMethodAttribute(Attributes.StandardMethod.Extended_CreateTable)]
                [Attributes.HTTPSignature("POST", "/qrs", "/analyticconnection/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> queryParameters = new Dictionary<string, string>();
                    if (filter != null) queryParameters.Add("filter", filter);
                    // An int? with a value turns into its digits. Example: skip 20 and take 10
                    // become "20" and "10". Null leaves the key out.
                    if (skip.HasValue) queryParameters.Add("skip", skip.ToString());
                    if (take.HasValue) queryParameters.Add("take", take.ToString());
                    if (sortColumn != null) queryParameters.Add("sortColumn", sortColumn);
                    // Lowercased like the other bool? values, so orderAscending true is sent as
                    // "true".
                    if (orderAscending.HasValue) queryParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                    // The POST finishes first. Its Table reply is then passed to
                    // InterfaceSupport.PatchTable together with the same TableDefinition that was
                    // posted, and PatchTable's return value is what the caller receives.
                    return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/analyticconnection/table", tableDefinition, queryParameters), tableDefinition);
                }

                #endregion
            }
        }
    }
}
