/*
 * Holds one engine group record as a serializable data contract and lets two instances be compared
 * in two ways. Equals and GetHashCode give a yes-or-no check built on the base class plus the
 * owner's ID, name, description and status. GetDiff walks every property and records each mismatch
 * in a ModelObjectDiff keyed by property path. The members marked InCondensedAttribute are the
 * same four that OdagEngineGroupCondensed carries.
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
    public class OdagEngineGroup : AbstractRepositoryRootObject
    {
        [InCondensedAttribute]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        [InCondensedAttribute]
        [DataMember(Name = "owner")]
        public User Owner { get; set; }

        [InCondensedAttribute]
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [InCondensedAttribute]
        [DataMember(Name = "odagEngineGroupStatus")]
        public OdagEngineGroupStatusEnum OdagEngineGroupStatus { get; set; }

        /// <summary>
        /// new Guid() yields Guid.Empty, not a generated value, so a fresh instance has no distinct
        /// ID until one is assigned. Owner is left null, and Equals, GetHashCode and GetDiff all
        /// allow for that.
        /// </summary>
        public OdagEngineGroup()
        {
            ID = new Guid();
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            Name = "";
            Description = "";
            OdagEngineGroupStatus = OdagEngineGroupStatusEnum.active;
        }

        /// <summary>
        /// Owner is matched by ID alone, so two User objects that share an ID count as equal even
        /// if they differ elsewhere. Strings compare with ordinal string.Equals, and a null matches
        /// only a null. This override does not itself compare the dates or ModifiedByUserName; only
        /// base.Equals may.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as OdagEngineGroup;
            return (other != null && base.Equals(other)
                && (Owner == null ? other.Owner == null : other.Owner != null && Owner.ID.Equals(other.Owner.ID))
                && (Name == null ? other.Name == null : Name.Equals(other.Name))
                && (Description == null ? other.Description == null : Description.Equals(other.Description))
                && OdagEngineGroupStatus.Equals(other.OdagEngineGroupStatus)
            );
        }
        /// <summary>
        /// Each field's hash is multiplied by 397 and XORed in. A null Owner, Name or Description
        /// adds 0 * 397 = 0 and leaves the result unchanged, which keeps the hash in step with
        /// Equals treating two nulls as equal.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode()
                 ^ ((Owner != null ? Owner.ID.GetHashCode() : 0) * 397)
                 ^ ((Name != null ? Name.GetHashCode() : 0) * 397)
                 ^ ((Description != null ? Description.GetHashCode() : 0) * 397)
                 ^ (OdagEngineGroupStatus.GetHashCode() * 397);
        }

        public static ModelObjectDiff GetDiff(OdagEngineGroup x1, OdagEngineGroup x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
        /// <summary>
        /// propertyNamePath is put in front of every key, so a caller nesting this object under
        /// "Group." gets keys such as "Group.Name"; the public overload passes an empty prefix.
        /// Both arguments must be non-null, since x1.ID and x2.ID are read first. Unlike Equals,
        /// this compares ID, both dates and ModifiedByUserName directly.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, OdagEngineGroup x1, OdagEngineGroup x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // When exactly one Owner is null, only Owner.IsNull is recorded; for example, a null
            // x1.Owner and a set x2.Owner gives (true, false). Owner.ID is compared only when both
            // owners are set, and two null owners add nothing.
            if ((x1.Owner != null && x2.Owner == null) || ((x1.Owner == null && x2.Owner != null))) diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<bool>(x1.Owner == null, x2.Owner == null));
            else if (x1.Owner != null && x2.Owner != null && !x1.Owner.ID.Equals(x2.Owner.ID)) diff.Add(propertyNamePath + "Owner.ID", new PropertyValues<Guid>(x1.Owner.ID, x2.Owner.ID));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name))) diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            if (!(x1.Description == null ? x2.Description == null : x1.Description.Equals(x2.Description))) diff.Add(propertyNamePath + "Description", new PropertyValues<string>(x1.Description, x2.Description));
            if (!x1.OdagEngineGroupStatus.Equals(x2.OdagEngineGroupStatus)) diff.Add(propertyNamePath + "OdagEngineGroupStatus", new PropertyValues<OdagEngineGroupStatusEnum>(x1.OdagEngineGroupStatus, x2.OdagEngineGroupStatus));
            return diff;
        }
    }
}
