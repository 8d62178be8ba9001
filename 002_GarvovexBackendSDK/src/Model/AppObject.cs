using System;
using System.Collections.Generic;
using System.Linq;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model {
	/// <summary>
	/// Represents an App Object. An App Object is a component/asset that is part of an Application.
	/// App Objects can be root objects (e.g. sheets, bookmarks, story), or subobjects of root objects.
	/// Resource:api/${appversion}/appobjects/${appobjectid}
	/// </summary>
	[DataContract]
	public class AppObject : AbstractRepositoryRootObject, IAppComponent {

		/// <summary>
		/// Id for an AppObject in a Garvovex App
		/// </summary>
		[DataMember(Name="id")]
		[InCondensed]
		public override Guid ID { get; set; }

		/// <summary>
		/// Date of when this object was created
		/// </summary>
		[DataMember(Name="createdDate")]
		public override DateTime CreatedDate { get; set; }

		/// <summary>
		/// Date of when this object was last modified
		/// </summary>
		[DataMember(Name="modifiedDate")]
		public override DateTime ModifiedDate { get; set; }

		/// <summary>
		/// Name of the user who last modified this object
		/// </summary>
		[DataMember(Name="modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }


		/// <summary>
		/// User who owns this object
		/// </summary>
		[DataMember(Name="owner")]
		public User Owner { get; set; }


		/// <summary>
		/// Type of app object, e.g. sheet, bookmark, story, measure, variable, data load script, system variable. etc.
		/// </summary>
		[DataMember(Name="engineObjectType")]
		[InCondensed]
		public string EngineObjectType { get; set; }

		/// <summary>
		/// Description
		/// </summary>
		[DataMember(Name="description")]
		[InCondensed]
		public string Description { get; set; }

		/// <summary>
		/// App Object attributes formatted in JSON (e.g. sheet rank).
		/// </summary>
		[DataMember(Name="attributes")]
		public string Attributes { get; set; }


		/// <summary>
		/// Object type
		/// </summary>
		[DataMember(Name="objectType")]
		[InCondensed]
		public string ObjectType { get; set; }

		/// <summary>
		/// Published Date - set when published
		/// </summary>
		[DataMember(Name="publishTime")]
		[InCondensed]
		public DateTime PublishTime { get; set; }

		/// <summary>
		/// True if object is published
		/// </summary>
		[DataMember(Name="published")]
		[InCondensed]
		public bool Published { get; set; }

		/// <summary>
		/// True if object was approved
		/// </summary>
		[DataMember(Name="approved")]
		public bool Approved { get; set; }

		/// <summary>
		/// Associated tags; can be a many-to-many. A single tag can be associated with multiple models, and a model can have multiple tags
		/// </summary>
		[DataMember(Name="tags")]
		public List<Tag> Tags { get; set; }

		/// <summary>
		/// Source of this object (object Id)
		/// </summary>
		[DataMember(Name="sourceObject")]
		public string SourceObject { get; set; }

		/// <summary>
		/// Draft object for the source (object Id)
		/// </summary>
		[DataMember(Name="draftObject")]
		public string DraftObject { get; set; }


		/// <summary>
		/// Title
		/// </summary>
		[DataMember(Name="name")]
		[InCondensed]
		public string Name { get; set; }

		/// <summary>
		/// Id for the object in Garvovex Engine. This is the object Id from Engine.
		/// </summary>
		[DataMember(Name="engineObjectId")]
		[InCondensed]
		public string EngineObjectId { get; set; }


		/// <summary>
		/// Gets or sets the App.
		/// </summary>
		/// <value>
		/// The App.
		/// </value>
		[DataMember(Name = "app")]
		public App App { get; set; }

		/// <summary>
		/// Hash of the app object content. Useful to determine changes.
		/// </summary>
		[DataMember(Name = "contentHash")]
		[InCondensed]
		public string ContentHash { get; set; }

		/// <summary>
		/// Gets or sets the appObjectBlobId.
		/// </summary>
		/// <value>
		/// The appObjectBlobId.
		/// </value>
		[DataMember(Name = "appObjectBlobId")]
		public string AppObjectBlobId { get; set; }

		/// <summary>
		/// Gets or sets the size of the object (in bytes).
		/// </summary>
		/// <value>
		/// The size.
		/// </value>
		[DataMember(Name = "size")]
		public Int64 Size { get; set; }

		/// <summary>
		/// Default constructor
		/// </summary>
		public AppObject() {
			// These defaults put empty strings and an empty tag list in place of null. With these
			// values, the null branches in Equals, GetHashCode and GetDiff only matter for
			// instances filled in another way, such as by deserialization.
			ID = default(Guid);
			// The date fields start at DateTimeUtilities.SQLMinValue, not DateTime.MinValue, so a
			// fresh instance holds a value a SQL store can accept. PublishTime keeps this value
			// until the object is published.
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			EngineObjectType = "";
			Description = "";
			Attributes = "";
			ObjectType = "";
			PublishTime = DateTimeUtilities.SQLMinValue;
			Published = false;
			Approved = false;
			Tags = new List<Tag> ();
			SourceObject = "";
			DraftObject = "";
			Name = "";
			EngineObjectId = "";
			ContentHash = "";
			AppObjectBlobId = "";
			// Size is -1 until it is known. Zero would be a real size for an empty object, so it
			// cannot mark the unknown case.
			Size = -1;
		}

		/// <summary>
		/// Determines whether the specified <see cref="object" /> is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals (object obj) {
			// A null or non-AppObject argument gives false. The base comparison runs next, so any
			// fields kept by the base class are included.
			var other = obj as AppObject;
			// Related objects (Owner, App, Tags) are compared by ID, never by content. Two
			// instances pointing at different copies of the same user or app are therefore equal.
			return other != null &&
				base.Equals(other) &&
				(Owner != null ? other.Owner != null && Owner.ID.Equals (other.Owner.ID) : System.Object.Equals(Owner, other.Owner)) &&
				(EngineObjectType != null ? EngineObjectType.Equals (other.EngineObjectType) : System.Object.Equals(EngineObjectType, other.EngineObjectType)) &&
				(Description != null ? Description.Equals (other.Description) : System.Object.Equals(Description, other.Description)) &&
				(Attributes != null ? Attributes.Equals (other.Attributes) : System.Object.Equals(Attributes, other.Attributes)) &&
				(ObjectType != null ? ObjectType.Equals (other.ObjectType) : System.Object.Equals(ObjectType, other.ObjectType)) &&
				PublishTime.Equals (other.PublishTime) &&
				Published.Equals (other.Published) &&
				Approved.Equals (other.Approved) &&
				(Tags != null ? (other.Tags != null && Tags.Count == other.Tags.Count && Tags.FullOuterJoin(other.Tags, y => y.ID).All(y => y.Left !=null && y.Right !=null)) : System.Object.Equals(Tags, other.Tags)) &&
				(SourceObject != null ? SourceObject.Equals (other.SourceObject) : System.Object.Equals(SourceObject, other.SourceObject)) &&
				(DraftObject != null ? DraftObject.Equals (other.DraftObject) : System.Object.Equals(DraftObject, other.DraftObject)) &&
				(Name != null ? Name.Equals (other.Name) : System.Object.Equals(Name, other.Name)) &&
				(EngineObjectId != null ? EngineObjectId.Equals (other.EngineObjectId) : System.Object.Equals(EngineObjectId, other.EngineObjectId)) &&
				(App != null ? other.App != null && App.ID.Equals (other.App.ID) : System.Object.Equals(App, other.App)) &&
				(ContentHash != null ? ContentHash.Equals (other.ContentHash) : System.Object.Equals(ContentHash, other.ContentHash)) &&
				(AppObjectBlobId != null ? AppObjectBlobId.Equals (other.AppObjectBlobId) : System.Object.Equals(AppObjectBlobId, other.AppObjectBlobId)) &&
				Size.Equals (other.Size) &&
				(Name != null ? Name.Equals (other.Name) : System.Object.Equals(Name, other.Name)) &&
				(EngineObjectId != null ? EngineObjectId.Equals (other.EngineObjectId) : System.Object.Equals(EngineObjectId, other.EngineObjectId)) &&
				(App != null ? other.App != null && App.ID.Equals (other.App.ID) : System.Object.Equals(App, other.App)) &&
				(ContentHash != null ? ContentHash.Equals (other.ContentHash) : System.Object.Equals(ContentHash, other.ContentHash)) &&
				Size.Equals (other.Size);
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
		/// </returns>
		public override int GetHashCode () {
			// Each field hash is multiplied by 397 and XORed in, and unchecked int overflow simply
			// wraps. Tag hashes are XORed together, so the result does not depend on tag order,
			// which matches the order-insensitive tag comparison in Equals.
			return base.GetHashCode () ^
		(Owner != null ? Owner.ID.GetHashCode () : 0) * 397 ^
		(EngineObjectType != null ? EngineObjectType.GetHashCode () : 0) * 397 ^ 
		(Description != null ? Description.GetHashCode () : 0) * 397 ^ 
		(Attributes != null ? Attributes.GetHashCode () : 0) * 397 ^ 
		(ObjectType != null ? ObjectType.GetHashCode () : 0) * 397 ^ 
		PublishTime.GetHashCode () * 397 ^ 
		Published.GetHashCode () * 397 ^ 
		Approved.GetHashCode () * 397 ^ 
		(Tags != null ? Tags.Aggregate (0, (y, z) => y ^ z.ID.GetHashCode () * 397) : 0) ^ 
		(SourceObject != null ? SourceObject.GetHashCode () : 0) * 397 ^ 
		(DraftObject != null ? DraftObject.GetHashCode () : 0) * 397 ^ 
		(Name != null ? Name.GetHashCode () : 0) * 397 ^ 
		(EngineObjectId != null ? EngineObjectId.GetHashCode () : 0) * 397 ^ 
		(App != null ? App.ID.GetHashCode () : 0) * 397 ^ 
		(ContentHash != null ? ContentHash.GetHashCode () : 0) * 397 ^ 
		(AppObjectBlobId != null ? AppObjectBlobId.GetHashCode () : 0) * 397 ^ 
		Size.GetHashCode () * 397 ^ 
		(Name != null ? Name.GetHashCode () : 0) * 397 ^ 
		(EngineObjectId != null ? EngineObjectId.GetHashCode () : 0) * 397 ^ 
		(App != null ? App.ID.GetHashCode () : 0) * 397 ^ 
		(ContentHash != null ? ContentHash.GetHashCode () : 0) * 397 ^ 
		Size.GetHashCode () * 397;
				
		}

		/// <summary>
		/// Compares two instances of <see cref="T:Garvovex.Backend.SDK.Model.AppObject" /> 
		/// </summary>
		/// <returns>ModelObjectDiff</returns> 
		/// <param name="x1">One instance of <see cref="T:Garvovex.Backend.SDK.Model.AppObject" /></param>
		/// <param name="x2">One instance of <see cref="T:Garvovex.Backend.SDK.Model.AppObject" /></param>
		public static ModelObjectDiff GetDiff (AppObject x1, AppObject x2) {
			// This overload starts with an empty diff and no path prefix, so property names appear
			// bare, such as "Name" or "Tags.DiffCount".
			return GetDiff (new ModelObjectDiff (), string.Empty, x1, x2);
		}

		/// <summary>
		/// Compares two instances of <see cref="T:Garvovex.Backend.SDK.Model.AppObject" /> 
		/// </summary>
		/// <returns>ModelObjectDiff</returns> 
		/// <param name="diff">The ModelObjectDiff where differences for the two instances are registered.</param>
		/// <param name="propertyNamePath">The property name path for the instance in the parent model.</param>
		/// <param name="x1">One instance of <see cref="T:Garvovex.Backend.SDK.Model.AppObject" /></param>
		/// <param name="x2">One instance of <see cref="T:Garvovex.Backend.SDK.Model.AppObject" /></param>
		internal static ModelObjectDiff GetDiff (ModelObjectDiff diff, string propertyNamePath, AppObject x1, AppObject x2) {

			// The path prefix is joined directly to each property name, so callers nesting this
			// object must pass a prefix that already ends in a separator.
			if (!x1.ID.Equals (x2.ID))
				diff.Add (propertyNamePath + "ID", new PropertyValues<Guid> (x1.ID, x2.ID));

			if (!x1.CreatedDate.Equals (x2.CreatedDate))
				diff.Add (propertyNamePath + "CreatedDate", new PropertyValues<DateTime> (x1.CreatedDate, x2.CreatedDate));

			if (!x1.ModifiedDate.Equals (x2.ModifiedDate))
				diff.Add (propertyNamePath + "ModifiedDate", new PropertyValues<DateTime> (x1.ModifiedDate, x2.ModifiedDate));

			// A null on the x1 side falls back to Object.Equals, so null against null is not
			// reported, while null against "" is. Strings are compared by ordinal value.
			if (!(x1.ModifiedByUserName != null ? x1.ModifiedByUserName.Equals (x2.ModifiedByUserName) : Object.Equals(x1.ModifiedByUserName, x2.ModifiedByUserName)))
				diff.Add (propertyNamePath + "ModifiedByUserName", new PropertyValues<string> (x1.ModifiedByUserName, x2.ModifiedByUserName));

			// Owner, like App below, is compared by reference presence first and then by ID alone.
			// Other fields of the related object never produce a diff entry.
			if ((x1.Owner != null && x2.Owner == null) || (x1.Owner == null && x2.Owner != null))
				diff.Add (propertyNamePath + "Owner.IsNull", new PropertyValues<bool> (x1.Owner == null, x2.Owner == null));
			else if (x1.Owner != null && x2.Owner != null && !x1.Owner.ID.Equals (x2.Owner.ID))
				diff.Add (propertyNamePath + "Owner.ID", new PropertyValues<Guid> (x1.Owner.ID, x2.Owner.ID));

			if (!(x1.EngineObjectType != null ? x1.EngineObjectType.Equals (x2.EngineObjectType) : Object.Equals(x1.EngineObjectType, x2.EngineObjectType)))
				diff.Add (propertyNamePath + "EngineObjectType", new PropertyValues<string> (x1.EngineObjectType, x2.EngineObjectType));

			if (!(x1.Description != null ? x1.Description.Equals (x2.Description) : Object.Equals(x1.Description, x2.Description)))
				diff.Add (propertyNamePath + "Description", new PropertyValues<string> (x1.Description, x2.Description));

			if (!(x1.Attributes != null ? x1.Attributes.Equals (x2.Attributes) : Object.Equals(x1.Attributes, x2.Attributes)))
				diff.Add (propertyNamePath + "Attributes", new PropertyValues<string> (x1.Attributes, x2.Attributes));

			if (!(x1.ObjectType != null ? x1.ObjectType.Equals (x2.ObjectType) : Object.Equals(x1.ObjectType, x2.ObjectType)))
				diff.Add (propertyNamePath + "ObjectType", new PropertyValues<string> (x1.ObjectType, x2.ObjectType));

			// PublishTime is compared with DateTime.Equals, which looks at ticks only. Two times
			// with the same ticks but a different Kind count as unchanged.
			if (!x1.PublishTime.Equals (x2.PublishTime))
				diff.Add (propertyNamePath + "PublishTime", new PropertyValues<DateTime> (x1.PublishTime, x2.PublishTime));

			if (!x1.Published.Equals (x2.Published))
				diff.Add (propertyNamePath + "Published", new PropertyValues<bool> (x1.Published, x2.Published));

			if (!x1.Approved.Equals (x2.Approved))
				diff.Add (propertyNamePath + "Approved", new PropertyValues<bool> (x1.Approved, x2.Approved));

			if ((x1.Tags != null && x2.Tags == null) || (x1.Tags == null && x2.Tags != null))
				diff.Add (propertyNamePath + "Tags.IsNull", new PropertyValues<bool> (x1.Tags == null, x2.Tags == null));
			// This check runs after the null check above, not as an else branch, because it only
			// applies when both lists exist. A null list against an empty list is reported as
			// Tags.IsNull, not as DiffCount.
			if (x1.Tags != null && x2.Tags != null) {
				// Tags are matched by ID only through a full outer join, so the order of the lists
				// is ignored and changed fields on a tag with the same ID are not reported. Only
				// IDs present on one side survive this filter.
				var Tagsjoins = x1.Tags.FullOuterJoin (x2.Tags, x => x.ID).Where (x => x.Left == null || x.Right == null).ToList ();
				// The entry records how many unmatched tags each side holds. For example, if x1
				// has IDs A, B and x2 has B, C, D, the unmatched rows are A, C and D, and the
				// recorded values are 1 and 2.
				if (Tagsjoins.Count > 0)
					diff.Add (propertyNamePath + "Tags.DiffCount", new PropertyValues<int> (Tagsjoins.Count (m => m.Left != null), Tagsjoins.Count (m => m.Right != null)));
			}

			if (!(x1.SourceObject != null ? x1.SourceObject.Equals (x2.SourceObject) : Object.Equals(x1.SourceObject, x2.SourceObject)))
				diff.Add (propertyNamePath + "SourceObject", new PropertyValues<string> (x1.SourceObject, x2.SourceObject));

			if (!(x1.DraftObject != null ? x1.DraftObject.Equals (x2.DraftObject) : Object.Equals(x1.DraftObject, x2.DraftObject)))
				diff.Add (propertyNamePath + "DraftObject", new PropertyValues<string> (x1.DraftObject, x2.DraftObject));

			if (!(x1.Name != null ? x1.Name.Equals (x2.Name) : Object.Equals(x1.Name, x2.Name)))
				diff.Add (propertyNamePath + "Name", new PropertyValues<string> (x1.Name, x2.Name));

			if (!(x1.EngineObjectId != null ? x1.EngineObjectId.Equals (x2.EngineObjectId) : Object.Equals(x1.EngineObjectId, x2.EngineObjectId)))
				diff.Add (propertyNamePath + "EngineObjectId", new PropertyValues<string> (x1.EngineObjectId, x2.EngineObjectId));

			if ((x1.App != null && x2.App == null) || (x1.App == null && x2.App != null))
				diff.Add (propertyNamePath + "App.IsNull", new PropertyValues<bool> (x1.App == null, x2.App == null));
			else if (x1.App != null && x2.App != null && !x1.App.ID.Equals (x2.App.ID))
				diff.Add (propertyNamePath + "App.ID", new PropertyValues<Guid> (x1.App.ID, x2.App.ID));

			if (!(x1.ContentHash != null ? x1.ContentHash.Equals (x2.ContentHash) : Object.Equals(x1.ContentHash, x2.ContentHash)))
				diff.Add (propertyNamePath + "ContentHash", new PropertyValues<string> (x1.ContentHash, x2.ContentHash));

			if (!(x1.AppObjectBlobId != null ? x1.AppObjectBlobId.Equals (x2.AppObjectBlobId) : Object.Equals(x1.AppObjectBlobId, x2.AppObjectBlobId)))
				diff.Add (propertyNamePath + "AppObjectBlobId", new PropertyValues<string> (x1.AppObjectBlobId, x2.AppObjectBlobId));

			// Size is compared numerically, so a move from the unknown value -1 to a real size is
			// recorded like any other change.
			if (!x1.Size.Equals (x2.Size))
				diff.Add (propertyNamePath + "Size", new PropertyValues<Int64> (x1.Size, x2.Size));

			// The checks from here to the end repeat properties already checked above. When such a
			// property differs, diff.Add is called again with the same key, so the result depends
			// on how ModelObjectDiff handles a repeated key.
			if (!x1.ID.Equals (x2.ID))
				diff.Add (propertyNamePath + "ID", new PropertyValues<Guid> (x1.ID, x2.ID));

			if (!x1.CreatedDate.Equals (x2.CreatedDate))
				diff.Add (propertyNamePath + "CreatedDate", new PropertyValues<DateTime> (x1.CreatedDate, x2.CreatedDate));

			if (!x1.ModifiedDate.Equals (x2.ModifiedDate))
				diff.Add (propertyNamePath + "ModifiedDate", new PropertyValues<DateTime> (x1.ModifiedDate, x2.ModifiedDate));

			if (!(x1.ModifiedByUserName != null ? x1.ModifiedByUserName.Equals (x2.ModifiedByUserName) : Object.Equals(x1.ModifiedByUserName, x2.ModifiedByUserName)))
				diff.Add (propertyNamePath + "ModifiedByUserName", new PropertyValues<string> (x1.ModifiedByUserName, x2.ModifiedByUserName));

			if (!(x1.Name != null ? x1.Name.Equals (x2.Name) : Object.Equals(x1.Name, x2.Name)))
				diff.Add (propertyNamePath + "Name", new PropertyValues<string> (x1.Name, x2.Name));

			if (!(x1.EngineObjectId != null ? x1.EngineObjectId.Equals (x2.EngineObjectId) : Object.Equals(x1.EngineObjectId, x2.EngineObjectId)))
				diff.Add (propertyNamePath + "EngineObjectId", new PropertyValues<string> (x1.EngineObjectId, x2.EngineObjectId));

			if ((x1.App != null && x2.App == null) || (x1.App == null && x2.App != null))
				diff.Add (propertyNamePath + "App.IsNull", new PropertyValues<bool> (x1.App == null, x2.App == null));
			else if (x1.App != null && x2.App != null && !x1.App.ID.Equals (x2.App.ID))
				diff.Add (propertyNamePath + "App.ID", new PropertyValues<Guid> (x1.App.ID, x2.App.ID));

			if (!(x1.ContentHash != null ? x1.ContentHash.Equals (x2.ContentHash) : Object.Equals(x1.ContentHash, x2.ContentHash)))
				diff.Add (propertyNamePath + "ContentHash", new PropertyValues<string> (x1.ContentHash, x2.ContentHash));

			if (!x1.Size.Equals (x2.Size))
				diff.Add (propertyNamePath + "Size", new PropertyValues<Int64> (x1.Size, x2.Size));

			// The same diff instance that was passed in is returned, so a caller can pass one diff
			// through several GetDiff calls and collect all entries in it.
			return diff;
		}
	}
}
