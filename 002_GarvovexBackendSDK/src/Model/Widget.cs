/*
 * Defines a data-contract model for a web extension record, with value equality, a matching hash
 * code and a property-by-property diff. The constructor fills every string and collection with an
 * empty value, and leaves Owner, Library and ExtensionType null. Equals and GetHashCode combine
 * the base class result with this class's own properties. In both, referenced objects count only
 * by ID and collections are compared without regard to order. GetDiff walks the properties in a
 * fixed order and writes each difference into one shared ModelObjectDiff under a dotted path,
 * recursing into custom properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model
{

	/// <summary>
	/// Each DataMember name sets the key used on the wire, so renaming a C# property does not
	/// change the serialized form, but changing a Name string does.
	/// </summary>
	[DataContract]
	public class Widget : AbstractRepositoryRootObject
	{
	  [InCondensedAttribute]
	  [DataMember(Name = "id")]
	  public override Guid ID { get; set; }

	  [DataMember(Name = "createdDate")]
	  public override DateTime CreatedDate { get; set; }

	  [DataMember(Name = "modifiedDate")]
	  public override DateTime ModifiedDate { get; set; }

	  [DataMember(Name = "modifiedByUserName")]
	  public override string ModifiedByUserName { get; set; }

	  /// <summary>
	  /// Equals and GetDiff pair these entries by their ID and then compare each pair in full, so
	  /// the order of the list never matters.
	  /// </summary>
	  [DataMember(Name = "customProperties")]
	  public List<CustomPropertyValue> CustomProperties { get; set; }

	  /// <summary>
	  /// Only the owner's ID takes part in Equals, GetHashCode and GetDiff, so other differences
	  /// inside the user object are ignored.
	  /// </summary>
	  [DataMember(Name = "owner")]
	  public User Owner { get; set; }

	  [InCondensedAttribute]
	  [DataMember(Name = "name")]
	  public string Name { get; set; }

	  /// <summary>
	  /// Only tag IDs matter in Equals, GetHashCode and GetDiff, so two widgets whose tags share
	  /// IDs but differ in other content are equal.
	  /// </summary>
	  [DataMember(Name = "tags")]
	  public List<Tag> Tags { get; set; }

	  /// <summary>
	  /// Equals sorts both arrays before comparing them, so ["b","a"] equals ["a","b"], while
	  /// ["a","a"] differs from ["a","b"] because of the sequence check after sorting.
	  /// </summary>
	  [DataMember(Name = "assets")]
	  public string[] Assets { get; set; }

	  [InCondensedAttribute]
	  [DataMember(Name = "description")]
	  public string Description { get; set; }

	  [InCondensedAttribute]
	  [DataMember(Name = "version")]
	  public string Version { get; set; }

	  [DataMember(Name = "author")]
	  public string Author { get; set; }

	  /// <summary>
	  /// Like ExtensionType, this is compared only by its ID.
	  /// </summary>
	  [InCondensedAttribute]
	  [DataMember(Name = "library")]
	  public WebExtensionLibrary Library { get; set; }

	  [DataMember(Name = "contact")]
	  public string Contact { get; set; }

	  [DataMember(Name = "contributors")]
	  public string Contributors { get; set; }

	  [InCondensedAttribute]
	  [DataMember(Name = "extensionType")]
	  public WebExtensionType ExtensionType { get; set; }

	  [DataMember(Name = "predecessor")]
	  public string Predecessor { get; set; }

	  [InCondensedAttribute]
	  [DataMember(Name = "externalId")]
	  public string ExternalId { get; set; }

	  [InCondensedAttribute]
	  [DataMember(Name = "image")]
	  public string Image { get; set; }

	  [InCondensedAttribute]
	  [DataMember(Name = "released")]
	  public bool Released { get; set; }

	  [DataMember(Name = "metaData")]
	  public string MetaData { get; set; }

	  /// <summary>
	  /// Non-null defaults let a freshly built widget skip the null branches in Equals, GetHashCode
	  /// and GetDiff; the three object references stay null until they are assigned.
	  /// </summary>
	  public Widget()
	  {
	    ID = new Guid();
	    CreatedDate = DateTimeUtilities.SQLMinValue;
	    ModifiedDate = DateTimeUtilities.SQLMinValue;
	    ModifiedByUserName = "";
	    CustomProperties = new List<CustomPropertyValue>();
	    Name = "";
	    Tags = new List<Tag>();
	    Assets = new string[0];
	    Description = "";
	    Version = "";
	    Author = "";
	    Contact = "";
	    Contributors = "";
	    Predecessor = "";
	    ExternalId = "";
	    Image = "";
	    Released = false;
	    MetaData = "";
	  }

	  /// <summary>
	  /// Each string is compared with ordinal, case-sensitive string equality. For each nullable
	  /// member, null matches only null. Collections must first have equal counts. Then every
	  /// ID-joined pair must have both sides present, which rejects an ID found on only one side.
	  /// </summary>
	  public override bool Equals(object obj)
	  {
	    var x2 = obj as Widget;
	    return x2 != null
	      && base.Equals(x2)
	      && (CustomProperties == null ? x2.CustomProperties == null : x2.CustomProperties != null && CustomProperties.Count == x2.CustomProperties.Count && CustomProperties.FullOuterJoin(x2.CustomProperties, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right)))
	      && (Owner == null ? x2.Owner == null : x2.Owner != null && Owner.ID.Equals(x2.Owner.ID))
	      && (Name == null ? x2.Name == null : Name.Equals(x2.Name))
	      && (Tags == null ? x2.Tags == null : x2.Tags != null && Tags.Count == x2.Tags.Count && Tags.FullOuterJoin(x2.Tags, y => y.ID).All(y => y.Left != null && y.Right != null))
	      && (Assets == null ? x2.Assets == null : x2.Assets != null && Assets.Length == x2.Assets.Length && Assets.OrderBy(y => y).SequenceEqual(x2.Assets.OrderBy(y => y)))
	      && (Description == null ? x2.Description == null : Description.Equals(x2.Description))
	      && (Version == null ? x2.Version == null : Version.Equals(x2.Version))
	      && (Author == null ? x2.Author == null : Author.Equals(x2.Author))
	      && (Library == null ? x2.Library == null : x2.Library != null && Library.ID.Equals(x2.Library.ID))
	      && (Contact == null ? x2.Contact == null : Contact.Equals(x2.Contact))
	      && (Contributors == null ? x2.Contributors == null : Contributors.Equals(x2.Contributors))
	      && (ExtensionType == null ? x2.ExtensionType == null : x2.ExtensionType != null && ExtensionType.ID.Equals(x2.ExtensionType.ID))
	      && (Predecessor == null ? x2.Predecessor == null : Predecessor.Equals(x2.Predecessor))
	      && (ExternalId == null ? x2.ExternalId == null : ExternalId.Equals(x2.ExternalId))
	      && (Image == null ? x2.Image == null : Image.Equals(x2.Image))
	      && Released.Equals(x2.Released)
	      && (MetaData == null ? x2.MetaData == null : MetaData.Equals(x2.MetaData)
	    );
	  }
	  
	  /// <summary>
	  /// Because of precedence, each scalar term is multiplied by 397 before the XOR. Collection
	  /// terms XOR per-item hashes, which makes them independent of item order, in line with
	  /// Equals. Tags hash by ID and owner, library and type by ID, matching what Equals compares.
	  /// </summary>
	  public override int GetHashCode()
	  {
	      return base.GetHashCode()
	        ^ (CustomProperties != null ? CustomProperties.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)
	        ^ (Owner != null ? Owner.ID.GetHashCode() : 0) * 397
	        ^ (Name != null ? Name.GetHashCode() : 0) * 397
	        ^ (Tags != null ? Tags.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0)
	        ^ (Assets != null ? Assets.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)
	        ^ (Description != null ? Description.GetHashCode() : 0) * 397
	        ^ (Version != null ? Version.GetHashCode() : 0) * 397
	        ^ (Author != null ? Author.GetHashCode() : 0) * 397
	        ^ (Library != null ? Library.ID.GetHashCode() : 0) * 397
	        ^ (Contact != null ? Contact.GetHashCode() : 0) * 397
	        ^ (Contributors != null ? Contributors.GetHashCode() : 0) * 397
	        ^ (ExtensionType != null ? ExtensionType.ID.GetHashCode() : 0) * 397
	        ^ (Predecessor != null ? Predecessor.GetHashCode() : 0) * 397
	        ^ (ExternalId != null ? ExternalId.GetHashCode() : 0) * 397
	        ^ (Image != null ? Image.GetHashCode() : 0) * 397
	        ^ Released.GetHashCode() * 397
	        ^ (MetaData != null ? MetaData.GetHashCode() : 0) * 397;
	    }
	    /// <summary>
	    /// Starts with an empty diff and no path prefix, so top-level keys are bare property names
	    /// such as "Name". Both arguments must be non-null, because the first check reads x1.ID and
	    /// x2.ID.
	    /// </summary>
	    public static ModelObjectDiff GetDiff(Widget x1, Widget x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
		
		/// <summary>
		/// The propertyNamePath prefix lets a parent object nest this widget's keys under its own
		/// path. Entries are added to the caller's diff and the same instance is returned.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, Widget x1, Widget x2)
		{
			if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + nameof(ID), new PropertyValues<Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + nameof(CreatedDate), new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + nameof(ModifiedDate), new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if ((x1.ModifiedByUserName == null ? x2.ModifiedByUserName != null : !x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + nameof(ModifiedByUserName), new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			
			// When exactly one side is null, only an ".IsNull" entry is recorded; the
			// element-level comparison below runs only when both lists exist.
			if ((x1.CustomProperties == null && x2.CustomProperties != null) || (x1.CustomProperties != null && x2.CustomProperties == null)) diff.Add(propertyNamePath + nameof(CustomProperties) + ".IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
			if (x1.CustomProperties != null && x2.CustomProperties != null)
			{
				// Grouping splits joined rows into matched pairs (key true) and one-sided rows
				// (key false). A group is produced only if it has rows, so no DiffCount entry
				// appears when every ID matches.
				foreach (var joinGroup in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => x.Left != null && x.Right != null))
				{
					if (joinGroup.Key)
					{
						// Matched pairs recurse with a key such as "CustomProperties[<id>]." so
						// nested property names hang below that entry's ID.
						joinGroup.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + nameof(CustomProperties) + "[" + match.Left.ID + "].", match.Left, match.Right));
					}
					else
					{
						// The values are how many unmatched rows came from x1 and from x2. For
						// example, IDs {A,B} against {B,C} leave rows A (left only) and C (right
						// only), giving (1, 1).
						diff.Add(propertyNamePath + nameof(CustomProperties) + ".DiffCount", new PropertyValues<int>(joinGroup.Count(m => m.Left != null), joinGroup.Count(m => m.Right != null)));
					}
				}
			}
			
			// The else-if means a null mismatch is reported only as ".IsNull", and the ID is
			// compared only when both owners exist.
			if ((x1.Owner == null && x2.Owner != null) || (x1.Owner != null && x2.Owner == null)) diff.Add(propertyNamePath + nameof(Owner) + ".IsNull", new PropertyValues<bool>(x1.Owner == null, x2.Owner == null));
			else if (x1.Owner != null && x2.Owner != null && !x1.Owner.ID.Equals(x2.Owner.ID)) diff.Add(propertyNamePath + nameof(Owner) + "." + nameof(User.ID), new PropertyValues<Guid>(x1.Owner.ID, x2.Owner.ID));
			if ((x1.Name == null ? x2.Name != null : !x1.Name.Equals(x2.Name))) diff.Add(propertyNamePath + nameof(Name), new PropertyValues<string>(x1.Name, x2.Name));
			
			if ((x1.Tags == null && x2.Tags != null) || (x1.Tags != null && x2.Tags == null)) diff.Add(propertyNamePath + nameof(Tags) + ".IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
			if (x1.Tags != null && x2.Tags != null)
			{
				// Only membership by tag ID is diffed; matched tags are not looked into. Tags
				// {A,B} against {B,C} give DiffCount (1, 1).
				var joins = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
				if (joins.Count > 0)
				{
					diff.Add(propertyNamePath + nameof(Tags) + ".DiffCount", new PropertyValues<int>(joins.Count(m => m.Left != null), joins.Count(m => m.Right != null)));
				}
			}
			
			if ((x1.Assets == null && x2.Assets != null) || (x1.Assets != null && x2.Assets == null)) diff.Add(propertyNamePath + nameof(Assets) + ".IsNull", new PropertyValues<bool>(x1.Assets == null, x2.Assets == null));
			if (x1.Assets != null && x2.Assets != null)
			{
				// Assets are joined on the string itself, so only the set of distinct values on
				// each side is compared. Unlike Equals, a count-only change such as ["a","a"]
				// against ["a"] records nothing here.
				var joins = x1.Assets.FullOuterJoin(x2.Assets, x => x).Where(x => x.Left == null || x.Right == null).ToList();
				if (joins.Count > 0)
				{
					diff.Add(propertyNamePath + nameof(Assets) + ".DiffCount", new PropertyValues<int>(joins.Count(m => m.Left != null), joins.Count(m => m.Right != null)));
				}
			}
			
			if ((x1.Description == null ? x2.Description != null : !x1.Description.Equals(x2.Description))) diff.Add(propertyNamePath + nameof(Description), new PropertyValues<string>(x1.Description, x2.Description));
			if ((x1.Version == null ? x2.Version != null : !x1.Version.Equals(x2.Version))) diff.Add(propertyNamePath + nameof(Version), new PropertyValues<string>(x1.Version, x2.Version));
			if ((x1.Author == null ? x2.Author != null : !x1.Author.Equals(x2.Author))) diff.Add(propertyNamePath + nameof(Author), new PropertyValues<string>(x1.Author, x2.Author));
			// Library and ExtensionType follow the same pattern as Owner: either a null mismatch
			// entry or an ID entry, never both.
			if ((x1.Library == null && x2.Library != null) || (x1.Library != null && x2.Library == null)) diff.Add(propertyNamePath + nameof(Library) + ".IsNull", new PropertyValues<bool>(x1.Library == null, x2.Library == null));
			else if (x1.Library != null && x2.Library != null && !x1.Library.ID.Equals(x2.Library.ID)) diff.Add(propertyNamePath + nameof(Library) + "." + nameof(WebExtensionLibrary.ID), new PropertyValues<Guid>(x1.Library.ID, x2.Library.ID));
			if ((x1.Contact == null ? x2.Contact != null : !x1.Contact.Equals(x2.Contact))) diff.Add(propertyNamePath + nameof(Contact), new PropertyValues<string>(x1.Contact, x2.Contact));
			if ((x1.Contributors == null ? x2.Contributors != null : !x1.Contributors.Equals(x2.Contributors))) diff.Add(propertyNamePath + nameof(Contributors), new PropertyValues<string>(x1.Contributors, x2.Contributors));
			if ((x1.ExtensionType == null && x2.ExtensionType != null) || (x1.ExtensionType != null && x2.ExtensionType == null)) diff.Add(propertyNamePath + nameof(ExtensionType) + ".IsNull", new PropertyValues<bool>(x1.ExtensionType == null, x2.ExtensionType == null));
			else if (x1.ExtensionType != null && x2.ExtensionType != null && !x1.ExtensionType.ID.Equals(x2.ExtensionType.ID)) diff.Add(propertyNamePath + nameof(ExtensionType) + "." + nameof(WebExtensionType.ID), new PropertyValues<Guid>(x1.ExtensionType.ID, x2.ExtensionType.ID));
			if ((x1.Predecessor == null ? x2.Predecessor != null : !x1.Predecessor.Equals(x2.Predecessor))) diff.Add(propertyNamePath + nameof(Predecessor), new PropertyValues<string>(x1.Predecessor, x2.Predecessor));
			if ((x1.ExternalId == null ? x2.ExternalId != null : !x1.ExternalId.Equals(x2.ExternalId))) diff.Add(propertyNamePath + nameof(ExternalId), new PropertyValues<string>(x1.ExternalId, x2.ExternalId));
			if ((x1.Image == null ? x2.Image != null : !x1.Image.Equals(x2.Image))) diff.Add(propertyNamePath + nameof(Image), new PropertyValues<string>(x1.Image, x2.Image));
			if (!x1.Released.Equals(x2.Released)) diff.Add(propertyNamePath + nameof(Released), new PropertyValues<bool>(x1.Released, x2.Released));
			if ((x1.MetaData == null ? x2.MetaData != null : !x1.MetaData.Equals(x2.MetaData))) diff.Add(propertyNamePath + nameof(MetaData), new PropertyValues<string>(x1.MetaData, x2.MetaData));
			
			// The returned diff is the same object that was passed in, now holding any entries
			// added above.
			return diff;
		}
	}
}
