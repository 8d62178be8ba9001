/*
 * Carries the condensed form of a model group: only ID, owner, name and status, under the same
 * serialized member names as the full OdagModelGroup. Equality, hashing and diffing follow the
 * full type's rules for these fields, with the owner matched by its ID.
 */
using System;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    [global::System.Runtime.Serialization.DataContractAttribute()]
    public class OdagModelGroupCondensed : AbstractCondensedRepositoryRootObject
    {
        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"id")]
        public override System.Guid ID { get; set; }
        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"owner")]
        public User Owner { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"name")]
        public string Name { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute(Name = @"odagModelGroupStatus")]
        public OdagEngineGroupStatusEnum OdagModelGroupStatus { get; set; }


        /// <summary>
        /// Name starts empty and status starts active. Owner stays null until it is set.
        /// </summary>
        public OdagModelGroupCondensed() : base()
        {
            this.ID = default(System.Guid);
            this.Name = "";
            this.OdagModelGroupStatus = (OdagEngineGroupStatusEnum)OdagEngineGroupStatusEnum.active;
        }


        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as OdagModelGroupCondensed;
            // A null Name equals only a null Name. Otherwise string.Equals compares ordinally and
            // is case-sensitive, so "Sales" and "sales" differ.
            return other != null
                && (base.Equals(other))
                && (this.Owner == null ? other.Owner == null : other.Owner != null && this.Owner.ID.Equals(other.Owner.ID))
                && (this.Name == null ? other.Name == null : this.Name.Equals(other.Name))
                && (this.OdagModelGroupStatus.Equals(other.OdagModelGroupStatus))
            ;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Each field's hash is scaled by 397 and XORed into the base hash. Null Owner or Name
            // adds 0.
            return base.GetHashCode()
                ^ (this.Owner == null ? 0 : this.Owner.ID.GetHashCode()) * 397
                ^ (this.Name == null ? 0 : this.Name.GetHashCode()) * 397
                ^ this.OdagModelGroupStatus.GetHashCode() * 397
            ;
        }

        public static ModelObjectDiff GetDiff(OdagModelGroupCondensed x1, OdagModelGroupCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Both arguments must be non-null. With an empty path, two condensed groups that differ
        /// only in owner ID yield a single entry keyed Owner.ID.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, OdagModelGroupCondensed x1, OdagModelGroupCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<global::System.Guid>(x1.ID, x2.ID));

            if((x1.Owner != null && x2.Owner == null) || (x1.Owner == null && x2.Owner != null)) diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<bool>(x1.Owner == null, x2.Owner == null));
            else if(x1.Owner != null && x2.Owner != null && !x1.Owner.ID.Equals(x2.Owner.ID))diff.Add(propertyNamePath + "Owner.ID", new PropertyValues<global::System.Guid>(x1.Owner.ID, x2.Owner.ID));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name))) diff.Add(propertyNamePath + "Name", new PropertyValues<global::System.String>(x1.Name, x2.Name));
            if (!x1.OdagModelGroupStatus.Equals(x2.OdagModelGroupStatus)) diff.Add(propertyNamePath + "OdagModelGroupStatus", new PropertyValues<global::Garvovex.Backend.SDK.Model.OdagEngineGroupStatusEnum>(x1.OdagModelGroupStatus, x2.OdagModelGroupStatus));
            return diff;
        }

    }
}
