/*
 * Data contract model of a content library: a named, typed record with an owner, custom property
 * values, tags and static content references, on top of the ID and audit fields of its repository
 * root base. The constructor gives every member a non-null default, so a new instance holds empty
 * lists rather than nulls. Equals and GetHashCode treat the three lists as unordered sets keyed by
 * element ID. GetDiff walks the same members and records each difference in a ModelObjectDiff
 * under a property path, recursing into custom property values whose IDs match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    using Garvovex.Sense.Common.Types;
    using Garvovex.Sense.ExtendedFramework;
    using Garvovex.Sense.ExtendedFramework.Attributes;
    using Garvovex.Sense.ExtendedFramework.Extensions;
    using Garvovex.Backend.SDK.Model.Common;

  

[DataContract]
public class ContentLibrary :
	AbstractRepositoryRootObject
{
	
	/// <summary>
	/// The members tagged InCondensedAttribute (ID, Name and Type) are the same three that
	/// ContentLibraryCondensed carries.
	/// </summary>
	[InCondensedAttribute]
	[DataMember(Name="id")]
	public override Guid ID { get; set; }

	
	[DataMember(Name="createdDate")]
	public override DateTime CreatedDate { get; set; }

	
	[DataMember(Name="modifiedDate")]
	public override DateTime ModifiedDate { get; set; }

	
	[DataMember(Name="modifiedByUserName")]
	public override string ModifiedByUserName { get; set; }

	
	[DataMember(Name="customProperties" )]
	public List<CustomPropertyValue> CustomProperties {get; set;}

	
	/// <summary>
	/// Equals, GetHashCode and GetDiff use only the owner's ID, so changes to other User fields go
	/// unnoticed here.
	/// </summary>
	[DataMember(Name="owner" )]
	public User Owner {get; set;}

	
	[InCondensedAttribute]
	[DataMember(Name="name" )]
	public string Name {get; set;}

	
	[InCondensedAttribute]
	[DataMember(Name="type" )]
	public string Type {get; set;}

	
	/// <summary>
	/// Tags and References are compared only by which element IDs are present, never by element
	/// contents.
	/// </summary>
	[DataMember(Name="tags" )]
	public List<Tag> Tags {get; set;}

	
	[DataMember(Name="references" )]
	public List<StaticContentReference> References {get; set;}


    

    

	public ContentLibrary() {

		ID = new Guid();
		// Both dates start at the same DateTimeUtilities value, so two untouched instances agree
		// on them.
		CreatedDate = DateTimeUtilities.SQLMinValue;
		ModifiedDate = DateTimeUtilities.SQLMinValue;
		ModifiedByUserName = "";
		CustomProperties = new List<CustomPropertyValue>();
		Name = "";
		// Type starts as "Media", matching the default in ContentLibraryCondensed.
		Type = "Media";
		Tags = new List<Tag>();
		References = new List<StaticContentReference>();
	}


	
    #region Object implementation




		public override bool Equals(object obj)
		{
			var o = obj as ContentLibrary;
			// Custom properties must match in count, every ID must find a partner on the other
			// side, and each matched pair must be Equal; e.g. lists with IDs [a,b] and [b,a] are
			// equal when the pairs agree. Order never matters. Name and Type use string.Equals,
			// which is ordinal and case-sensitive.
			return   o != null 
				&& base.Equals(o)
				&& ( CustomProperties == null ? o.CustomProperties == null :  o.CustomProperties != null && CustomProperties.Count == o.CustomProperties.Count && CustomProperties.FullOuterJoin(o.CustomProperties, x => x.ID).All(y => y.Left != null && y.Right!=null && y.Left.Equals(y.Right) ) )
				&& ( Owner == null ? o.Owner == null : o.Owner != null && Owner.ID.Equals( o.Owner.ID ) )
				&& ( Name == null ? o.Name == null : ( Name.Equals ( o.Name ) ) )
				&& ( Type == null ? o.Type == null : ( Type.Equals ( o.Type ) ) )
				&& ( Tags == null ? o.Tags == null :  o.Tags != null && Tags.Count == o.Tags.Count && Tags.FullOuterJoin(o.Tags, x => x.ID).All(y => y.Left != null && y.Right!=null ) )
				&& ( References == null ? o.References == null :  o.References != null && References.Count == o.References.Count && References.FullOuterJoin(o.References, x => x.ID).All(y => y.Left != null && y.Right!=null ) )
				;
		}

		public override int GetHashCode()
		{
			// Each list folds into a single value with XOR, so element order does not change the
			// hash, in line with the order-free Equals. Tags and References hash only IDs and
			// CustomProperties hashes whole elements, mirroring what Equals compares.
			return base.GetHashCode()
				^ ( CustomProperties != null ? CustomProperties.Aggregate(0, (y, z) => y ^ (z.GetHashCode() * 397)) : 0 )
				^ ( Owner != null      ? Owner.ID.GetHashCode() * 397 : 0 )
				^ ( Name != null      ? Name.GetHashCode() * 397 : 0 )
				^ ( Type != null      ? Type.GetHashCode() * 397 : 0 )
				^ ( Tags != null      	? Tags.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode() * 397)) : 0 )
				^ ( References != null      	? References.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode() * 397)) : 0 )
				;
		}

		public static ModelObjectDiff GetDiff(ContentLibrary x1, ContentLibrary x2)
		{
			// The top-level call starts with an empty path, so keys come out as plain member names
			// such as "Name".
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

	    /// <summary>
	    /// The internal overload appends to a diff supplied by the caller under a path prefix,
	    /// which lets a parent object nest this comparison. Both arguments are dereferenced at
	    /// once, so neither may be null.
	    /// </summary>
	    internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ContentLibrary x1, ContentLibrary x2)
		{
			if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			

			if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
			

			if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			

			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : (x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			
			// When exactly one side is null, only this IsNull entry is written and the list
			// contents are not compared.
			if ((x1.CustomProperties != null && x2.CustomProperties == null) || (x1.CustomProperties == null && x2.CustomProperties != null)) diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
			if (x1.CustomProperties != null && x2.CustomProperties != null)
			{
			    // Pairs are grouped by whether both sides exist. For x1 IDs {a,b} and x2 IDs
			    // {b,c}, b is diffed recursively under "CustomProperties[b].", and a single
			    // DiffCount entry records (1,1) for the unmatched a and c.
			    foreach(var matchset in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => x.Left != null && x.Right != null))
			    {
				    if (matchset.Key)
				        matchset.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right));
				    else
					    diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(matchset.Count(m => m.Left != null), matchset.Count(m => m.Right != null)));
			    }
						    
			}

			// The else-if keeps one Owner entry per call: either the null mismatch or the ID
			// change, never both.
			if ((x1.Owner != null && x2.Owner == null) || (x1.Owner == null && x2.Owner != null) ) diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<bool>(x1.Owner == null, x2.Owner == null) );
			else if ( x1.Owner != null && x2.Owner != null && !x1.Owner.ID.Equals( x2.Owner.ID ) ) diff.Add ( propertyNamePath + "Owner.ID" , new PropertyValues<Guid> ( x1.Owner.ID , x2.Owner.ID ) );

			if (!(x1.Name == null ? x2.Name == null : (x1.Name.Equals(x2.Name)))) diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
			

			if (!(x1.Type == null ? x2.Type == null : (x1.Type.Equals(x2.Type)))) diff.Add(propertyNamePath + "Type", new PropertyValues<string>(x1.Type, x2.Type));
			
			if ((x1.Tags != null && x2.Tags == null) || (x1.Tags == null && x2.Tags != null)) diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
			if (x1.Tags != null && x2.Tags != null)
			{
				// Only unmatched IDs are kept. For x1 {a,b} and x2 {b}, the entry is DiffCount
				// (1,0). Equal ID sets add nothing.
				var mismatch = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
				if (mismatch.Count > 0)
						diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(mismatch.Count(m => m.Left != null), mismatch.Count(m => m.Right != null)));
			}

			if ((x1.References != null && x2.References == null) || (x1.References == null && x2.References != null)) diff.Add(propertyNamePath + "References.IsNull", new PropertyValues<bool>(x1.References == null, x2.References == null));
			if (x1.References != null && x2.References != null)
			{
				var mismatch = x1.References.FullOuterJoin(x2.References, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
				if (mismatch.Count > 0)
						diff.Add(propertyNamePath + "References.DiffCount", new PropertyValues<int>(mismatch.Count(m => m.Left != null), mismatch.Count(m => m.Right != null)));
			}
			    
			// This is the same diff object that was passed in, now holding any entries added by
			// this call.
			return diff;
		}

	#endregion

}

}
