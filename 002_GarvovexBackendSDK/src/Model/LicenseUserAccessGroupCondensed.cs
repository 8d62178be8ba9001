/*
 * Condensed counterpart of LicenseUserAccessGroup that holds only ID and Name, serialized under
 * the keys "id" and "name". Equality, hashing and GetDiff follow the same pattern as the full
 * type, limited to these two properties.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class LicenseUserAccessGroupCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        public LicenseUserAccessGroupCondensed()
        {
            ID = default(Guid);
            Name = "";
        }

        public override bool Equals(object obj)
        {
            var otherLicenseUserAccessGroupCondensed = obj as LicenseUserAccessGroupCondensed;
            if (otherLicenseUserAccessGroupCondensed == null) return false;
            if (!base.Equals(otherLicenseUserAccessGroupCondensed)) return false;
            // Runs only after the base comparison has passed, and compares Name null-safely with
            // ordinal string equality.
            if (!(Name == null ? otherLicenseUserAccessGroupCondensed.Name == null : Name.Equals(otherLicenseUserAccessGroupCondensed.Name))) return false;
            return true;
        }

        public override int GetHashCode()
        {
            // Computed as base ^ (nameHash * 397), from the same inputs that Equals uses.
            int result = base.GetHashCode() ^ (Name != null ? Name.GetHashCode() : 0) * 397;
            return result;
        }

        public static ModelObjectDiff GetDiff(LicenseUserAccessGroupCondensed x1, LicenseUserAccessGroupCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Only ID and Name are diffed. Each key is propertyNamePath plus the property name, and
        /// both x1 and x2 must be non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseUserAccessGroupCondensed x1, LicenseUserAccessGroupCondensed x2)
        {
            if (!(x1.ID.Equals(x2.ID))) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name))) diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            return diff;
        }
    }
}
