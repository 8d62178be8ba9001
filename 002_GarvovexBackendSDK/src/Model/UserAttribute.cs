/*
 * Models a user attribute as a data contract whose members are serialized under the camelCase
 * names set by DataMember, with equality, hashing and a field-by-field diff. Equals and
 * GetHashCode cover the attribute's type, value and external id and leave the rest to the base
 * class. GetDiff compares every shown property, including ID and the created and modified stamps.
 * The public GetDiff starts an empty ModelObjectDiff at the root path, and the internal overload
 * lets a parent object append this object's differences under its own prefix.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.Common.Types;
using DateTimeUtilities = Garvovex.Sense.ExtendedFramework.DateTimeUtilities;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class UserAttribute : AbstractRepositoryObject
    {
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override String ModifiedByUserName { get; set; }

        [DataMember(Name = "attributeType")]
        public String AttributeType { get; set; }

        [DataMember(Name = "attributeValue")]
        public String AttributeValue { get; set; }

        [DataMember(Name = "externalId")]
        public String ExternalId { get; set; }

        /// <summary>
        /// Defaults leave strings empty rather than null and dates at
        /// DateTimeUtilities.SQLMinValue; AttributeType starts as "Group".
        /// </summary>
        public UserAttribute()
        {
            ID = default(Guid);
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            AttributeType = "Group";
            AttributeValue = "";
            ExternalId = "";
        }

        public override bool Equals(object obj)
        {
            var other = obj as UserAttribute;
            return (other != null)
                && base.Equals(other)
                && Equals(AttributeType, other.AttributeType)
                && Equals(AttributeValue, other.AttributeValue)
                && Equals(ExternalId, other.ExternalId);
        }

        public override int GetHashCode()
        {
            // Each field's hash is multiplied by 397 before the XOR, because * binds tighter than
            // ^; a null field contributes 0.
            return base.GetHashCode()
                ^ (AttributeType != null ? AttributeType.GetHashCode() : 0) * 397
                ^ (AttributeValue != null ? AttributeValue.GetHashCode() : 0) * 397
                ^ (ExternalId != null ? ExternalId.GetHashCode() : 0) * 397;
        }

        public static ModelObjectDiff GetDiff(UserAttribute x1, UserAttribute x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Both objects must be non-null, since x1.ID is read at once. Each differing property is
        /// added under propertyNamePath plus its name, with x1's value first; with an empty path, a
        /// changed type is recorded as "AttributeType". The same diff instance it was given is
        /// returned.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, UserAttribute x1, UserAttribute x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!Equals(x1.ModifiedByUserName, x2.ModifiedByUserName))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!Equals(x1.AttributeType, x2.AttributeType))
                diff.Add(propertyNamePath + "AttributeType", new PropertyValues<String>(x1.AttributeType, x2.AttributeType));
            if (!Equals(x1.AttributeValue, x2.AttributeValue))
                diff.Add(propertyNamePath + "AttributeValue", new PropertyValues<String>(x1.AttributeValue, x2.AttributeValue));
            if (!Equals(x1.ExternalId, x2.ExternalId))
                diff.Add(propertyNamePath + "ExternalId", new PropertyValues<String>(x1.ExternalId, x2.ExternalId));
            return diff;
        }
    }
}
