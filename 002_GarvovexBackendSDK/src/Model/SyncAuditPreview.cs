/*
 * Gathers a sync audit preview with the same shape as SyncAudit, except that Rules holds
 * SystemRule values instead of AuditRule ones. Nodes, resources and rules are keyed by Guid, and
 * the rule application entries are kept in a list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Diagnosing;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class SyncAuditPreview : AbstractSchemaPathObject
    {
        [DataMember(Name = "nodes")]
        public Dictionary<Guid, SyncAuditNode> Nodes { get; set; }

        [DataMember(Name = "resources")]
        public Dictionary<Guid, AuditResource> Resources { get; set; }

        [DataMember(Name = "rules")]
        public Dictionary<Guid, SystemRule> Rules { get; set; }

        [DataMember(Name = "ruleApplication")] 
        public List<SyncRuleApplicationItem> RuleApplication { get; set; }

        /// <summary>
        /// All collections start empty, so callers can add entries without creating the collections
        /// first.
        /// </summary>
        public SyncAuditPreview()
        {
            Nodes = new Dictionary<Guid, SyncAuditNode>();
            Resources = new Dictionary<Guid, AuditResource>();
            Rules = new Dictionary<Guid, SystemRule>();
            RuleApplication = new List<SyncRuleApplicationItem>();
        }
    }
}
