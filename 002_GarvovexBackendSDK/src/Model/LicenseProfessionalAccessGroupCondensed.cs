/*
 * Carries only the ID and Name of an access group, the two members the full group class tags with
 * InCondensed, as a lighter serializable object. It uses the same equality, hashing and diff
 * scheme as the full class. GetDiff compares just those two properties and records the old and new
 * value for each one that differs.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;


namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class LicenseProfessionalAccessGroupCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "name")]
        public String Name { get; set; }

        /// <summary>
        /// Starts with the empty Guid and an empty Name, so a new instance never has a null Name.
        /// </summary>
        public LicenseProfessionalAccessGroupCondensed()
        {
            ID = new Guid();
            Name = "";
        }

        public override bool Equals(object obj)
        {
            var x = obj as LicenseProfessionalAccessGroupCondensed;
            return x != null && base.Equals(x) && ((Name == null) ? x.Name == null : Name.Equals(x.Name));
        }

        public override int GetHashCode()
        {
            // A null Name contributes 0, so the hash then equals the base hash; otherwise it is
            // base hash ^ (Name hash * 397).
            return base.GetHashCode() ^ (Name != null ? Name.GetHashCode() : 0) * 397;
        }
        
        public static ModelObjectDiff GetDiff(LicenseProfessionalAccessGroupCondensed x1, LicenseProfessionalAccessGroupCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
        
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, LicenseProfessionalAccessGroupCondensed x1, LicenseProfessionalAccessGroupCondensed x2)
        {
            if(!x1.ID.Equals(x2.ID)) diff.Add(String.Concat(propertyNamePath, "ID"), new PropertyValues<Guid>(x1.ID, x2.ID)); 
            // Null-safe string check: two nulls count as equal, while null against "" is recorded
            // as a difference.
            if(!((x1.Name == null) ? x2.Name == null : x1.Name.Equals(x2.Name))) diff.Add(String.Concat(propertyNamePath, "Name"), new PropertyValues<String>(x1.Name, x2.Name)); 
            return diff;
        }
    }
}
