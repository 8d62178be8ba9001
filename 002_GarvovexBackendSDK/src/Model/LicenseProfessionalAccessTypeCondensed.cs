/*
 * Keeps only the ID of an access type, the single member the full type class tags with
 * InCondensed, as a serializable condensed object. Equality, hashing and GetDiff all rest on that
 * ID and on whatever the base class compares.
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
    public class LicenseProfessionalAccessTypeCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }
        
        public LicenseProfessionalAccessTypeCondensed() : base()
        {
            // new Guid() gives Guid.Empty, so two instances whose IDs were never assigned have
            // equal IDs.
            ID = new Guid();
        }
        
        public override bool Equals(object obj)
        {
            var x = obj as LicenseProfessionalAccessTypeCondensed;
            return x != null && base.Equals(x);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static ModelObjectDiff GetDiff(LicenseProfessionalAccessTypeCondensed x1, LicenseProfessionalAccessTypeCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
        
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, LicenseProfessionalAccessTypeCondensed x1, LicenseProfessionalAccessTypeCondensed x2)
        {
            // A changed ID is the only entry this diff can record, keyed as the prefix plus "ID".
            if(!x1.ID.Equals(x2.ID)) diff.Add(String.Concat(propertyNamePath, "ID"), new PropertyValues<Guid>(x1.ID, x2.ID)); 
            
            return diff;
        }
    }
}
