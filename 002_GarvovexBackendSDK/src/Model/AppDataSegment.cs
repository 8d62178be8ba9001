/*
 * Defines a serializable model for one segment of app data, holding identity and audit fields,
 * references to an owner user and an app, content metadata, a blob id and a size. The members
 * marked InCondensed are exactly the ones that AppDataSegmentCondensed also carries. Equals and
 * GetHashCode compare the scalar fields by value, but compare Owner and App only by their ID.
 * GetDiff walks the same fields and records each mismatch in a ModelObjectDiff, keyed by property
 * path and holding both values.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// The DataMember names set the camelCase keys used in serialization. A C# property can be
    /// renamed without changing the contract, but editing a Name string changes what is read and
    /// written.
    /// </summary>
    [DataContract]
    public class AppDataSegment : AbstractRepositoryRootObject, IAppComponent
	{
        /// <summary>
        /// ID, CreatedDate, ModifiedDate and ModifiedByUserName are overrides of the base type's
        /// members. They are redeclared here so that they can carry this type's serialization
        /// attributes.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        /// <summary>
        /// Owner is serialized as a nested User. Equals, GetHashCode and GetDiff look only at
        /// Owner.ID, so a change to any other owner field does not make two segments differ.
        /// </summary>
        [DataMember(Name = "owner")]
        public User Owner { get; set; }

        [InCondensed]
        [DataMember(Name = "metaDataObject")]
        public string MetaDataObject { get; set; }

        [InCondensed]
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [InCondensed]
        [DataMember(Name = "engineObjectId")]
        public string EngineObjectId { get; set; }

        /// <summary>
        /// Like Owner, App is compared only through App.ID when checking equality, hashing and
        /// diffing.
        /// </summary>
        [DataMember(Name = "app")]
        public App App { get; set; }

        [InCondensed]
        [DataMember(Name = "contentHash")]
        public string ContentHash { get; set; }

        [DataMember(Name = "appDataSegmentBlobId")]
        public string AppDataSegmentBlobId { get; set; }

        /// <summary>
        /// Size is a long, so GetDiff records it as PropertyValues&lt;long&gt;.
        /// </summary>
        [DataMember(Name = "size")]
        public long Size { get; set; }

        /// <summary>
        /// Every string member starts as an empty string rather than null, and both dates start at
        /// DateTimeUtilities.SQLMinValue. As a result, a fresh instance has no null members except
        /// Owner and App. Size starts at -1 rather than 0.
        /// </summary>
        public AppDataSegment()
        {
            ID = new Guid();
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            MetaDataObject = "";
            Name = "";
            EngineObjectId = "";
            ContentHash = "";
            AppDataSegmentBlobId = "";
            Size = -1;
        }

        /// <summary>
        /// A null obj, or an object of another type, fails the as cast and yields false. A subclass
        /// instance passes the cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            AppDataSegment compareObj = obj as AppDataSegment;
            // All conditions must hold: base.Equals agrees, and each field matches. A null string
            // matches only null. Owner and App match when both are null, or when both are present
            // with equal IDs. A present reference never matches a null one, because the
            // compareObj.Owner != null guard runs before the ID is read.
            if (compareObj != null
                && base.Equals(compareObj)
                && (Owner == null ? compareObj.Owner == null : compareObj.Owner != null && Owner.ID.Equals(compareObj.Owner.ID))
                && (MetaDataObject == null ? compareObj.MetaDataObject == null : MetaDataObject.Equals(compareObj.MetaDataObject))
                && (Name == null ? compareObj.Name == null : Name.Equals(compareObj.Name))
                && (EngineObjectId == null ? compareObj.EngineObjectId == null : EngineObjectId.Equals(compareObj.EngineObjectId))
                && (this.App == null ? compareObj.App == null : compareObj.App != null && this.App.ID.Equals(compareObj.App.ID))
                && (ContentHash == null ? compareObj.ContentHash == null : ContentHash.Equals(compareObj.ContentHash))
                && (AppDataSegmentBlobId == null ? compareObj.AppDataSegmentBlobId == null : AppDataSegmentBlobId.Equals(compareObj.AppDataSegmentBlobId))
                && (this.Size.Equals(compareObj.Size))
                && (Name == null ? compareObj.Name == null : Name.Equals(compareObj.Name))
                && (EngineObjectId == null ? compareObj.EngineObjectId == null : EngineObjectId.Equals(compareObj.EngineObjectId))
                && (this.App == null ? compareObj.App == null : compareObj.App != null && this.App.ID.Equals(compareObj.App.ID))
                && (ContentHash == null ? compareObj.ContentHash == null : ContentHash.Equals(compareObj.ContentHash))
                && this.Size.Equals(compareObj.Size))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Each member's hash is multiplied by 397 and XORed into base.GetHashCode(). Null strings,
        /// a null Owner and a null App contribute 0, and Owner and App are hashed by their ID,
        /// which mirrors the way Equals compares them.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                   ((Owner != null ? Owner.ID.GetHashCode() : 0) * 397) ^
                   ((MetaDataObject != null ? MetaDataObject.GetHashCode() : 0) * 397) ^
                   ((Name != null ? Name.GetHashCode() : 0) * 397) ^
                   ((EngineObjectId != null ? EngineObjectId.GetHashCode() : 0) * 397) ^
                   ((this.App != null ? this.App.ID.GetHashCode() : 0) * 397) ^
                   ((ContentHash != null ? ContentHash.GetHashCode() : 0) * 397) ^
                   ((AppDataSegmentBlobId != null ? AppDataSegmentBlobId.GetHashCode() : 0) * 397) ^
                   (Size.GetHashCode() * 397) ^
                   ((Name != null ? Name.GetHashCode() : 0) * 397) ^
                   ((EngineObjectId != null ? EngineObjectId.GetHashCode() : 0) * 397) ^
                   ((this.App != null ? this.App.ID.GetHashCode() : 0) * 397) ^
                   ((ContentHash != null ? ContentHash.GetHashCode() : 0) * 397) ^
                   (Size.GetHashCode() * 397);
        }

        /// <summary>
        /// Starts from an empty ModelObjectDiff and an empty path, so the keys come out as bare
        /// property names such as "Name" or "Owner.ID".
        /// </summary>
        public static ModelObjectDiff GetDiff(AppDataSegment x1, AppDataSegment x2)
        {
            return AppDataSegment.GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Appends to the diff it is given and prefixes every key with propertyNamePath, which lets
        /// a caller nest this segment's changes under a parent path. For example, with the path
        /// "Segment." and Size values of 10 and 20, it adds "Segment.Size" holding (10, 20). Both
        /// x1 and x2 must be non-null, because their members are read without a check.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AppDataSegment x1, AppDataSegment x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            // A null string equals only null. A null and an empty string are reported as
            // different.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // If exactly one side has an Owner, only "Owner.IsNull" is recorded, with each side's
            // null state. For example, x1 with an owner and x2 without one gives (false, true),
            // and no ID is compared. If both owners are null, nothing is recorded. If both are
            // present, only a differing ID is recorded.
            if (x1.Owner != null && x2.Owner == null || x1.Owner == null && x2.Owner != null)
                diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<bool>(x1.Owner == null, x2.Owner == null));
            else if (x1.Owner != null && x2.Owner != null && !x1.Owner.ID.Equals(x2.Owner.ID))
                diff.Add(propertyNamePath + "Owner.ID", new PropertyValues<Guid>(x1.Owner.ID, x2.Owner.ID));
            if (!(x1.MetaDataObject == null ? x2.MetaDataObject == null : x1.MetaDataObject.Equals(x2.MetaDataObject)))
                diff.Add(propertyNamePath + "MetaDataObject", new PropertyValues<string>(x1.MetaDataObject, x2.MetaDataObject));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            if (!(x1.EngineObjectId == null ? x2.EngineObjectId == null : x1.EngineObjectId.Equals(x2.EngineObjectId)))
                diff.Add(propertyNamePath + "EngineObjectId", new PropertyValues<string>(x1.EngineObjectId, x2.EngineObjectId));
            // App follows the same three cases as Owner: one side null gives "App.IsNull", both
            // present with different IDs gives "App.ID", and both null gives nothing.
            if (x1.App != null && x2.App == null || x1.App == null && x2.App != null)
                diff.Add(propertyNamePath + "App.IsNull", new PropertyValues<bool>(x1.App == null, x2.App == null));
            else if (x1.App != null && x2.App != null && !x1.App.ID.Equals(x2.App.ID))
                diff.Add(propertyNamePath + "App.ID", new PropertyValues<Guid>(x1.App.ID, x2.App.ID));
            if (!(x1.ContentHash == null ? x2.ContentHash == null : x1.ContentHash.Equals(x2.ContentHash)))
                diff.Add(propertyNamePath + "ContentHash", new PropertyValues<string>(x1.ContentHash, x2.ContentHash));
            if (!(x1.AppDataSegmentBlobId == null ? x2.AppDataSegmentBlobId == null : x1.AppDataSegmentBlobId.Equals(x2.AppDataSegmentBlobId)))
                diff.Add(propertyNamePath + "AppDataSegmentBlobId", new PropertyValues<string>(x1.AppDataSegmentBlobId, x2.AppDataSegmentBlobId));
            if (!x1.Size.Equals(x2.Size))
                diff.Add(propertyNamePath + "Size", new PropertyValues<long>(x1.Size, x2.Size));
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            if (!(x1.EngineObjectId == null ? x2.EngineObjectId == null : x1.EngineObjectId.Equals(x2.EngineObjectId)))
                diff.Add(propertyNamePath + "EngineObjectId", new PropertyValues<string>(x1.EngineObjectId, x2.EngineObjectId));
            if (x1.App != null && x2.App == null || x1.App == null && x2.App != null)
                diff.Add(propertyNamePath + "App.IsNull", new PropertyValues<bool>(x1.App == null, x2.App == null));
            else if (x1.App != null && x2.App != null && !x1.App.ID.Equals(x2.App.ID))
                diff.Add(propertyNamePath + "App.ID", new PropertyValues<Guid>(x1.App.ID, x2.App.ID));
            if (!(x1.ContentHash == null ? x2.ContentHash == null : x1.ContentHash.Equals(x2.ContentHash)))
                diff.Add(propertyNamePath + "ContentHash", new PropertyValues<string>(x1.ContentHash, x2.ContentHash));
            if (!x1.Size.Equals(x2.Size))
                diff.Add(propertyNamePath + "Size", new PropertyValues<long>(x1.Size, x2.Size));
            // Returns the same ModelObjectDiff instance that was passed in, so a nested caller
            // keeps collecting into one object.
            return diff;
        }
    }
}
