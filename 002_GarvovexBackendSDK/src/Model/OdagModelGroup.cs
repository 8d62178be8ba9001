/*
 * Represents a full, serializable model group record with audit fields (creation and modification
 * dates, and the modifying user name), an owning User, a name, a description and a status. The
 * constructor gives every string, date and enum a non-null default, so a freshly built group can
 * be compared and diffed without null checks on those fields. Equals and GetHashCode cover owner,
 * name, description and status on top of the base type's checks. GetDiff also reports ID and the
 * three audit fields.
 */
using System;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    [global::System.Runtime.Serialization.DataContractAttribute()]
    public class OdagModelGroup : AbstractRepositoryRootObject
    {
        /// <summary>
        /// The properties that carry InCondensedAttribute are ID, Owner, Name and
        /// OdagModelGroupStatus, the same set that OdagModelGroupCondensed declares.
        /// </summary>
        [Garvovex.Sense.ExtendedFramework.Attributes.InCondensedAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"id")]
        public override System.Guid ID { get; set; }
        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"createdDate")]
        public override System.DateTime CreatedDate { get; set; }
        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"modifiedDate")]
        public override System.DateTime ModifiedDate { get; set; }
        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }
        [Garvovex.Sense.ExtendedFramework.Attributes.InCondensedAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"owner")]
        public User Owner { get; set; }

        [Garvovex.Sense.ExtendedFramework.Attributes.InCondensedAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"name")]
        public string Name { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"description")]
        public string Description { get; set; }

        [Garvovex.Sense.ExtendedFramework.Attributes.InCondensedAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"odagModelGroupStatus")]
        public OdagEngineGroupStatusEnum OdagModelGroupStatus { get; set; }


        public OdagModelGroup() : base()
        {
            this.ID = default(System.Guid);
            // Both dates start at DateTimeUtilities.SQLMinValue rather than default(DateTime). Two
            // freshly built groups therefore have equal dates, and GetDiff reports nothing for
            // them.
            this.CreatedDate = global::Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
            this.ModifiedDate = global::Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
            this.ModifiedByUserName = "";
            this.Name = "";
            this.Description = "";
            // New groups start active. Owner is the only property left null.
            this.OdagModelGroupStatus = (OdagEngineGroupStatusEnum)OdagEngineGroupStatusEnum.active;
        }


        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as OdagModelGroup;
            return other != null
                && (base.Equals(other))
                && (this.Owner == null ? other.Owner == null : other.Owner != null && this.Owner.ID.Equals(other.Owner.ID))
                && (this.Name == null ? other.Name == null : this.Name.Equals(other.Name))
                && (this.Description == null ? other.Description == null : this.Description.Equals(other.Description))
                && (this.OdagModelGroupStatus.Equals(other.OdagModelGroupStatus))
            ;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Uses the same four fields as Equals, each scaled by 397 before the XOR. A null Owner
            // or a null string contributes 0.
            return base.GetHashCode()
                ^ (this.Owner == null ? 0 : this.Owner.ID.GetHashCode()) * 397
                ^ (this.Name == null ? 0 : this.Name.GetHashCode()) * 397
                ^ (this.Description == null ? 0 : this.Description.GetHashCode()) * 397
                ^ this.OdagModelGroupStatus.GetHashCode() * 397
            ;
        }

        public static ModelObjectDiff GetDiff(OdagModelGroup x1, OdagModelGroup x2)
        {
            // Starts from a fresh diff and an empty prefix, so keys come out as bare names such as
            // Description.
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Checks the fields in declaration order and appends an entry for each mismatch under
        /// propertyNamePath plus the property name. The caller's prefix must already end in any
        /// separator it wants. Neither argument may be null, because x1.ID and x2.ID are read
        /// first.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, OdagModelGroup x1, OdagModelGroup x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<global::System.Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<global::System.DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<global::System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<global::System.String>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            // Owner gets one of two keys. Owner.IsNull is used when exactly one side is null and
            // holds the pair (x1 is null, x2 is null), such as (true, false). Owner.ID is used
            // when both owners are set but have different IDs.
            if((x1.Owner != null && x2.Owner == null) || (x1.Owner == null && x2.Owner != null)) diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<bool>(x1.Owner == null, x2.Owner == null));
            else if(x1.Owner != null && x2.Owner != null && !x1.Owner.ID.Equals(x2.Owner.ID))diff.Add(propertyNamePath + "Owner.ID", new PropertyValues<global::System.Guid>(x1.Owner.ID, x2.Owner.ID));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name))) diff.Add(propertyNamePath + "Name", new PropertyValues<global::System.String>(x1.Name, x2.Name));
            if (!(x1.Description == null ? x2.Description == null : x1.Description.Equals(x2.Description))) diff.Add(propertyNamePath + "Description", new PropertyValues<global::System.String>(x1.Description, x2.Description));
            // The status entry stores both enum values, so a change away from active shows the old
            // status and the new one.
            if (!x1.OdagModelGroupStatus.Equals(x2.OdagModelGroupStatus)) diff.Add(propertyNamePath + "OdagModelGroupStatus", new PropertyValues<global::Garvovex.Backend.SDK.Model.OdagEngineGroupStatusEnum>(x1.OdagModelGroupStatus, x2.OdagModelGroupStatus));
            return diff;
        }

    }
}
