/*
 * Carries the resource type and resource filter strings that go with a sync audit request.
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
    public class SyncAuditParameters : AbstractSchemaPathObject
    {
        [DataMember(Name = "resourceType")]
        public string ResourceType { get; set; }

        [DataMember(Name = "resourceFilter")]
        public string ResourceFilter { get; set; }

        /// <summary>
        /// Both strings start empty instead of null, so a fresh instance carries empty values
        /// rather than missing ones.
        /// </summary>
        public SyncAuditParameters()
        {
            ResourceType = "";
            ResourceFilter = "";
        }
    }
}
