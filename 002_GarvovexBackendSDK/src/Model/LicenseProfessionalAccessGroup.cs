/*
 * Holds a named access group as a repository root object that serializes under camelCase
 * data-contract names. Equals and GetHashCode give value equality over the base comparison plus
 * Name. GetDiff lists each differing property, including the audit fields, as a path-keyed entry
 * with the old and new values. The public GetDiff starts an empty diff with no path prefix and
 * hands off to the internal overload, which takes a caller-supplied prefix so its entries can be
 * nested under another object's path.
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
    public class LicenseProfessionalAccessGroup : AbstractRepositoryRootObject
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
        
        [InCondensed]
        [DataMember(Name = "name")]
        public String Name { get; set; }
        
        /// <summary>
        /// A fresh group gets the empty Guid from new Guid(), the DateTimeUtilities.SQLMinValue
        /// timestamps and empty strings, so no property starts null.
        /// </summary>
        public LicenseProfessionalAccessGroup()
        {
            ID = new Guid();
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            Name = "";
        }
        
        public override bool Equals(object obj)
        {
            var x = obj as LicenseProfessionalAccessGroup;
            // Name is compared ordinally and case-sensitively with string.Equals; a null Name
            // matches only another null Name, so null and "" count as different.
            return x != null && base.Equals(x) && ((Name == null) ? x.Name == null : Name.Equals(x.Name));
        }

        public override int GetHashCode()
        {
            // Multiplication binds before XOR, so the result is base hash ^ (Name hash * 397); a
            // null Name adds 0 and leaves the base hash unchanged.
            return base.GetHashCode() ^ (Name != null ? Name.GetHashCode() : 0) * 397;
        }
        
        public static ModelObjectDiff GetDiff(LicenseProfessionalAccessGroup x1, LicenseProfessionalAccessGroup x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
        
        /// <summary>
        /// Both objects are dereferenced without null checks, so neither may be null. Each key is
        /// propertyNamePath followed by the property name, so a prefix of "Group." gives
        /// "Group.Name". With the empty prefix from the public overload, a changed Name is recorded
        /// as "Name" with (x1.Name, x2.Name).
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, LicenseProfessionalAccessGroup x1, LicenseProfessionalAccessGroup x2)
        {
            if(!x1.ID.Equals(x2.ID)) diff.Add(String.Concat(propertyNamePath, "ID"), new PropertyValues<Guid>(x1.ID, x2.ID)); 
            if(!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(String.Concat(propertyNamePath, "CreatedDate"), new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate)); 
            if(!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(String.Concat(propertyNamePath, "ModifiedDate"), new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate)); 
            if(!((x1.ModifiedByUserName == null) ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(String.Concat(propertyNamePath, "ModifiedByUserName"), new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName)); 
            if(!((x1.Name == null) ? x2.Name == null : x1.Name.Equals(x2.Name))) diff.Add(String.Concat(propertyNamePath, "Name"), new PropertyValues<String>(x1.Name, x2.Name)); 
            return diff;
        }
    }
}
