/*
 * Wraps license-related REST endpoints as typed C# methods grouped in classes nested inside
 * Repository.Main. A method builds a string dictionary of query parameters from its optional
 * arguments, adding a key only when that argument is non-null. It then passes the resource path,
 * any request body and that dictionary to the RESTClient reached through a Repository.Main
 * reference, and returns the deserialized reply. So calls from all these classes share one client
 * and one Deletes list. Add on access groups is the only method here that writes to that list,
 * registering a delete of the created record for later cleanup.
 */
using System;
using Garvovex.Backend.SDK.Communication;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Interface.Attributes;
using System.Collections.Generic;

namespace Garvovex.Backend.SDK.Interface
{
	 public abstract partial class Repository
	 {
		 public partial class Main : IRESTInterface
		 {
				 public partial class LicenseProfessionalAccessUsageInterface
				 {
						 /// <summary>
						 /// StandardMethodAttribute tags the method with its StandardMethod kind,
						 /// and HTTPSignature records the verb, the "/qrs" prefix and the query
						 /// template; the call below uses the path without that prefix. Returns the
						 /// condensed form of every professional access usage record that passes
						 /// the filter.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.CRUD_GetAllCondensed)]
						 [HTTPSignature("GET", "/qrs", "/license/professionalaccessusage?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
						 public List<LicenseProfessionalAccessUsageCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
						 {							
								 // A fresh dictionary per call keeps parameters from leaking
								 // between requests, and each key is added at most once, so Add
								 // cannot throw on a duplicate key here.
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 // A nullable bool prints as "True" or "False", so it is
								 // lowercased to match the template. For example, appendPrivileges
								 // = true sends privileges=true, and null leaves the key out
								 // entirely.
								 if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
								 if (filter != null) queryParams.Add("filter", filter);
								 if (orderBy != null) queryParams.Add("orderby", orderBy);
								 
		  						 // With no arguments the dictionary is empty and the request
		  						 // carries no query parameters.
		  						 return _repositoryMain.RESTClient.Get<List<LicenseProfessionalAccessUsageCondensed>>("/license/professionalaccessusage", queryParams);
						 }

						 /// <summary>
						 /// Same parameters as GetAllAsCondensed, but the "/full" path makes the
						 /// server return complete records instead of condensed ones.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.CRUD_GetAll)]
						 [HTTPSignature("GET", "/qrs", "/license/professionalaccessusage/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
						 public List<LicenseProfessionalAccessUsage> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
								 if (filter != null) queryParams.Add("filter", filter);
								 if (orderBy != null) queryParams.Add("orderby", orderBy);
								 
		  						 // The result type must match the "/full" path; the condensed and
		  						 // full lists are different model types.
		  						 return _repositoryMain.RESTClient.Get<List<LicenseProfessionalAccessUsage>>("/license/professionalaccessusage/full", queryParams);
						 }

						 /// <summary>
						 /// Only a filter applies to counting; ordering and privileges have no
						 /// meaning for a single number.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.CRUD_GetCount)]
						 [HTTPSignature("GET", "/qrs", "/license/professionalaccessusage/count?filter={filter}")]
						 public Int32 GetCount(string filter = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (filter != null) queryParams.Add("filter", filter);
								 
		  						 // The server's reply is deserialized straight into an Int32, so a
		  						 // filter that matches nothing yields 0 rather than null.
		  						 return _repositoryMain.RESTClient.Get<Int32>("/license/professionalaccessusage/count", queryParams);
						 }
				 }
				 /// <summary>
				 /// Exposes the rule endpoint that evaluates which license actions apply to users;
				 /// it has one POST method and no CRUD members.
				 /// </summary>
				 public class LicenseRuleInterface
				 {
						 /// <summary>
						 /// Shared Repository.Main whose RESTClient performs the request; assigned
						 /// once in the constructor and never replaced.
						 /// </summary>
						 private readonly Repository.Main _repositoryMain;
						 
						 public LicenseRuleInterface(Repository.Main repositoryMain)
						 {
								 _repositoryMain = repositoryMain;
						 }
						 
						 /// <summary>
						 /// No StandardMethodAttribute is attached, so this method carries only its
						 /// HTTP signature. The parameter name appendprivileges is lowercase,
						 /// unlike the other methods, and callers using named arguments must spell
						 /// it that way.
						 /// </summary>
						 [HTTPSignature("POST", "/qrs", "/systemrule/license/useractions?privileges={appendprivileges}")]
						 public List<UserLicenseActions> GetUserActions(UserInput input, bool? appendprivileges = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (appendprivileges != null) queryParams.Add("privileges", appendprivileges.ToString().ToLower());
								 
		  						 // The UserInput is the request body, and privileges, when given,
		  						 // goes in the query string; the reply is a list with one
		  						 // UserLicenseActions entry per evaluated result.
		  						 return _repositoryMain.RESTClient.Post<UserInput, List<UserLicenseActions>>("/systemrule/license/useractions",input, queryParams);
						 }
				 }
				 /// <summary>
				 /// Groups the three license-rule audit endpoints; each posts a parameter object as
				 /// the body and returns the server's audit model, with no query string.
				 /// </summary>
				 public class LicenseRuleAuditInterface
				 {
						 private readonly Repository.Main _repositoryMain;
						 
						 public LicenseRuleAuditInterface(Repository.Main repositoryMain)
						 {
								 _repositoryMain = repositoryMain;
						 }
						 
						 /// <summary>
						 /// Runs a full audit of the license rules described by auditParameters.
						 /// </summary>
						 [HTTPSignature("POST", "/qrs", "/systemrule/license/audit")]
						 public Audit AuditRules(AuditParameters auditParameters)
						 {							
								 // The path used here ends in a slash after "audit", so it is not
								 // character-for-character the same as the path in the
								 // HTTPSignature attribute above.
								 return _repositoryMain.RESTClient.Post<AuditParameters, Audit>("/systemrule/license/audit/", auditParameters);
						 }

						 /// <summary>
						 /// Posts preview parameters and returns the AuditPreview the server
						 /// computes from them.
						 /// </summary>
						 [HTTPSignature("POST", "/qrs", "/systemrule/license/audit/preview")]
						 public AuditPreview PreviewAuditRules(AuditPreviewParameters previewParameters)
						 {							
								 return _repositoryMain.RESTClient.Post<AuditPreviewParameters, AuditPreview>("/systemrule/license/audit/preview",previewParameters);
						 }

						 /// <summary>
						 /// The matrix variant takes its own AuditMatrixParameters type and returns
						 /// an AuditMatrix rather than an Audit.
						 /// </summary>
						 [HTTPSignature("POST", "/qrs", "/systemrule/license/audit/matrix")]
						 public AuditMatrix AuditMatrix(AuditMatrixParameters auditParameters)
						 {							
								 return _repositoryMain.RESTClient.Post<AuditMatrixParameters, AuditMatrix>("/systemrule/license/audit/matrix", auditParameters);
						 }
				 }
				 /// <summary>
				 /// Full CRUD plus selection-based operations for user access groups. The selection
				 /// methods take a selection id, usually obtained from CreateSelectionByType, and
				 /// insert it into the path.
				 /// </summary>
				 public class LicenseUserAccessGroupInterface
				 {
						 private readonly Repository.Main _repositoryMain;
						 
						 public LicenseUserAccessGroupInterface(Repository.Main repositoryMain)
						 {
								 _repositoryMain = repositoryMain;
						 }
						 
						 /// <summary>
						 /// The Guid id is concatenated into the path using its default hyphenated
						 /// string form, so the call targets
						 /// "/selection/&lt;guid&gt;/license/useraccessgroup".
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.Extended_GetAllAsCondensedBySelection)]
						 [HTTPSignature("GET", "/qrs", "/selection/{id}/license/useraccessgroup?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
						 public List<LicenseUserAccessGroupCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
								 if (filter != null) queryParams.Add("filter", filter);
								 if (orderBy != null) queryParams.Add("orderby", orderBy);
								 
		  						 // Returns only the condensed members of the selection that also
		  						 // pass the optional filter.
		  						 return _repositoryMain.RESTClient.Get<List<LicenseUserAccessGroupCondensed>>("/selection/" + id + "/license/useraccessgroup", queryParams);
						 }

						 /// <summary>
						 /// Same selection and query handling as above, but "/full" returns
						 /// complete LicenseUserAccessGroup objects.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.Extended_GetAllBySelection)]
						 [HTTPSignature("GET", "/qrs", "/selection/{id}/license/useraccessgroup/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
						 public List<LicenseUserAccessGroup> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
								 if (filter != null) queryParams.Add("filter", filter);
								 if (orderBy != null) queryParams.Add("orderby", orderBy);
								 
		  						 return _repositoryMain.RESTClient.Get<List<LicenseUserAccessGroup>>("/selection/" + id + "/license/useraccessgroup/full", queryParams);
						 }

						 /// <summary>
						 /// Counts the selection's members, narrowed further by filter when one is
						 /// given.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.Extended_GetCountBySelection)]
						 [HTTPSignature("GET", "/qrs", "/selection/{id}/license/useraccessgroup/count?filter={filter}")]
						 public Int32 GetCountBySelection(Guid id, string filter = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (filter != null) queryParams.Add("filter", filter);
								 
		  						 return _repositoryMain.RESTClient.Get<Int32>("/selection/" + id + "/license/useraccessgroup/count", queryParams);
						 }

						 /// <summary>
						 /// Returns the selection as one SyntheticRootEntity instead of a list.
						 /// That object is the type UpdateSelectionBySynthetic sends back to change
						 /// every selected record at once.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.Extended_GetSyntheticBySelection)]
						 [HTTPSignature("GET", "/qrs", "/selection/{id}/license/useraccessgroup/synthetic?filter={filter}&privileges={appendPrivileges}")]
						 public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
								 if (filter != null) queryParams.Add("filter", filter);
								 
		  						 return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/license/useraccessgroup/synthetic", queryParams);
						 }

						 /// <summary>
						 /// Builds a server-side table of access groups from tableDefinition. skip
						 /// and take page the rows, and sortColumn with orderAscending orders them.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.Extended_CreateTable)]
						 [HTTPSignature("POST", "/qrs", "/license/useraccessgroup/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
						 public Table CreateTable(TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (filter != null) queryParams.Add("filter", filter);
								 // An int? converts to its decimal text, so skip = 20 and take =
								 // 10 become skip=20 and take=10; leaving either null lets the
								 // server choose.
								 if (skip != null) queryParams.Add("skip", skip.ToString());
								 if (take != null) queryParams.Add("take", take.ToString());
								 if (sortColumn != null) queryParams.Add("sortColumn", sortColumn);
								 // Lowercased for the same reason as privileges: true is sent as
								 // orderAscending=true.
								 if (orderAscending != null) queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
								 
		  						 // The Table from the server is passed together with the original
		  						 // definition to InterfaceSupport.PatchTable, and the caller
		  						 // receives whatever that helper returns rather than the raw
		  						 // reply.
		  						 return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/license/useraccessgroup/table", tableDefinition, queryParams), tableDefinition);
						 }

						 /// <summary>
						 /// Same as CreateTable but limited to the members of selection id; skip
						 /// and take page within that selection.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.Extended_CreateTableBySelection)]
						 [HTTPSignature("POST", "/qrs", "/selection/{id}/license/useraccessgroup/table?filter={filter}&skip={skip}&take={take}&sortColumn={sortColumn}&orderAscending={orderAscending}")]
						 public Table CreateTableBySelection(Guid id, TableDefinition tableDefinition, string filter = null, int? skip = null, int? take = null, string sortColumn = null, bool? orderAscending = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (filter != null) queryParams.Add("filter", filter);
								 if (skip != null) queryParams.Add("skip", skip.ToString());
								 if (take != null) queryParams.Add("take", take.ToString());
								 if (sortColumn != null) queryParams.Add("sortColumn", sortColumn);
								 if (orderAscending != null) queryParams.Add("orderAscending", orderAscending.ToString().ToLower());
								 
		  						 // The result is handed to PatchTable with the same definition, so
		  						 // both table methods return through that helper.
		  						 return InterfaceSupport.PatchTable(_repositoryMain.RESTClient.Post<TableDefinition, Table>("/selection/" + id + "/license/useraccessgroup/table", tableDefinition, queryParams), tableDefinition);
						 }

						 /// <summary>
						 /// Creates a server-side selection of access groups matching filter. The
						 /// returned Selection holds the id the other selection methods expect.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.Extended_CreateSelectionByType)]
						 [HTTPSignature("POST", "/qrs", "/selection/license/useraccessgroup?filter={filter}")]
						 public Selection CreateSelectionByType(string filter = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (filter != null) queryParams.Add("filter", filter);
								 
		  						 // The POST has no body, so null is passed with object as the body
		  						 // type and the filter travels only in the query string.
		  						 return _repositoryMain.RESTClient.Post<object, Selection>("/selection/license/useraccessgroup", null, queryParams);
						 }

						 /// <summary>
						 /// Sends a modified synthetic entity back to apply its changes to every
						 /// record in the selection; nothing is returned.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.Extended_UpdateSelectionBySynthetic)]
						 [HTTPSignature("PUT", "/qrs", "/selection/{id}/license/useraccessgroup/synthetic?filter={filter}")]
						 public void UpdateSelectionBySynthetic(Guid id, SyntheticRootEntity item, string filter = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (filter != null) queryParams.Add("filter", filter);
								 
								// PUT with item as the body; the filter narrows which selected
								// records are affected.
								_repositoryMain.RESTClient.Put<SyntheticRootEntity>("/selection/" + id + "/license/useraccessgroup/synthetic", item, queryParams);
							}

						 /// <summary>
						 /// Deletes the access groups in the selection, limited by filter when
						 /// given. This removes stored records in bulk, not just the selection
						 /// itself.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.Extended_DeleteBySelection)]
						 [HTTPSignature("DELETE", "/qrs", "/selection/{id}/license/useraccessgroup?filter={filter}")]
						 public void DeleteBySelection(Guid id, string filter = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (filter != null) queryParams.Add("filter", filter);
								 
								// No reply body is read; the method returns once the request
								// completes.
								_repositoryMain.RESTClient.Delete("/selection/" + id + "/license/useraccessgroup", queryParams);
							}

						 /// <summary>
						 /// Fetches one access group by id, optionally with the caller's privileges
						 /// appended.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.CRUD_Get)]
						 [HTTPSignature("GET", "/qrs", "/license/useraccessgroup/{id}?privileges={appendPrivileges}")]
						 public LicenseUserAccessGroup Get(Guid id, bool? appendPrivileges = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
								 
		  						 // The id goes straight into the path in its default Guid string
		  						 // form.
		  						 return _repositoryMain.RESTClient.Get<LicenseUserAccessGroup>("/license/useraccessgroup/" + id, queryParams);
						 }

						 /// <summary>
						 /// Lists condensed access groups across the whole repository, not within a
						 /// selection; compare GetAllAsCondensedBySelection.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.CRUD_GetAllCondensed)]
						 [HTTPSignature("GET", "/qrs", "/license/useraccessgroup?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
						 public List<LicenseUserAccessGroupCondensed> GetAllAsCondensed(bool? appendPrivileges = null, string filter = null, string orderBy = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
								 if (filter != null) queryParams.Add("filter", filter);
								 if (orderBy != null) queryParams.Add("orderby", orderBy);
								 
		  						 return _repositoryMain.RESTClient.Get<List<LicenseUserAccessGroupCondensed>>("/license/useraccessgroup", queryParams);
						 }

						 /// <summary>
						 /// Full-object variant of GetAllAsCondensed; the arguments are handled
						 /// identically.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.CRUD_GetAll)]
						 [HTTPSignature("GET", "/qrs", "/license/useraccessgroup/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
						 public List<LicenseUserAccessGroup> GetAll(bool? appendPrivileges = null, string filter = null, string orderBy = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
								 if (filter != null) queryParams.Add("filter", filter);
								 if (orderBy != null) queryParams.Add("orderby", orderBy);
								 
		  						 return _repositoryMain.RESTClient.Get<List<LicenseUserAccessGroup>>("/license/useraccessgroup/full", queryParams);
						 }

						 /// <summary>
						 /// Repository-wide count; a filter that matches nothing gives 0.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.CRUD_GetCount)]
						 [HTTPSignature("GET", "/qrs", "/license/useraccessgroup/count?filter={filter}")]
						 public Int32 GetCount(string filter = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (filter != null) queryParams.Add("filter", filter);
								 
		  						 return _repositoryMain.RESTClient.Get<Int32>("/license/useraccessgroup/count", queryParams);
						 }

						 /// <summary>
						 /// Creates an access group and returns the server's copy, which carries
						 /// the assigned ID. excludeFromCleanUp keeps the new record off the
						 /// cleanup list when set to true.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.CRUD_Add)]
						 [HTTPSignature("POST", "/qrs", "/license/useraccessgroup?privileges={appendPrivileges}")]
						 public LicenseUserAccessGroup Add(LicenseUserAccessGroup item, bool? appendPrivileges = null, bool excludeFromCleanUp = false)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
								 // item is overwritten with the server's reply before the cleanup
								 // lambda below is built, so the lambda reads the ID the server
								 // assigned, not the one the caller sent.
								 item = _repositoryMain.RESTClient.Post<LicenseUserAccessGroup>("/license/useraccessgroup", item, queryParams);
								 // Queues a deferred Delete on the shared Deletes list. The lambda
								 // captures the item variable, so it deletes whatever item holds
								 // when it finally runs; with the default of false every added
								 // group is queued.
								 if(!excludeFromCleanUp) _repositoryMain.Deletes.Add(() => Delete(item.ID));
								 return item;
						 }

						 /// <summary>
						 /// Posts the whole list in one request and returns the created groups.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.CRUD_AddMany)]
						 [HTTPSignature("POST", "/qrs", "/license/useraccessgroup/many?privileges={appendPrivileges}")]
						 public List<LicenseUserAccessGroup> AddMany(List<LicenseUserAccessGroup> items, bool? appendPrivileges = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
								 
		  						 // Unlike Add, no delete actions are queued for these items,
		  						 // whatever the caller intends for cleanup.
		  						 return _repositoryMain.RESTClient.Post<List<LicenseUserAccessGroup>>("/license/useraccessgroup/many", items, queryParams);
						 }

						 /// <summary>
						 /// Asks the server whether the caller may create item, without creating
						 /// it; the answer is deserialized into a bool.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.CRUD_PreviewCreatePrivilege)]
						 [HTTPSignature("POST", "/qrs", "/license/useraccessgroup/previewcreateprivilege")]
						 public bool PreviewCreatePrivilege(LicenseUserAccessGroup item)
						 {							
								 return _repositoryMain.RESTClient.Post<LicenseUserAccessGroup, bool>("/license/useraccessgroup/previewcreateprivilege",item);
						 }

						 /// <summary>
						 /// Replaces the group at id with item and returns the stored result. The
						 /// id in the path selects the record, whatever ID item itself holds.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.CRUD_Update)]
						 [HTTPSignature("PUT", "/qrs", "/license/useraccessgroup/{id}?privileges={appendPrivileges}")]
						 public LicenseUserAccessGroup Update(Guid id, LicenseUserAccessGroup item, bool? appendPrivileges = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
								 
		  						 return _repositoryMain.RESTClient.Put<LicenseUserAccessGroup>("/license/useraccessgroup/" + id, item, queryParams);
						 }

						 /// <summary>
						 /// Removes a single access group by id; this is the method the cleanup
						 /// lambda from Add calls.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.CRUD_Delete)]
						 [HTTPSignature("DELETE", "/qrs", "/license/useraccessgroup/{id}")]
						 public void Delete(Guid id)
						 {							
								// No query string or body is sent, only the id in the path.
								_repositoryMain.RESTClient.Delete("/license/useraccessgroup/" + id);
						 }
				 }
				 public partial class LicenseUserAccessTypeInterface
				 {
						 /// <summary>
						 /// Shared Repository.Main for the user access type calls, set once by the
						 /// constructor below.
						 /// </summary>
						 private readonly Repository.Main _repositoryMain;
						 
						 public LicenseUserAccessTypeInterface(Repository.Main repositoryMain)
						 {
								 _repositoryMain = repositoryMain;
						 }
						 
						 /// <summary>
						 /// Mirrors the access-group selection reads for user access types:
						 /// condensed list, full list, count and synthetic view, all keyed by
						 /// selection id.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.Extended_GetAllAsCondensedBySelection)]
						 [HTTPSignature("GET", "/qrs", "/selection/{id}/license/useraccesstype?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
						 public List<LicenseUserAccessTypeCondensed> GetAllAsCondensedBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
								 if (filter != null) queryParams.Add("filter", filter);
								 if (orderBy != null) queryParams.Add("orderby", orderBy);
								 
		  						 return _repositoryMain.RESTClient.Get<List<LicenseUserAccessTypeCondensed>>("/selection/" + id + "/license/useraccesstype", queryParams);
						 }

						 [StandardMethodAttribute(StandardMethod.Extended_GetAllBySelection)]
						 [HTTPSignature("GET", "/qrs", "/selection/{id}/license/useraccesstype/full?filter={filter}&orderby={orderBy}&privileges={appendPrivileges}")]
						 public List<LicenseUserAccessType> GetAllBySelection(Guid id, bool? appendPrivileges = null, string filter = null, string orderBy = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
								 if (filter != null) queryParams.Add("filter", filter);
								 if (orderBy != null) queryParams.Add("orderby", orderBy);
								 
		  						 return _repositoryMain.RESTClient.Get<List<LicenseUserAccessType>>("/selection/" + id + "/license/useraccesstype/full", queryParams);
						 }

						 /// <summary>
						 /// Counts the user access types in the selection, narrowed by filter when
						 /// one is given.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.Extended_GetCountBySelection)]
						 [HTTPSignature("GET", "/qrs", "/selection/{id}/license/useraccesstype/count?filter={filter}")]
						 public Int32 GetCountBySelection(Guid id, string filter = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (filter != null) queryParams.Add("filter", filter);
								 
		  						 return _repositoryMain.RESTClient.Get<Int32>("/selection/" + id + "/license/useraccesstype/count", queryParams);
						 }

						 /// <summary>
						 /// Privileges and filter are each sent only when non-null, for example
						 /// privileges=false when appendPrivileges is false.
						 /// </summary>
						 [StandardMethodAttribute(StandardMethod.Extended_GetSyntheticBySelection)]
						 [HTTPSignature("GET", "/qrs", "/selection/{id}/license/useraccesstype/synthetic?filter={filter}&privileges={appendPrivileges}")]
						 public SyntheticRootEntity GetSyntheticBySelection(Guid id, bool? appendPrivileges = null, string filter = null)
						 {							
								 IDictionary<string, string> queryParams = new Dictionary<string, string>();
								 if (appendPrivileges != null) queryParams.Add("privileges", appendPrivileges.ToString().ToLower());
								 if (filter != null) queryParams.Add("filter", filter);
								 
		  						 // Returns the selection's user access types as a single
		  						 // SyntheticRootEntity, the same type the access-group variant
		  						 // returns.
		  						 return _repositoryMain.RESTClient.Get<SyntheticRootEntity>("/selection/" + id + "/license/useraccesstype/synthetic", queryParams);
						 }
				 }
		 }
	 }
}
