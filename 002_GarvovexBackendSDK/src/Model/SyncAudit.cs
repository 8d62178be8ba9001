/*
 * Gathers the result of a sync audit. Nodes, resources and rules are each held in a dictionary
 * keyed by Guid, and a list holds rule application entries whose NodeID, ResourceID and RuleID
 * fields are also Guids.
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
    public class SyncAudit : AbstractSchemaPathObject
    {
        [DataMember(Name = "nodes")]
        public Dictionary<Guid, SyncAuditNode> Nodes { get; set; }

        [DataMember(Name = "resources")]
        public Dictionary<Guid, AuditResource> Resources { get; set; }

        [DataMember(Name = "rules")]
        public Dictionary<Guid, AuditRule> Rules { get; set; }

        [DataMember(Name = "ruleApplication")]
        public List<SyncRuleApplicationItem> RuleApplication { get; set; }

        /// <summary>
        /// All four collections are created empty, so a new instance can be filled or enumerated
        /// without null checks.
        /// </summary>
        public SyncAudit()
        {
            Nodes = new Dictionary<Guid, SyncAuditNode>();
            Resources = new Dictionary<Guid, AuditResource>();
            Rules = new Dictionary<Guid, AuditRule>();
            RuleApplication = new List<SyncRuleApplicationItem>();
        }
    }
}
