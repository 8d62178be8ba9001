/*
 * Carries the inputs for a sync audit preview: the resource type and filter found in
 * SyncAuditParameters, plus a rule conditions string and an Actions value.
 */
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
    public class SyncAuditPreviewParameters : AbstractSchemaPathObject
    {
        [DataMember(Name = "resourceType")]
        public string ResourceType { get; set; }

        [DataMember(Name = "resourceFilter")]
        public string ResourceFilter { get; set; }

        [DataMember(Name = "ruleConditions")]
        public string RuleConditions { get; set; }

        [DataMember(Name = "actions")]
        public long Actions { get; set; }

        /// <summary>
        /// The three strings start empty. Actions is not set here, so it begins at 0.
        /// </summary>
        public SyncAuditPreviewParameters()
        {
            ResourceType = "";
            ResourceFilter = "";
            RuleConditions = "";
        }
    }
}
