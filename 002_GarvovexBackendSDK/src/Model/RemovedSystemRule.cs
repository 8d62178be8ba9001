/*
 * Models a full repository record that pairs SeedId with a Version number, with serialization
 * names, defaults, equality, hashing and a field-by-field diff. Beyond base.Equals, Equals and
 * GetHashCode use only SeedId and Version. GetDiff also reports ID, both dates and
 * ModifiedByUserName.
 */
using Garvovex.Sense.Common.Types;
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class RemovedSystemRule : AbstractRepositoryRootObject 
    {
        /// <summary>
        /// ID is the only property here marked InCondensedAttribute, and RemovedSystemRuleCondensed
        /// likewise declares only ID.
        /// </summary>
        [InCondensedAttribute]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        [DataMember(Name = "seedId")]
        public Guid SeedId { get; set; }

        [DataMember(Name = "version")]
        public int Version { get; set; }

        /// <summary>
        /// The dates start at DateTimeUtilities.SQLMinValue and the user name as an empty string.
        /// SeedId and Version are not set here and keep their type defaults.
        /// </summary>
        public RemovedSystemRule()
        {
            ID = new Guid();
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
        }

        public override bool Equals(object obj) 
        {
            var other = obj as RemovedSystemRule;
            
            return other != null && base.Equals(other) && 
                SeedId.Equals(other.SeedId) && 
                Version.Equals(other.Version);
        }

        public override int GetHashCode()
        {
            // An int's hash is its own value, so Version 3 contributes 3 * 397 = 1191 to the XOR.
            return base.GetHashCode() ^ SeedId.GetHashCode() * 397 ^ Version.GetHashCode() * 397;
        }

        public static ModelObjectDiff GetDiff(RemovedSystemRule x1, RemovedSystemRule x2) 
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Keys are propertyNamePath plus the property name, with no deeper nesting because every
        /// field here is a plain value or string. Both arguments must be non-null, since x1.ID is
        /// read at once.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, RemovedSystemRule x1, RemovedSystemRule x2) 
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

            // ModifiedByUserName is the only field here that needs a null-safe check; the others
            // are value types.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            if (!x1.SeedId.Equals(x2.SeedId))
                diff.Add(propertyNamePath + "SeedId", new PropertyValues<Guid>(x1.SeedId, x2.SeedId));

            if (!x1.Version.Equals(x2.Version))
                diff.Add(propertyNamePath + "Version", new PropertyValues<int>(x1.Version, x2.Version));

            return diff;
        }
    }
}
