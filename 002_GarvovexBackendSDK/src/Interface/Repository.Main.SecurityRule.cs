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
            /// <summary>
            /// Represents the securityRule backend interface
            /// </summary>
            public class SecurityRuleInterface
            {
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                /// The interface keeps no state of its own and sends every call through the REST
                /// client of the main repository it is given.
                /// </summary>
                public SecurityRuleInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Gets the accessible attributes,
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/systemrule/security/accessibleattributes?resourcetype={resourceType}")]
                public List<string> GetAccessibleAttributes(string resourceType)
                {
                    var parameters = new Dictionary<string, string>();
                    // The resource type is always added, even when null, because the server path
                    // requires it; the other methods add optional keys only when set.
                    parameters.Add("resourcetype", resourceType);
                    return _repositoryMain.RESTClient.Get<List<string>>("/systemrule/security/accessibleattributes", parameters);
                }

                /// <summary>
                /// Gets the all available attribute values (either filtererd or limited).
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/systemrule/security/attributevalues?resourcetype={resourceType}&attribute={attribute}&filter={filter}&limit={limit}&selection={selection}")]
                public List<string> GetAttributeValues(string resourceType, string attribute, string filter, int? limit = null, Guid? selection = null)
                {
                    var parameters = new Dictionary<string, string>();
                    parameters.Add("resourcetype", resourceType);
                    parameters.Add("attribute", attribute);
                    // Resource type, attribute and filter are always sent; only limit and
                    // selection are left out when they have no value.
                    parameters.Add("filter", filter);
                    // The limit is written with the current culture's integer format, for example
                    // 50 becomes "50".
                    if (limit.HasValue) parameters.Add("limit", limit.ToString());
                    // A selection id narrows the values to the entities in that saved selection.
                    if (selection.HasValue) parameters.Add("selection", selection.ToString());
                    return _repositoryMain.RESTClient.Get<List<string>>("/systemrule/security/attributevalues", parameters);
                }

                /// <summary>
                /// Gets the referenced user roles,
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/systemrule/security/referenceduserroles")]
                public List<string> GetReferencedUserRoles()
                {
                    return _repositoryMain.RESTClient.Get<List<string>>("/systemrule/security/referenceduserroles");
                }

                /// <summary>
                /// Gets the broken parse-tree for a rule.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/systemrule/security/parsetree?rule={rule}")]
                public BacktrackedRule GetParseTree(string rule)
                {
                    var parameters = new Dictionary<string, string>();
                    parameters.Add("rule", rule);
                    return _repositoryMain.RESTClient.Get<BacktrackedRule>("/systemrule/security/parsetree", parameters);
                }

                /// <summary>
                /// Gets the user's actions
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/systemrule/security/useractions?privileges={appendprivileges}")]
                public List<UserSecurityActions> GetUserActions(UserInput input, bool? appendprivileges = null)
                {
                    var parameters = new Dictionary<string, string>();
                    // The privilege flag is the only query option, so with null the body is posted
                    // to the bare path.
                    if (appendprivileges.HasValue) parameters.Add("privileges", appendprivileges.ToString().ToLower());
                    return _repositoryMain.RESTClient.Post<UserInput, List<UserSecurityActions>>("/systemrule/security/useractions", input, parameters);
                }

                /// <summary>
                /// Gets a list of allowed resources.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/systemrule/security/evaluatetransientresources")]
                public List<string> GetAllowedResources(string[] desiredResources)
                {
                    // The resource names go in the request body as a JSON array, not in the query
                    // string, so long lists are not limited by URL length.
                    return _repositoryMain.RESTClient.Post<string[], List<string>>("/systemrule/security/evaluatetransientresources", desiredResources);
                }

                /// <summary>
                /// Gets the read access control mode.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/systemrule/security/readaccesscontrolmode")]
                public string GetReadAccessControlMode()
                {
                    return _repositoryMain.RESTClient.Get<string>("/systemrule/security/readaccesscontrolmode");
                }

                /// <summary>
                /// Resets the internal cache for the security rule service.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/systemrule/security/resetcache")]
                public void ResetCache()
                {
                    // There is no body to send, so null is posted; the response is typed as object
                    // and discarded.
                    _repositoryMain.RESTClient.Post<object>("/systemrule/security/resetcache", null);
                }
            }

            /// <summary>
            /// Represents the securityRuleAudit backend interface
            /// </summary>
            public class SecurityRuleAuditInterface
            {
                private readonly Repository.Main _repositoryMain;

                public SecurityRuleAuditInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Gets the all relevant data of the securityaudit as a list of serialized json strings.
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/systemrule/security/audit/export")]
                public List<string> AuditExport()
                {
                    return _repositoryMain.RESTClient.Get<List<string>>("/systemrule/security/audit/export");
                }

                /// <summary>
                /// Gets the Audit for a set of rules, all resources and users.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/systemrule/security/audit")]
                public Audit AuditRules(AuditParameters auditParameters)
                {
                    // This path ends with a trailing slash although the signature attribute lists
                    // it without one; both are kept as they are here.
                    return _repositoryMain.RESTClient.Post<AuditParameters, Audit>("/systemrule/security/audit/", auditParameters);
                }

                /// <summary>
                /// Gets a preview of the Audit for a set of rules, one resource and users.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/systemrule/security/audit/preview")]
                public AuditPreview PreviewAuditRules(AuditPreviewParameters previewParameters)
                {
                    return _repositoryMain.RESTClient.Post<AuditPreviewParameters, AuditPreview>("/systemrule/security/audit/preview", previewParameters);
                }

                /// <summary>
                /// Gets the objects the selected user is allowed to interact with and the corresponding action
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/systemrule/security/audit/accessibleObjects")]
                public List<RepositoryObject> GetAccessibleObjects(AccessibleObjectParameters parameters)
                {
                    return _repositoryMain.RESTClient.Post<AccessibleObjectParameters, List<RepositoryObject>>("/systemrule/security/audit/accessibleObjects", parameters);
                }

                /// <summary>
                /// Gets the whole Privilege Matrix containing: Entity Types;Security Rule resources;Privilege types
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/systemrule/security/audit/matrix")]
                public AuditMatrix AuditMatrix(AuditMatrixParameters auditParameters)
                {
                    return _repositoryMain.RESTClient.Post<AuditMatrixParameters, AuditMatrix>("/systemrule/security/audit/matrix", auditParameters);
                }
            }

            /// <summary>
            /// Represents the securityRuleAuditCount backend interface
            /// </summary>
            public class SecurityRuleAuditCountInterface
            {
                private readonly Repository.Main _repositoryMain;

                public SecurityRuleAuditCountInterface(Repository.Main repositoryMain)
                {
                    _repositoryMain = repositoryMain;
                }

                /// <summary>
                /// Gets a count of resources fulfilling the parameters.
                /// </summary>
                [HTTPSignature("POST", "/qrs", "/systemrule/security/audit/countresources")]
                public int AuditCountResources(AuditCountParameters countParameters)
                {
                    // This path also ends with a trailing slash, unlike its signature attribute;
                    // the count is read straight from the response as an int.
                    return _repositoryMain.RESTClient.Post<AuditCountParameters, int>("/systemrule/security/audit/countresources/", countParameters);
                }
            }
        }
    }
}
