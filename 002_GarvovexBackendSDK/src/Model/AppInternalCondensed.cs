/*
 * Defines the condensed serializable form of the same stored item, carrying the ID and the four
 * fields that AppInternal marks with InCondensed: engine object type, name, engine object id and
 * content hash. The constructor gives the Guid its default and every string an empty value.
 * Equals, GetHashCode and GetDiff follow the same pattern as the full model: a base-class
 * comparison and hash first, null-safe ordinal string checks, field hashes multiplied by 397 and
 * XORed in, and differences recorded as named before/after pairs.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Backend.SDK;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Condensed model
    /// </summary>
    [DataContract]
    public class AppInternalCondensed : AbstractCondensedRepositoryRootObject, IAppComponentCondensed
    {
        /// <summary>
        /// Serialized under "id", the same JSON name the full model uses for its ID.
        /// </summary>
        [DataMember(Name = "id")]public override Guid ID { get; set; }

        [DataMember(Name = "engineObjectType")]
        public	string EngineObjectType { get; set; }

        [DataMember(Name = "name")]public string Name { get; set; }

        [DataMember(Name = "engineObjectId")]
        public	string EngineObjectId { get; set; }

        [DataMember(Name = "contentHash")]public string ContentHash { get; set; }

        /// <summary>
        /// Constructor. Sets default values. Id's are default empty guid, integers are -1 and datetime are set to SQLMinValue
        /// </summary>
        public AppInternalCondensed()
        {
            // Empty strings rather than null make two fresh instances equal and keep the string
            // checks below on their non-null branch until a caller assigns null.
            ID = default(Guid);
            EngineObjectType = "";
            Name = "";
            EngineObjectId = "";
            ContentHash = "";
        }
		#region GeneratedEquals
        public override bool Equals(Object obj)
        {
            // A null argument or an object that is not an AppInternalCondensed fails the cast, so
            // Equals returns false rather than throwing.
            var x1 = obj as AppInternalCondensed;
            // Each string matches only if both sides are null or both hold the same characters in
            // an ordinal, case-sensitive comparison. The base class decides how ID and any
            // inherited state take part.
            return x1 != null &&  base.Equals(x1) &&(EngineObjectType == null ? x1.EngineObjectType == null : EngineObjectType.Equals(x1.EngineObjectType))&&(Name == null ? x1.Name == null : Name.Equals(x1.Name))&&(EngineObjectId == null ? x1.EngineObjectId == null : EngineObjectId.Equals(x1.EngineObjectId))&&(ContentHash == null ? x1.ContentHash == null : ContentHash.Equals(x1.ContentHash))&&
				(Name == null ? x1.Name == null : Name.Equals(x1.Name))&&(EngineObjectId == null ? x1.EngineObjectId == null : EngineObjectId.Equals(x1.EngineObjectId))&&(ContentHash == null ? x1.ContentHash == null : ContentHash.Equals(x1.ContentHash))   
				;
        }
        public override int GetHashCode()
        {
            // unchecked makes the multiply-and-XOR steps wrap on overflow instead of throwing
            // under checked builds.
            unchecked
            {
                int hashCode = base.GetHashCode();
       
                // Because multiplication binds tighter than XOR, each string's hash, or 0 for
                // null, is multiplied by 397 before it is mixed into the running value.
                hashCode = hashCode ^ ((EngineObjectType != null) ? EngineObjectType.GetHashCode() : 0 ) * 397;
                hashCode = hashCode ^ ((Name != null) ? Name.GetHashCode() : 0 ) * 397;
                hashCode = hashCode ^ ((EngineObjectId != null) ? EngineObjectId.GetHashCode() : 0 ) * 397;
                hashCode = hashCode ^ ((ContentHash != null) ? ContentHash.GetHashCode() : 0 ) * 397;
       
                hashCode = hashCode ^ ((Name != null) ? Name.GetHashCode() : 0 ) * 397;
                hashCode = hashCode ^ ((EngineObjectId != null) ? EngineObjectId.GetHashCode() : 0 ) * 397;
                hashCode = hashCode ^ ((ContentHash != null) ? ContentHash.GetHashCode() : 0 ) * 397;
       
                return hashCode;
            }
        }
        #endregion

        #region Diff functions

        /// <summary>
        /// Starts a fresh diff with an empty prefix, so keys come out as plain names like
        /// "ContentHash". Both instances must be non-null because their fields are read directly.
        /// </summary>
        public static Sense.Common.Types.ModelObjectDiff GetDiff(AppInternalCondensed x1, AppInternalCondensed x2)
        {
            return GetDiff(new Sense.Common.Types.ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Appends a before/after pair to the caller's diff for each differing field, keyed by
        /// propertyNamePath followed directly by the field name, and returns that same diff. For
        /// example, a name changed from "a" to "b" with prefix "Items[0]." becomes the key
        /// "Items[0].Name" with values ("a", "b").
        /// </summary>
        internal static Sense.Common.Types.ModelObjectDiff GetDiff(Sense.Common.Types.ModelObjectDiff diff, string propertyNamePath, AppInternalCondensed x1, AppInternalCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath+"ID", new Sense.Common.Types.PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.EngineObjectType == null ? x2.EngineObjectType == null : x1.EngineObjectType.Equals(x2.EngineObjectType))) diff.Add(propertyNamePath+"EngineObjectType", new Sense.Common.Types.PropertyValues<String>(x1.EngineObjectType, x2.EngineObjectType));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name))) diff.Add(propertyNamePath+"Name", new Sense.Common.Types.PropertyValues<String>(x1.Name, x2.Name));
            if (!(x1.EngineObjectId == null ? x2.EngineObjectId == null : x1.EngineObjectId.Equals(x2.EngineObjectId))) diff.Add(propertyNamePath+"EngineObjectId", new Sense.Common.Types.PropertyValues<String>(x1.EngineObjectId, x2.EngineObjectId));
            if (!(x1.ContentHash == null ? x2.ContentHash == null : x1.ContentHash.Equals(x2.ContentHash))) diff.Add(propertyNamePath+"ContentHash", new Sense.Common.Types.PropertyValues<String>(x1.ContentHash, x2.ContentHash));


            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath+"ID", new Sense.Common.Types.PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name))) diff.Add(propertyNamePath+"Name", new Sense.Common.Types.PropertyValues<String>(x1.Name, x2.Name));
            if (!(x1.EngineObjectId == null ? x2.EngineObjectId == null : x1.EngineObjectId.Equals(x2.EngineObjectId))) diff.Add(propertyNamePath+"EngineObjectId", new Sense.Common.Types.PropertyValues<String>(x1.EngineObjectId, x2.EngineObjectId));
            if (!(x1.ContentHash == null ? x2.ContentHash == null : x1.ContentHash.Equals(x2.ContentHash))) diff.Add(propertyNamePath+"ContentHash", new Sense.Common.Types.PropertyValues<String>(x1.ContentHash, x2.ContentHash));

            return diff;
        }
        #endregion
    }
}
