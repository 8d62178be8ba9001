using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Record of a change made outside the server. It has no custom Equals, GetHashCode or GetDiff,
    /// so comparisons use the base type's behaviour.
    /// </summary>
    [DataContract]
    public class ExternalChangeInfo : AbstractSchemaPathObject
    {
        /// <summary>
        /// Type of the change that were recorded
        /// </summary>
        [DataMember(Name = "changeType")]
        public ChangeType ChangeType { get; set; }

        /// <summary>
        /// Object type information for the change
        /// </summary>
        [DataMember(Name = "objectType")]
        public string ObjectType { get; set; }

        /// <summary>
        /// Object id to identify the change
        /// </summary>
        [DataMember(Name = "objectID")]
        public Guid ObjectID { get; set; }

        /// <summary>
        /// Engine identifier information for the change
        /// </summary>
        [DataMember(Name = "engineID")]
        public string EngineID { get; set; }

        /// <summary>
        /// Engine type information for the change
        /// </summary>
        [DataMember(Name = "engineType")]
        public string EngineType { get; set; }

        /// <summary>
        /// Originator node id to track which node initiated the change
        /// </summary>
        [DataMember(Name = "originatorNodeID")]
        public Guid OriginatorNodeID { get; set; }

        /// <summary>
        /// Originator host name to track hostname of the machine that the change originated from
        /// </summary>
        [DataMember(Name = "originatorHostName")]
        public string OriginatorHostName { get; set; }

        /// <summary>
        /// Created date for the change
        /// </summary>
        [DataMember(Name = "createdDate")]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Modified date for the change
        /// </summary>
        [DataMember(Name = "modifiedDate")]
        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// Strings start empty rather than null and dates start at the SQL minimum, so a default
        /// instance can be stored without null or out-of-range date values. ChangeType, ObjectID
        /// and OriginatorNodeID keep their type defaults.
        /// </summary>
        public ExternalChangeInfo()
        {
            this.ObjectType = string.Empty;
            this.EngineID = string.Empty;
            this.EngineType = string.Empty;
            this.OriginatorHostName = string.Empty;
            this.CreatedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedDate = DateTimeUtilities.SQLMinValue;
        }
    }
}
