/*
 * Holds the reduced form of a web extension type, carrying only ID, Description and Name with
 * their serialized keys. Its equality, hashing and diffing follow the same rules as the full type,
 * applied to these three fields.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.Common;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// CreatedDate, ModifiedDate and ModifiedByUserName are absent, so a diff between condensed
    /// copies never reports audit changes.
    /// </summary>
    [DataContract]
	public class WebExtensionTypeCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }
		
        [DataMember(Name = "description")]
        public string Description { get; set; }
		
        [DataMember(Name = "name")]
        public string Name { get; set; }
		

		
        /// <summary>
        /// Strings start empty, so a new instance holds no null until a caller assigns one.
        /// </summary>
        public WebExtensionTypeCondensed() 
        {     
            ID = new Guid();
            Description = "";
            Name = "";
        }
		
		
        public override bool Equals(object obj) => obj is WebExtensionTypeCondensed objT 
				&& base.Equals(objT)
                && (ReferenceEquals(Description, null) ? ReferenceEquals(objT.Description, null) : Description.Equals(objT.Description))
                && (ReferenceEquals(Name, null) ? ReferenceEquals(objT.Name, null) : Name.Equals(objT.Name));
		
        /// <summary>
        /// Null strings count as 0, so when both are null the hash is the base value alone.
        /// </summary>
        public override int GetHashCode() =>
            base.GetHashCode() ^
            (ReferenceEquals(Description, null) ? 0 : Description.GetHashCode()) * 397 ^
            (ReferenceEquals(Name, null) ? 0 : Name.GetHashCode()) * 397;
            
        public static ModelObjectDiff GetDiff(WebExtensionTypeCondensed x1, WebExtensionTypeCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
		
        /// <summary>
        /// The prefix is prepended without a separator. Both x1 and x2 must be non-null, because
        /// their properties are read directly.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, WebExtensionTypeCondensed x1, WebExtensionTypeCondensed x2)
        {
            // AbstractCondensedRepositoryRootObject
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
				
            // WebExtensionTypeCondensed
            if (!(ReferenceEquals(x1.Description, null)
				? ReferenceEquals(x2.Description, null)
				: x1.Description.Equals(x2.Description)))
                diff.Add(propertyNamePath + "Description", new PropertyValues<string>(x1.Description, x2.Description));
				
            if (!(ReferenceEquals(x1.Name, null)
				? ReferenceEquals(x2.Name, null)
				: x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
				
            // Returns the caller's diff object, so nested calls add to one collection.
            return diff;
        }
		
    }
}
