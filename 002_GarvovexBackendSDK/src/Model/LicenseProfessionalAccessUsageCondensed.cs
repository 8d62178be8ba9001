/*
 * Keeps only the ID of a usage record, the single member the full usage class tags with
 * InCondensed, and implements ILicenseAccessUsageCondensed. Equality and hashing defer wholly to
 * the base class, and GetDiff can report only an ID change.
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
    public class LicenseProfessionalAccessUsageCondensed : AbstractCondensedRepositoryRootObject, ILicenseAccessUsageCondensed
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        public LicenseProfessionalAccessUsageCondensed() : base()
        {
            // new Guid() gives Guid.Empty, so a fresh instance has the empty ID until one is
            // assigned.
            ID = new Guid();
        }
        
        public override bool Equals(object obj)
        {
            var x = obj as LicenseProfessionalAccessUsageCondensed;
            // Adds no field checks of its own, so two instances are equal exactly when base.Equals
            // says so, and the hash below matches that by using only the base hash.
            return x != null && base.Equals(x);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static ModelObjectDiff GetDiff(LicenseProfessionalAccessUsageCondensed x1, LicenseProfessionalAccessUsageCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
        
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, LicenseProfessionalAccessUsageCondensed x1, LicenseProfessionalAccessUsageCondensed x2)
        {
            // Keyed as the prefix plus "ID", holding the old and new IDs.
            if(!x1.ID.Equals(x2.ID)) diff.Add(String.Concat(propertyNamePath, "ID"), new PropertyValues<Guid>(x1.ID, x2.ID)); 
            if(!x1.ID.Equals(x2.ID)) diff.Add(String.Concat(propertyNamePath, "ID"), new PropertyValues<Guid>(x1.ID, x2.ID)); 

            // Returns the caller's diff instance rather than a copy, so the entries land in the
            // shared diff.
            return diff;
        }
    }
}
