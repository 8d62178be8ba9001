/*
 * Describes a web extension type as a serializable repository record, with equality, hashing and a
 * property-by-property diff against another instance. Equality and hashing combine the base class
 * result with the two string fields. The diff checks the inherited identity and audit fields
 * itself and records each mismatch under a path-prefixed name.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.Common;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// The members tagged InCondensed (ID, Description, Name) are the same three fields that
    /// WebExtensionTypeCondensed carries.
    /// </summary>
    [DataContract]
	public class WebExtensionType : AbstractRepositoryRootObject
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
        [DataMember(Name = "description")]
        public string Description { get; set; }
		
		[InCondensed]
        [DataMember(Name = "name")]
        public string Name { get; set; }
		

		
        /// <summary>
        /// Strings start empty, so a new instance holds no null until a caller assigns one.
        /// </summary>
        public WebExtensionType() 
        {     
            ID = new Guid();
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            Description = "";
            Name = "";
        }
		
		
        /// <summary>
        /// string.Equals is ordinal and case-sensitive. Two nulls count as equal, but null against
        /// "" does not.
        /// </summary>
        public override bool Equals(object obj) => obj is WebExtensionType objT 
				&& base.Equals(objT)
                && (ReferenceEquals(Description, null) ? ReferenceEquals(objT.Description, null) : Description.Equals(objT.Description))
                && (ReferenceEquals(Name, null) ? ReferenceEquals(objT.Name, null) : Name.Equals(objT.Name));
		
        /// <summary>
        /// Multiplication binds tighter than ^, so this is base ^ (Description hash * 397) ^ (Name
        /// hash * 397). A null string adds 0, which keeps two-null instances hashing alike.
        /// </summary>
        public override int GetHashCode() =>
            base.GetHashCode() ^
            (ReferenceEquals(Description, null) ? 0 : Description.GetHashCode()) * 397 ^
            (ReferenceEquals(Name, null) ? 0 : Name.GetHashCode()) * 397;
            
        /// <summary>
        /// Starts a fresh diff with no prefix, so keys are plain names such as "Name".
        /// </summary>
        public static ModelObjectDiff GetDiff(WebExtensionType x1, WebExtensionType x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
		
        /// <summary>
        /// The prefix is joined with no separator, so a caller must pass "Type." to get
        /// "Type.Name". A null x1 or x2 throws NullReferenceException.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, WebExtensionType x1, WebExtensionType x2)
        {
            // AbstractRepositoryRootObject
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            // DateTime.Equals compares ticks only, so dates that differ only in Kind add no entry.
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(ReferenceEquals(x1.ModifiedByUserName, null)
				? ReferenceEquals(x2.ModifiedByUserName, null)
				: x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
				
            // WebExtensionType
            if (!(ReferenceEquals(x1.Description, null)
				? ReferenceEquals(x2.Description, null)
				: x1.Description.Equals(x2.Description)))
                diff.Add(propertyNamePath + "Description", new PropertyValues<string>(x1.Description, x2.Description));
				
            if (!(ReferenceEquals(x1.Name, null)
				? ReferenceEquals(x2.Name, null)
				: x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
				
            // Returns the diff that was passed in. It stays empty when nothing differs.
            return diff;
        }
		
    }
}
