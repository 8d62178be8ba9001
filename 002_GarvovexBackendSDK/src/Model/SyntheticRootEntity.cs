/*
 * Forms the top of a synthetic entity tree. It carries the same name, type, access, children and
 * properties as SyntheticEntity, plus the latest modified date. Both types implement
 * ISyntheticEntity, so either level can be handled through that interface.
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
    public class SyntheticRootEntity : AbstractSchemaPathObject, ISyntheticEntity
    {
        [DataMember(Name = "latestModifiedDate")]
        public DateTime LatestModifiedDate { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "access")]
        public List<string> Access { get; set; }

        [DataMember(Name = "children")]
        public List<SyntheticEntity> Children { get; set; }

        [DataMember(Name = "properties")]
        public List<SyntheticProperty> Properties { get; set; }

        /// <summary>
        /// The three lists start empty so the root can be filled directly. Type is left null, and
        /// LatestModifiedDate starts at DateTimeUtilities.SQLMinValue.
        /// </summary>
        public SyntheticRootEntity()
        {
            LatestModifiedDate = DateTimeUtilities.SQLMinValue;
            Name = "";
            Type = null;
            Access = new List<string>();
            Children = new List<SyntheticEntity>();
            Properties = new List<SyntheticProperty>();
        }
    }
}
