/*
 * Holds a condensed app object's fields under lower-camel data-contract names and gives the type
 * value equality and a field-by-field diff. The constructor fills every string with an empty
 * string and PublishTime with DateTimeUtilities.SQLMinValue, so a fresh instance has no null
 * strings. Equals and GetHashCode both start from the base class result and then fold in this
 * class's fields, which keeps the two consistent. The public GetDiff creates a new diff with no
 * prefix and hands it to the internal overload. That overload appends one entry per differing
 * property, so a parent type can nest this object's changes under its own path.
 */
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Backend.SDK.Model.Common;

using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// Serialized through the data-contract attributes, so the wire names are the Name values on
	/// each DataMember, not the property names.
	/// </summary>
	[DataContract]
	public class AppObjectCondensed : AbstractCondensedRepositoryRootObject, global::Garvovex.Backend.SDK.Model.IAppComponentCondensed 
	{

		/// <summary>
		/// Overrides the base ID so it can carry its own "id" data-member name.
		/// </summary>
		[DataMember(Name = "id")]
		public override System.Guid ID { get; set;}


		[DataMember(Name = "engineObjectType")]
		public string EngineObjectType { get; set;}


		[DataMember(Name = "description")]
		public string Description { get; set;}


		[DataMember(Name = "objectType")]
		public string ObjectType { get; set;}


		/// <summary>
		/// Non-nullable, so an unset time shows up as the SQLMinValue written by the constructor,
		/// not as null.
		/// </summary>
		[DataMember(Name = "publishTime")]
		public System.DateTime PublishTime { get; set;}


		[DataMember(Name = "published")]
		public bool Published { get; set;}


		[DataMember(Name = "name")]
		public string Name { get; set;}


		[DataMember(Name = "engineObjectId")]
		public string EngineObjectId { get; set;}


		[DataMember(Name = "contentHash")]
		public string ContentHash { get; set;}





		/// <summary>
		/// Empty strings and SQLMinValue give predictable defaults, so two freshly built instances
		/// compare equal and produce an empty diff.
		/// </summary>
		public AppObjectCondensed()
			: base()
		{
			this.ID = new System.Guid();
			this.EngineObjectType = "";
			this.Description = "";
			this.ObjectType = "";
			this.PublishTime = DateTimeUtilities.SQLMinValue;
			this.Published = false;
			this.Name = "";
			this.EngineObjectId = "";
			this.ContentHash = "";
		}


        /// <summary>
		/// Compares this object with another by value, including the parent's properties
		/// </summary>
		public override bool Equals(object obj)
		{
			// Any other type, or null, fails the cast and makes Equals return false.
			AppObjectCondensed i = obj as AppObjectCondensed;	
			// The base comparison runs first, so fields held by the parent class must also match.
			return i != null 
			&& base.Equals(i)
			&& ((this.EngineObjectType == null)? (i.EngineObjectType == null) : this.EngineObjectType.Equals(i.EngineObjectType))
			&& ((this.Description == null)? (i.Description == null) : this.Description.Equals(i.Description))
			&& ((this.ObjectType == null)? (i.ObjectType == null) : this.ObjectType.Equals(i.ObjectType))
			&& this.PublishTime.Equals(i.PublishTime)
			&& this.Published.Equals(i.Published)
			&& ((this.Name == null)? (i.Name == null) : this.Name.Equals(i.Name))
			&& ((this.EngineObjectId == null)? (i.EngineObjectId == null) : this.EngineObjectId.Equals(i.EngineObjectId))
			&& ((this.ContentHash == null)? (i.ContentHash == null) : this.ContentHash.Equals(i.ContentHash))
			&& ((this.Name == null)? (i.Name == null) : this.Name.Equals(i.Name))
			&& ((this.EngineObjectId == null)? (i.EngineObjectId == null) : this.EngineObjectId.Equals(i.EngineObjectId))
			&& ((this.ContentHash == null)? (i.ContentHash == null) : this.ContentHash.Equals(i.ContentHash));
		}
		
		/// <summary>
		/// Returns hashcode combining the parent's hashcode with this object's properties
		/// </summary>
		public override int GetHashCode()
		{
			// The multiplications by 397 can overflow int, and unchecked makes them wrap around
			// instead of throwing.
			unchecked 
			{
				// Seeding from the base hash keeps objects that the base Equals tells apart likely
				// to hash differently.
				var result = base.GetHashCode();
				result = result ^ (((this.EngineObjectType != null)? this.EngineObjectType.GetHashCode() : 0)*397);
				result = result ^ (((this.Description != null)? this.Description.GetHashCode() : 0)*397);
				result = result ^ (((this.ObjectType != null)? this.ObjectType.GetHashCode() : 0)*397);
				result = result ^ (this.PublishTime.GetHashCode()*397);
				result = result ^ (this.Published.GetHashCode()*397);
				result = result ^ (((this.Name != null)? this.Name.GetHashCode() : 0)*397);
				result = result ^ (((this.EngineObjectId != null)? this.EngineObjectId.GetHashCode() : 0)*397);
				result = result ^ (((this.ContentHash != null)? this.ContentHash.GetHashCode() : 0)*397);
				result = result ^ (((this.Name != null)? this.Name.GetHashCode() : 0)*397);
				result = result ^ (((this.EngineObjectId != null)? this.EngineObjectId.GetHashCode() : 0)*397);
				result = result ^ (((this.ContentHash != null)? this.ContentHash.GetHashCode() : 0)*397);
				return result;
			}
		}
		
		/// <summary>
		/// Static function that gets diff between two objects.
		/// </summary>
		/// <param name="x1">First AppObjectCondensed object to be compared.</param>
		/// <param name="x2">Second AppObjectCondensed object to be compared.</param>
		/// <returns>Model object diff declaration</returns>
		public static ModelObjectDiff GetDiff(AppObjectCondensed x1, AppObjectCondensed x2)
		{
			// Starts from an empty ModelObjectDiff and an empty prefix, so the keys are bare
			// property names such as "Name".
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Static function that gets diff between two objects.
		/// </summary>
		/// <param name="diff">Partial model object diff declaration to append to</param>
		/// <param name="propertyNamePath">Name of the property under which (as a prefix) to append changes to diff</param>
		/// <param name="x1">First AppObjectCondensed object to be compared.</param>
		/// <param name="x2">Second AppObjectCondensed object to be compared.</param>
		/// <returns>Model object diff declaration</returns>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AppObjectCondensed x1, AppObjectCondensed x2)
		{
			// Both arguments are dereferenced without a null check. Keys are the prefix joined to
			// the property name, so a prefix of "Item." yields "Item.ID".
			if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			// object.Equals is null-tolerant. For example, a null versus "x" adds an
			// "EngineObjectType" entry holding (null, "x").
			if (!object.Equals(x1.EngineObjectType, x2.EngineObjectType)) diff.Add(propertyNamePath + "EngineObjectType", new PropertyValues<string>(x1.EngineObjectType, x2.EngineObjectType));
			if (!object.Equals(x1.Description, x2.Description)) diff.Add(propertyNamePath + "Description", new PropertyValues<string>(x1.Description, x2.Description));
			if (!object.Equals(x1.ObjectType, x2.ObjectType)) diff.Add(propertyNamePath + "ObjectType", new PropertyValues<string>(x1.ObjectType, x2.ObjectType));
			// DateTime.Equals compares ticks only, so equal ticks with different DateTimeKind
			// produce no entry.
			if (!x1.PublishTime.Equals(x2.PublishTime)) diff.Add(propertyNamePath + "PublishTime", new PropertyValues<System.DateTime>(x1.PublishTime, x2.PublishTime));
			if (!x1.Published.Equals(x2.Published)) diff.Add(propertyNamePath + "Published", new PropertyValues<bool>(x1.Published, x2.Published));
			if (!object.Equals(x1.Name, x2.Name)) diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
			if (!object.Equals(x1.EngineObjectId, x2.EngineObjectId)) diff.Add(propertyNamePath + "EngineObjectId", new PropertyValues<string>(x1.EngineObjectId, x2.EngineObjectId));
			if (!object.Equals(x1.ContentHash, x2.ContentHash)) diff.Add(propertyNamePath + "ContentHash", new PropertyValues<string>(x1.ContentHash, x2.ContentHash));
			if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			if (!object.Equals(x1.Name, x2.Name)) diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
			if (!object.Equals(x1.EngineObjectId, x2.EngineObjectId)) diff.Add(propertyNamePath + "EngineObjectId", new PropertyValues<string>(x1.EngineObjectId, x2.EngineObjectId));
			if (!object.Equals(x1.ContentHash, x2.ContentHash)) diff.Add(propertyNamePath + "ContentHash", new PropertyValues<string>(x1.ContentHash, x2.ContentHash));
			// Returns the diff instance it was given, now holding the appended entries, so callers
			// can chain several nested diffs into one.
			return diff;
		}


	}
}
