/*
 * Wraps file-reference, health, license, license-access-usage and license-analyzer-access-group
 * routes as typed C# methods that return deserialized results. Most methods copy their optional
 * arguments into a fresh query-parameter dictionary, leaving out any that are null. They build the
 * route path by joining fixed segments with a Guid, then pass path and dictionary to the
 * RESTClient of the shared Repository.Main instance. Each interface class takes that Main in its
 * constructor and keeps it in a readonly field, so all calls through one Main share its client.
 * Table methods post a TableDefinition, then pass the returned Table and the same definition
 * through InterfaceSupport.PatchTable. Attributes on each method record the HTTP verb, the "/qrs"
 * prefix and the route template with its query placeholders.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main : IRESTInterface
        {

            
            public partial class FileReferenceInterface
            {
                /// <summary>
                /// Fetches full FileReference records that belong to a saved selection. The
                /// selection id goes into the path, not the query. appendPrivileges, filter and
                /// orderBy become query entries only when given, so GetAllBySelection(id) alone
                /// sends an empty parameter dictionary.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/filereference/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<Garvovex.Backend.SDK.Model.FileReference> GetAllBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    // A new dictionary is made on every call, so parameters from one request never
                    // carry over to another. Each key is added at most once, so Dictionary.Add
                    // cannot throw for a duplicate key here.
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    // bool.ToString gives "True" or "False", and ToLower sends "true" or "false".
                    // The key is "privileges", as in the route template, not the argument name
                    // appendPrivileges. Example: appendPrivileges true and filter null gives
                    // {"privileges":"true"}.
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) urlParameters.Add("filter", filter);
                    // The key is the all-lowercase "orderby", matching the template, while the C#
                    // argument is orderBy.
                    if (orderBy != null) urlParameters.Add("orderby", orderBy);

                      // Joining a Guid to a string uses Guid.ToString() in its default form, 32
                      // hex digits in hyphenated groups. The path leaves out "/qrs", which appears
                      // only as a separate argument of the HTTPSignature attribute. The trailing
                      // null and true are passed unchanged to RESTClient.Get.
                      return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Garvovex.Backend.SDK.Model.FileReference>>("/selection/" + id + "/filereference/full", urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Counts the file references in a selection. Only filter is forwarded; the count
                /// route takes no ordering or privileges option.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/filereference/count?filter={filter}")]
                public System.Int32 GetCountBySelection(System.Guid id, string filter = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null) urlParameters.Add("filter", filter);

                      // The response is deserialized directly into an Int32 rather than into a
                      // model type.
                      return _repositoryMain.RESTClient.Get<System.Int32>("/selection/" + id + "/filereference/count", urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Returns a single SyntheticRootEntity for the selection rather than a list. Query
                /// handling matches GetAllBySelection without orderBy.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/filereference/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public Garvovex.Backend.SDK.Model.SyntheticRootEntity GetSyntheticBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) urlParameters.Add("filter", filter);

                      return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.SyntheticRootEntity>("/selection/" + id + "/filereference/synthetic", urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Asks the server to build a table of file references described by
                /// tableDefinition, which is the POST body. filter, skip, take, sortColumn and
                /// orderAscending travel in the query as paging and sorting options, each only when
                /// set.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/filereference/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Garvovex.Backend.SDK.Model.Table CreateTable(Garvovex.Backend.SDK.Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null) urlParameters.Add("filter", filter);
                    // For an int? with a value, ToString gives its decimal text, so skip 40
                    // becomes "40". A null skip leaves the key out instead of sending an empty
                    // value. Example: skip 40 and take 20 yield {"skip":"40","take":"20"}.
                    if (skip.HasValue) urlParameters.Add("skip", skip.ToString());
                    if (take.HasValue) urlParameters.Add("take", take.ToString());
                    // Unlike "orderby" in the list methods, this key keeps its camel-case spelling
                    // "sortColumn", as does "orderAscending" below.
                    if (sortColumn != null) urlParameters.Add("sortColumn", sortColumn);
                    // Sent as lowercase "true" or "false", in the same way as privileges.
                    if (orderAscending.HasValue) urlParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                      // The Post runs first and returns the server's Table. That Table and the
                      // same tableDefinition object then go to InterfaceSupport.PatchTable, and
                      // the caller receives PatchTable's result, not the raw response.
                      return Garvovex.Backend.SDK.Interface.InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.TableDefinition, Garvovex.Backend.SDK.Model.Table>("/filereference/table", tableDefinition, urlParameters, null,true), tableDefinition);
                              }
                            
                /// <summary>
                /// Same as CreateTable but limited to the selection whose id is placed in the path
                /// before "/filereference/table". Query building is identical.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/filereference/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Garvovex.Backend.SDK.Model.Table CreateTableBySelection(System.Guid id, Garvovex.Backend.SDK.Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null) urlParameters.Add("filter", filter);
                    if (skip.HasValue) urlParameters.Add("skip", skip.ToString());
                    if (take.HasValue) urlParameters.Add("take", take.ToString());
                    if (sortColumn != null) urlParameters.Add("sortColumn", sortColumn);
                    if (orderAscending.HasValue) urlParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                      // Same Post-then-PatchTable order as CreateTable; only the path differs.
                      return Garvovex.Backend.SDK.Interface.InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.TableDefinition, Garvovex.Backend.SDK.Model.Table>("/selection/" + id + "/filereference/table", tableDefinition, urlParameters, null,true), tableDefinition);
                              }
                            
                /// <summary>
                /// Creates a selection over file references, optionally narrowed by filter. With
                /// filter null the request carries no query parameters at all.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateSelectionByType)]
                [HTTPSignature("POST", "/qrs", "/selection/filereference?filter={filter}")]
                public Garvovex.Backend.SDK.Model.Selection CreateSelectionByType(string filter = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null) urlParameters.Add("filter", filter);

                      // The body type argument is object and the body passed is null, so the
                      // request carries only path and query. The response is read as a Selection.
                      return _repositoryMain.RESTClient.Post<object, Garvovex.Backend.SDK.Model.Selection>("/selection/filereference", null, urlParameters, null,true);
                              }
                            
                /// <summary>
                /// Fetches one file reference by id. The only optional input is appendPrivileges.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Get)]
                [HTTPSignature("GET", "/qrs", "/filereference/{id}?privileges={appendPrivileges}")]
                public Garvovex.Backend.SDK.Model.FileReference Get(System.Guid id, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                      // Example: an id with appendPrivileges true gives the path "/filereference/"
                      // followed by the Guid text, and the query {"privileges":"true"}.
                      return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.FileReference>("/filereference/" + id, urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Condensed list of all file references. It calls "/filereference" without "/full"
                /// and deserializes to FileReferenceCondensed, unlike GetAll.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAllCondensed)]
                [HTTPSignature("GET", "/qrs", "/filereference?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<Garvovex.Backend.SDK.Model.FileReferenceCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) urlParameters.Add("filter", filter);
                    if (orderBy != null) urlParameters.Add("orderby", orderBy);

                      return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Garvovex.Backend.SDK.Model.FileReferenceCondensed>>("/filereference", urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Full counterpart of GetAllAsCondensed. Parameter handling is identical, but the
                /// path ends in "/full" and the items are full FileReference objects.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetAll)]
                [HTTPSignature("GET", "/qrs", "/filereference/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<Garvovex.Backend.SDK.Model.FileReference> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) urlParameters.Add("filter", filter);
                    if (orderBy != null) urlParameters.Add("orderby", orderBy);

                      return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Garvovex.Backend.SDK.Model.FileReference>>("/filereference/full", urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Counts all file references, optionally limited by filter. The result is read as
                /// an Int32.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_GetCount)]
                [HTTPSignature("GET", "/qrs", "/filereference/count?filter={filter}")]
                public System.Int32 GetCount(string filter = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null) urlParameters.Add("filter", filter);

                      return _repositoryMain.RESTClient.Get<System.Int32>("/filereference/count", urlParameters, null, true);
                              }
                    }
                
            /// <summary>
            /// Exposes a single health query. It holds the shared Main only to reach its
            /// RESTClient.
            /// </summary>
            public class HealthCheckInterface
            {
                /// <summary>
                /// Assigned once in the constructor. Because it is readonly, the instance always
                /// sends its requests through the Main it was built with.
                /// </summary>
                private readonly  Garvovex.Backend.SDK.Interface.Repository.Main _repositoryMain;

                public HealthCheckInterface(Garvovex.Backend.SDK.Interface.Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }
                    
                /// <summary>
                /// Takes no arguments and builds no query dictionary.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/health")]
                public System.String GetHealth()
                {
                      // Passes null where the other methods pass a parameter dictionary. The
                      // response body is read as a plain string.
                      return _repositoryMain.RESTClient.Get<System.String>("/health/", null, null, true);
                              }
                    }
                
            /// <summary>
            /// Reads, adds, updates and deletes licenses. Add and Update differ from every other
            /// method in this file because they take a required control string.
            /// </summary>
            public class LicenseInterface
            {
                private readonly  Garvovex.Backend.SDK.Interface.Repository.Main _repositoryMain;

                public LicenseInterface(Garvovex.Backend.SDK.Interface.Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }
                    
                /// <summary>
                /// Reads the license at "/license/" with no id in the path, unlike FileReference
                /// Get. appendPrivileges is the only optional query value.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/license/?privileges={appendPrivileges}")]
                public Garvovex.Backend.SDK.Model.License Get(bool? appendPrivileges = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                      return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.License>("/license/", urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Posts item as the body and reads back a License. It uses the Post overload with
                /// one type argument, whereas the table and selection methods name the body and
                /// result types separately.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/license/?control={control}&privileges={appendPrivileges}")]
                public Garvovex.Backend.SDK.Model.License Add(Garvovex.Backend.SDK.Model.License item, string control, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    // control is added without a null check, so the key is present in every Add
                    // request. A null control becomes a null dictionary value rather than a
                    // missing key.
                    urlParameters.Add("control", control);
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                      return _repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.License>("/license/", item, urlParameters, null,true);
                              }
                            
                /// <summary>
                /// Sends item as the PUT body for the license with the given id. Note the argument
                /// order: item comes before id, the reverse of the other id-taking methods here.
                /// </summary>
                [HTTPSignature("PUT", "/qrs", "/license/{id}?control={control}&privileges={appendPrivileges}")]
                public Garvovex.Backend.SDK.Model.License Update(Garvovex.Backend.SDK.Model.License item, System.Guid id, string control, bool? appendPrivileges = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    urlParameters.Add("control", control);
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());

                      // Query building matches Add. The path is "/license/" followed by the Guid
                      // text.
                      return _repositoryMain.RESTClient.Put<Garvovex.Backend.SDK.Model.License>("/license/" + id, item, urlParameters, null,true);
                              }
                            
                /// <summary>
                /// Deletes the licenses in the selection given by id, optionally narrowed by
                /// filter, and returns nothing. RESTClient.Delete receives three arguments, without
                /// the trailing true that Get, Post and Put receive.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_DeleteBySelection)]
                [HTTPSignature("DELETE", "/qrs", "/selection/{id}/license?filter={filter}")]
                public void DeleteBySelection(System.Guid id, string filter = null)
                {
                  IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                  if (filter != null) urlParameters.Add("filter", filter);

                       // The filter entry is the only query value; with filter null an empty
                       // dictionary is passed, not null.
                       _repositoryMain.RESTClient.Delete("/selection/" + id + "/license", urlParameters, null);
                        }
                      
                /// <summary>
                /// Deletes one license by id and returns nothing.
                /// </summary>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/license/{id}")]
                public void Delete(System.Guid id)
                {
                       // No query values are needed, so null is passed for both the dictionary and
                       // the argument after it.
                       _repositoryMain.RESTClient.Delete("/license/" + id, null, null);
                        }
                    }
                
            /// <summary>
            /// Lists license access usage records and builds tables of them. The list methods are
            /// typed by the interfaces ILicenseAccessUsageCondensed and ILicenseAccessUsage rather
            /// than by concrete classes.
            /// </summary>
            public class LicenseAccessUsageInterface
            {
                private readonly  Garvovex.Backend.SDK.Interface.Repository.Main _repositoryMain;

                public LicenseAccessUsageInterface(Garvovex.Backend.SDK.Interface.Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }
                    
                /// <summary>
                /// Condensed list from "/licenseaccessusage". Each optional argument is left out of
                /// the query when it is null.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_GetAllAsCondensed)]
                [HTTPSignature("GET", "/qrs", "/licenseaccessusage?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<Garvovex.Backend.SDK.Model.ILicenseAccessUsageCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) urlParameters.Add("filter", filter);
                    if (orderBy != null) urlParameters.Add("orderby", orderBy);

                      return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Garvovex.Backend.SDK.Model.ILicenseAccessUsageCondensed>>("/licenseaccessusage", urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Full list from "/licenseaccessusage/full", with the same query handling as the
                /// condensed call.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_GetAll)]
                [HTTPSignature("GET", "/qrs", "/licenseaccessusage/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<Garvovex.Backend.SDK.Model.ILicenseAccessUsage> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) urlParameters.Add("filter", filter);
                    if (orderBy != null) urlParameters.Add("orderby", orderBy);

                      return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Garvovex.Backend.SDK.Model.ILicenseAccessUsage>>("/licenseaccessusage/full", urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Condensed list limited to a selection. The id sits between "/selection/" and
                /// "/licenseaccessusage" in the path.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/licenseaccessusage?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<Garvovex.Backend.SDK.Model.ILicenseAccessUsageCondensed> GetAllAsCondensedBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) urlParameters.Add("filter", filter);
                    if (orderBy != null) urlParameters.Add("orderby", orderBy);

                      return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Garvovex.Backend.SDK.Model.ILicenseAccessUsageCondensed>>("/selection/" + id +  "/licenseaccessusage", urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Full list for a selection. The path adds "/full" to the condensed selection
                /// path.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/licenseaccessusage/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<Garvovex.Backend.SDK.Model.ILicenseAccessUsage> GetAllBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) urlParameters.Add("filter", filter);
                    if (orderBy != null) urlParameters.Add("orderby", orderBy);

                      return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Garvovex.Backend.SDK.Model.ILicenseAccessUsage>>("/selection/" + id + "/licenseaccessusage/full", urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Same table request as the other CreateTable methods, sent to
                /// "/licenseaccessusage/table".
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/licenseaccessusage/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Garvovex.Backend.SDK.Model.Table CreateTable(Garvovex.Backend.SDK.Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null) urlParameters.Add("filter", filter);
                    if (skip.HasValue) urlParameters.Add("skip", skip.ToString());
                    if (take.HasValue) urlParameters.Add("take", take.ToString());
                    if (sortColumn != null) urlParameters.Add("sortColumn", sortColumn);
                    if (orderAscending.HasValue) urlParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                      return Garvovex.Backend.SDK.Interface.InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.TableDefinition, Garvovex.Backend.SDK.Model.Table>("/licenseaccessusage/table", tableDefinition, urlParameters, null,true), tableDefinition);
                              }
                            
                /// <summary>
                /// Here the selection argument and template placeholder are named selectionid,
                /// while the other selection methods in this file use id. Query building is the
                /// same as in CreateTable.
                /// </summary>
                [StandardMethod(StandardMethod.BaseObject_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{selectionid}/licenseaccessusage/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Garvovex.Backend.SDK.Model.Table CreateTableBySelection(System.Guid selectionid, Garvovex.Backend.SDK.Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null) urlParameters.Add("filter", filter);
                    if (skip.HasValue) urlParameters.Add("skip", skip.ToString());
                    if (take.HasValue) urlParameters.Add("take", take.ToString());
                    if (sortColumn != null) urlParameters.Add("sortColumn", sortColumn);
                    if (orderAscending.HasValue) urlParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                      // The Post runs first, and its Table is then passed to PatchTable together
                      // with the same definition.
                      return Garvovex.Backend.SDK.Interface.InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.TableDefinition, Garvovex.Backend.SDK.Model.Table>("/selection/" + selectionid + "/licenseaccessusage/table", tableDefinition, urlParameters, null,true), tableDefinition);
                              }
                    }
                
            public partial class LicenseAnalyzerAccessGroupInterface
            {
                /// <summary>
                /// Holds the shared Main like the other interfaces and is assigned once by the
                /// constructor.
                /// </summary>
                private readonly  Garvovex.Backend.SDK.Interface.Repository.Main _repositoryMain;

                public LicenseAnalyzerAccessGroupInterface(Garvovex.Backend.SDK.Interface.Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }
                    
                /// <summary>
                /// Condensed license analyzer access groups within a selection. These routes sit
                /// under "/license/analyzeraccessgroup", so the full path is "/selection/" + id +
                /// "/license/analyzeraccessgroup".
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllAsCondensedBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/license/analyzeraccessgroup?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<Garvovex.Backend.SDK.Model.LicenseAnalyzerAccessGroupCondensed> GetAllAsCondensedBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) urlParameters.Add("filter", filter);
                    if (orderBy != null) urlParameters.Add("orderby", orderBy);

                      return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Garvovex.Backend.SDK.Model.LicenseAnalyzerAccessGroupCondensed>>("/selection/" + id + "/license/analyzeraccessgroup", urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Full variant: the same query building, with "/full" appended and
                /// LicenseAnalyzerAccessGroup items returned.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetAllBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/license/analyzeraccessgroup/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
                public System.Collections.Generic.List<Garvovex.Backend.SDK.Model.LicenseAnalyzerAccessGroup> GetAllBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) urlParameters.Add("filter", filter);
                    if (orderBy != null) urlParameters.Add("orderby", orderBy);

                      return _repositoryMain.RESTClient.Get<System.Collections.Generic.List<Garvovex.Backend.SDK.Model.LicenseAnalyzerAccessGroup>>("/selection/" + id + "/license/analyzeraccessgroup/full", urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Counts the access groups in a selection. filter is the only query option, and
                /// the result is an Int32.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetCountBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/license/analyzeraccessgroup/count?filter={filter}")]
                public System.Int32 GetCountBySelection(System.Guid id, string filter = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null) urlParameters.Add("filter", filter);

                      return _repositoryMain.RESTClient.Get<System.Int32>("/selection/" + id + "/license/analyzeraccessgroup/count", urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Returns one SyntheticRootEntity for the selection. It accepts privileges and
                /// filter but no ordering.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_GetSyntheticBySelection)]
                [HTTPSignature("GET", "/qrs", "/selection/{id}/license/analyzeraccessgroup/synthetic?filter={filter}&privileges={appendPrivileges}")]
                public Garvovex.Backend.SDK.Model.SyntheticRootEntity GetSyntheticBySelection(System.Guid id, bool? appendPrivileges = null, string filter = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (appendPrivileges.HasValue) urlParameters.Add("privileges", appendPrivileges.ToString().ToLower());
                    if (filter != null) urlParameters.Add("filter", filter);

                      return _repositoryMain.RESTClient.Get<Garvovex.Backend.SDK.Model.SyntheticRootEntity>("/selection/" + id + "/license/analyzeraccessgroup/synthetic", urlParameters, null, true);
                              }
                            
                /// <summary>
                /// Builds a table over all analyzer access groups, not limited to a selection. The
                /// body and query are handled as in the other CreateTable methods.
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTable)]
                [HTTPSignature("POST", "/qrs", "/license/analyzeraccessgroup/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Garvovex.Backend.SDK.Model.Table CreateTable(Garvovex.Backend.SDK.Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null) urlParameters.Add("filter", filter);
                    if (skip.HasValue) urlParameters.Add("skip", skip.ToString());
                    if (take.HasValue) urlParameters.Add("take", take.ToString());
                    if (sortColumn != null) urlParameters.Add("sortColumn", sortColumn);
                    if (orderAscending.HasValue) urlParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                      return Garvovex.Backend.SDK.Interface.InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.TableDefinition, Garvovex.Backend.SDK.Model.Table>("/license/analyzeraccessgroup/table", tableDefinition, urlParameters, null,true), tableDefinition);
                              }
                            
                /// <summary>
                /// Builds a table limited to a selection. The Guid goes between "/selection/" and
                /// "/license/analyzeraccessgroup/table".
                /// </summary>
                [StandardMethod(StandardMethod.Extended_CreateTableBySelection)]
                [HTTPSignature("POST", "/qrs", "/selection/{id}/license/analyzeraccessgroup/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
                public Garvovex.Backend.SDK.Model.Table CreateTableBySelection(System.Guid id, Garvovex.Backend.SDK.Model.TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
                {
                    IDictionary<string, string> urlParameters = new Dictionary<string, string>();
                    if (filter != null) urlParameters.Add("filter", filter);
                    if (skip.HasValue) urlParameters.Add("skip", skip.ToString());
                    if (take.HasValue) urlParameters.Add("take", take.ToString());
                    if (sortColumn != null) urlParameters.Add("sortColumn", sortColumn);
                    if (orderAscending.HasValue) urlParameters.Add("orderAscending", orderAscending.ToString().ToLower());

                      // PatchTable is applied after the Post returns, as in every table method in
                      // this file.
                      return Garvovex.Backend.SDK.Interface.InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<Garvovex.Backend.SDK.Model.TableDefinition, Garvovex.Backend.SDK.Model.Table>("/selection/" + id + "/license/analyzeraccessgroup/table", tableDefinition, urlParameters, null,true), tableDefinition);
                              }
                    }
                }
        }
    }
