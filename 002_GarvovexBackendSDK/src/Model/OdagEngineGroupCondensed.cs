/*
 * Holds the reduced form of an engine group, with only ID, owner, name and status, and compares
 * two instances through Equals, GetHashCode and GetDiff. The rules match those of OdagEngineGroup
 * for the same fields, so both forms judge owner, name and status alike.
 */
using System;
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
    public class OdagEngineGroupCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "owner")]
        public User Owner { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "odagEngineGroupStatus")]
        public OdagEngineGroupStatusEnum OdagEngineGroupStatus { get; set; }

        /// <summary>
        /// Only ID, Name and status get defaults. Owner stays null, and ID is Guid.Empty because
        /// new Guid() generates nothing.
        /// </summary>
        public OdagEngineGroupCondensed()
        {
            ID = new Guid();
            Name = "";
            OdagEngineGroupStatus = OdagEngineGroupStatusEnum.active;
        }

        /// <summary>
        /// Owner equality rests on the owner's ID only, and a null Name matches only a null Name.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as OdagEngineGroupCondensed;
            return (other != null && base.Equals(other)
                && (Owner == null ? other.Owner == null : other.Owner != null && Owner.ID.Equals(other.Owner.ID))
                && (Name == null ? other.Name == null : Name.Equals(other.Name))
                && OdagEngineGroupStatus.Equals(other.OdagEngineGroupStatus)
            );
        }
        /// <summary>
        /// Combines the same fields that Equals checks, each multiplied by 397 and XORed in, with
        /// null members adding 0.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode()
                 ^ ((Owner != null ? Owner.ID.GetHashCode() : 0) * 397)
                 ^ ((Name != null ? Name.GetHashCode() : 0) * 397)
                 ^ (OdagEngineGroupStatus.GetHashCode() * 397);
        }

        public static ModelObjectDiff GetDiff(OdagEngineGroupCondensed x1, OdagEngineGroupCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
        /// <summary>
        /// Adds one entry under propertyNamePath for each field that differs. For Owner, it records
        /// Owner.IsNull when just one side is null, and Owner.ID when both are set with different
        /// IDs. x1 and x2 must be non-null, because their IDs are read first.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, OdagEngineGroupCondensed x1, OdagEngineGroupCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if ((x1.Owner != null && x2.Owner == null) || ((x1.Owner == null && x2.Owner != null))) diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<bool>(x1.Owner == null, x2.Owner == null));
            else if (x1.Owner != null && x2.Owner != null && !x1.Owner.ID.Equals(x2.Owner.ID)) diff.Add(propertyNamePath + "Owner.ID", new PropertyValues<Guid>(x1.Owner.ID, x2.Owner.ID));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name))) diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            if (!x1.OdagEngineGroupStatus.Equals(x2.OdagEngineGroupStatus)) diff.Add(propertyNamePath + "OdagEngineGroupStatus", new PropertyValues<OdagEngineGroupStatusEnum>(x1.OdagEngineGroupStatus, x2.OdagEngineGroupStatus));
            return diff;
        }
    }
}
