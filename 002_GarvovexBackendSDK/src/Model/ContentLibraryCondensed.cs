/*
 * Data contract model holding only the ID, name and type of a content library, with defaults,
 * equality, hashing and diffing written in the same style as the full ContentLibrary and limited
 * to these three members.
 */
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    using Garvovex.Sense.Common.Types;
    using Garvovex.Sense.ExtendedFramework;
    using Garvovex.Sense.ExtendedFramework.Attributes;
    using Garvovex.Sense.ExtendedFramework.Extensions;
    using Garvovex.Backend.SDK.Model.Common;

  

[DataContract]
public class ContentLibraryCondensed :
	AbstractCondensedRepositoryRootObject
{
	
	[DataMember(Name="id")]
	public override Guid ID { get; set; }

	
	[DataMember(Name="name" )]
	public string Name {get; set;}

	
	[DataMember(Name="type" )]
	public string Type {get; set;}


    

    

	/// <summary>
	/// Name and Type start non-null, with Type defaulting to "Media" as in the full model.
	/// </summary>
	public ContentLibraryCondensed() {

		ID = new Guid();
		Name = "";
		Type = "Media";
	}


	
    #region Object implementation




		public override bool Equals(object obj)
		{
			var o = obj as ContentLibraryCondensed;
			// Equality depends on base.Equals plus ordinal, case-sensitive comparison of Name and
			// Type. A null Name equals only another null Name.
			return   o != null 
				&& base.Equals(o)
				&& ( Name == null ? o.Name == null : ( Name.Equals ( o.Name ) ) )
				&& ( Type == null ? o.Type == null : ( Type.Equals ( o.Type ) ) )
				;
		}

		public override int GetHashCode()
		{
			// Null members contribute 0, so a null Name and an empty one can still produce
			// different hashes.
			return base.GetHashCode()
				^ ( Name != null      ? Name.GetHashCode() * 397 : 0 )
				^ ( Type != null      ? Type.GetHashCode() * 397 : 0 )
				;
		}

		public static ModelObjectDiff GetDiff(ContentLibraryCondensed x1, ContentLibraryCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

	    /// <summary>
	    /// Unlike Equals, this compares ID directly and adds one entry per differing member. Both
	    /// arguments must be non-null.
	    /// </summary>
	    internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ContentLibraryCondensed x1, ContentLibraryCondensed x2)
		{
			if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			

			if (!(x1.Name == null ? x2.Name == null : (x1.Name.Equals(x2.Name)))) diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
			

			if (!(x1.Type == null ? x2.Type == null : (x1.Type.Equals(x2.Type)))) diff.Add(propertyNamePath + "Type", new PropertyValues<string>(x1.Type, x2.Type));
			
			    
			return diff;
		}

	#endregion

}

}
