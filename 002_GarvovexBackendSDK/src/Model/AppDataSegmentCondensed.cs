/*
 * Defines the slimmer serializable form of an app data segment. It holds only the ID, metadata
 * object, name, engine object id and content hash, under the same DataMember names as the matching
 * members of AppDataSegment. It has no dates, owner, app, blob id or size. Equals and GetHashCode
 * cover these string fields on top of the base type's comparison. GetDiff records each differing
 * field in a ModelObjectDiff under a path prefix.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Implements IAppComponentCondensed, and its base is AbstractCondensedRepositoryRootObject
    /// rather than the full root object type.
    /// </summary>
    [DataContract]
    public class AppDataSegmentCondensed : AbstractCondensedRepositoryRootObject, IAppComponentCondensed
	{
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }
        [DataMember(Name = "metaDataObject")]
        public string MetaDataObject { get; set; }
        [DataMember(Name = "name")]
        public string Name { get; set; }
        [DataMember(Name = "engineObjectId")]
        public string EngineObjectId { get; set; }
        [DataMember(Name = "contentHash")]
        public string ContentHash { get; set; }

        /// <summary>
        /// The string members start empty rather than null, so comparisons and hashing on a fresh
        /// instance meet no nulls.
        /// </summary>
        public AppDataSegmentCondensed()
        {
            ID = new Guid();
            MetaDataObject = "";
            Name = "";
            EngineObjectId = "";
            ContentHash = "";
        }

        /// <summary>
        /// Returns false for null or for any object that fails the as cast to
        /// AppDataSegmentCondensed. Otherwise base.Equals must agree and every string field must
        /// match, with null matching only null. ID appears here only through base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            AppDataSegmentCondensed compareObj = obj as AppDataSegmentCondensed;
            if (compareObj != null
                && base.Equals(compareObj)
                && (MetaDataObject == null ? compareObj.MetaDataObject == null : MetaDataObject.Equals(compareObj.MetaDataObject))
                && (Name == null ? compareObj.Name == null : Name.Equals(compareObj.Name))
                && (EngineObjectId == null ? compareObj.EngineObjectId == null : EngineObjectId.Equals(compareObj.EngineObjectId))
                && (ContentHash == null ? compareObj.ContentHash == null : ContentHash.Equals(compareObj.ContentHash))
                && (Name == null ? compareObj.Name == null : Name.Equals(compareObj.Name))
                && (EngineObjectId == null ? compareObj.EngineObjectId == null : EngineObjectId.Equals(compareObj.EngineObjectId))
                && (ContentHash == null ? compareObj.ContentHash == null : ContentHash.Equals(compareObj.ContentHash)))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// XORs the base hash with each string field's hash multiplied by 397. A null field
        /// contributes 0, so a null and an empty string hash differently, just as Equals tells them
        /// apart.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                   ((MetaDataObject != null ? MetaDataObject.GetHashCode() : 0) * 397) ^
                   ((Name != null ? Name.GetHashCode() : 0) * 397) ^
                   ((EngineObjectId != null ? EngineObjectId.GetHashCode() : 0) * 397) ^
                   ((ContentHash != null ? ContentHash.GetHashCode() : 0) * 397) ^
                   ((Name != null ? Name.GetHashCode() : 0) * 397) ^
                   ((EngineObjectId != null ? EngineObjectId.GetHashCode() : 0) * 397) ^
                   ((ContentHash != null ? ContentHash.GetHashCode() : 0) * 397);
        }

        /// <summary>
        /// Begins with a new, empty diff and no path prefix, so the keys are plain property names.
        /// </summary>
        public static ModelObjectDiff GetDiff(AppDataSegmentCondensed x1, AppDataSegmentCondensed x2)
        {
            return AppDataSegmentCondensed.GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Appends entries to the supplied diff, with keys formed as propertyNamePath plus the
        /// property name. For example, the path "Item." with names "a" and "b" adds "Item.Name"
        /// holding ("a", "b"). Both arguments must be non-null, because their members are read
        /// without a check.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AppDataSegmentCondensed x1, AppDataSegmentCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.MetaDataObject == null ? x2.MetaDataObject == null : x1.MetaDataObject.Equals(x2.MetaDataObject)))
                diff.Add(propertyNamePath + "MetaDataObject", new PropertyValues<string>(x1.MetaDataObject, x2.MetaDataObject));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            if (!(x1.EngineObjectId == null ? x2.EngineObjectId == null : x1.EngineObjectId.Equals(x2.EngineObjectId)))
                diff.Add(propertyNamePath + "EngineObjectId", new PropertyValues<string>(x1.EngineObjectId, x2.EngineObjectId));
            if (!(x1.ContentHash == null ? x2.ContentHash == null : x1.ContentHash.Equals(x2.ContentHash)))
                diff.Add(propertyNamePath + "ContentHash", new PropertyValues<string>(x1.ContentHash, x2.ContentHash));
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            if (!(x1.EngineObjectId == null ? x2.EngineObjectId == null : x1.EngineObjectId.Equals(x2.EngineObjectId)))
                diff.Add(propertyNamePath + "EngineObjectId", new PropertyValues<string>(x1.EngineObjectId, x2.EngineObjectId));
            if (!(x1.ContentHash == null ? x2.ContentHash == null : x1.ContentHash.Equals(x2.ContentHash)))
                diff.Add(propertyNamePath + "ContentHash", new PropertyValues<string>(x1.ContentHash, x2.ContentHash));
            // Hands back the same diff object that was passed in, so the results accumulate across
            // nested calls.
            return diff;
        }
    }
}
