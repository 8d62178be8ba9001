/*
 * Condensed form of LicenseUserAccessType that carries only ID, serialized as "id". After a type
 * check, equality and hashing defer entirely to the base class, and GetDiff compares ID alone.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class LicenseUserAccessTypeCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }


        public LicenseUserAccessTypeCondensed()
        {
            ID = default(Guid);
        }

        public override bool Equals(object obj)
        {
            // The as cast yields null for a null argument or for an object that is not a
            // LicenseUserAccessTypeCondensed, and both cases return false.
            var otherLicenseUserAccessTypeCondensed = obj as LicenseUserAccessTypeCondensed;
            if (otherLicenseUserAccessTypeCondensed == null) return false;
            if (!base.Equals(otherLicenseUserAccessTypeCondensed)) return false;
            return true;
        }

        public override int GetHashCode()
        {
            int result = base.GetHashCode();
            return result;
        }

        public static ModelObjectDiff GetDiff(LicenseUserAccessTypeCondensed x1, LicenseUserAccessTypeCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Adds at most one entry, keyed as propertyNamePath + "ID". Both arguments must be
        /// non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseUserAccessTypeCondensed x1, LicenseUserAccessTypeCondensed x2)
        {
            if (!(x1.ID.Equals(x2.ID))) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            return diff;
        }
    }
}
