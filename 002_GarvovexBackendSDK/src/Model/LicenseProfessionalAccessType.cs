/*
 * Describes an access type tied to an optional User, with a last-used time, a quarantine flag and
 * a quarantine end time, as a serializable repository root object. Equality reaches into the
 * related User only through its ID, so two instances holding different User objects with the same
 * ID are equal. GetDiff checks the audit fields first and then the type's own fields. It reports a
 * User reference change either as a flip in null state or as an ID change. The public overload
 * starts with an empty diff and no prefix, while the internal one accepts a caller's prefix.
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
    public class LicenseProfessionalAccessType : AbstractRepositoryRootObject
    {
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }
        
        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }
        
        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }
        
        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }
        
        [DataMember(Name = "user")]
        public User User { get; set; }
        
        [DataMember(Name = "lastUsed")]
        public DateTime LastUsed { get; set; }
        
        [DataMember(Name = "quarantined")]
        public Boolean Quarantined { get; set; }
        
        [DataMember(Name = "quarantineEnd")]
        public DateTime QuarantineEnd { get; set; }
        
        
        /// <summary>
        /// User is left unset and so starts null; the three timestamps start at
        /// DateTimeUtilities.SQLMinValue.
        /// </summary>
        public LicenseProfessionalAccessType() : base()
        {
            ID = new Guid();
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            LastUsed = DateTimeUtilities.SQLMinValue;
            QuarantineEnd = DateTimeUtilities.SQLMinValue;
        }
        
        public override bool Equals(object obj)
        {
            var x = obj as LicenseProfessionalAccessType;
            // The User check is null-safe on both sides: both null is equal and one null is
            // unequal. Otherwise only the two User IDs are compared, never the User objects' other
            // fields.
            return x != null && base.Equals(x) && ((User == null) ? x.User == null : x.User != null && User.ID.Equals(x.User.ID)) && LastUsed.Equals(x.LastUsed) && Quarantined.Equals(x.Quarantined);
        }
        
        public override int GetHashCode()
        {
            // Each term is multiplied by 397 before the XOR. A null User adds 0, and Quarantined
            // adds 397 when true and 0 when false, since a bool hashes to 1 or 0. In the default
            // unchecked context the products wrap instead of throwing.
            return base.GetHashCode() ^ (User != null ? User.ID.GetHashCode() : 0) * 397 ^ LastUsed.GetHashCode()*397 ^ Quarantined.GetHashCode()*397;
        }
        
        public static ModelObjectDiff GetDiff(LicenseProfessionalAccessType x1, LicenseProfessionalAccessType x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
        
        /// <summary>
        /// Neither argument may be null, because both are dereferenced directly; each key is the
        /// prefix followed by the property name.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, LicenseProfessionalAccessType x1, LicenseProfessionalAccessType x2)
        {
            if(!x1.ID.Equals(x2.ID)) diff.Add(String.Concat(propertyNamePath, "ID"), new PropertyValues<Guid>(x1.ID, x2.ID)); 
            if(!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(String.Concat(propertyNamePath, "CreatedDate"), new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate)); 
            if(!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(String.Concat(propertyNamePath, "ModifiedDate"), new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate)); 
            if(!((x1.ModifiedByUserName == null) ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(String.Concat(propertyNamePath, "ModifiedByUserName"), new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName)); 
            // When exactly one User is null, the entry "User.IsNull" holds the two null flags, for
            // example (true, false) when only x2 has a User. "User.ID" is compared only when both
            // Users are present, so an ID is never read through a null reference.
            if((x1.User == null && x2.User != null) || (x1.User != null && x2.User == null)) diff.Add(string.Concat(propertyNamePath, "User.IsNull"), new PropertyValues<Boolean>(x1.User == null, x2.User == null)); else if(x1.User != null && x2.User != null && !x1.User.ID.Equals(x2.User.ID)) diff.Add(String.Concat(propertyNamePath, "User.ID"), new PropertyValues<Guid>(x1.User.ID, x2.User.ID));
            
            if(!x1.LastUsed.Equals(x2.LastUsed)) diff.Add(String.Concat(propertyNamePath, "LastUsed"), new PropertyValues<DateTime>(x1.LastUsed, x2.LastUsed)); 
            if(!x1.Quarantined.Equals(x2.Quarantined)) diff.Add(String.Concat(propertyNamePath, "Quarantined"), new PropertyValues<Boolean>(x1.Quarantined, x2.Quarantined)); 
            return diff;
        }

    }
}
