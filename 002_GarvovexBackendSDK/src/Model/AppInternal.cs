/*
 * Defines a serializable model for a stored item that belongs to an App, with value-based
 * equality, a matching hash code and a property-by-property diff. The constructor sets every
 * string to empty, the Guid to its default and Size to -1, so two freshly built instances compare
 * equal and yield no diff entries against each other. Equals and GetHashCode both start from the
 * base class result and add the same fields, and both reduce the App reference to its ID. The
 * public GetDiff starts an empty diff with no name prefix and hands off to the internal overload,
 * which other code can call with its own diff and prefix to nest this object's changes.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Internal model
    /// </summary>
    [DataContract]
    public class AppInternal : AbstractRepositoryRootObject, IAppComponent
    {
        /// <summary>
        /// ID carries InCondensed like EngineObjectType, Name, EngineObjectId and ContentHash,
        /// which are exactly the fields AppInternalCondensed declares.
        /// </summary>
        [DataMember(Name = "id")][InCondensed]public override Guid ID { get; set; }
        [DataMember(Name = "createdDate")]public override DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")]public override DateTime ModifiedDate { get; set; }
        [DataMember(Name = "modifiedByUserName")]public override string ModifiedByUserName { get; set; }


        /// <summary>
        /// The engine type of the resource that is stored in the blob.
        /// </summary>
        [DataMember(Name = "engineObjectType")]
        [InCondensed]
        public string EngineObjectType { get; set; }

        /// <summary>
        /// Additional keys and values.
        /// </summary>
        [DataMember(Name = "attributes")]
        public string Attributes { get; set; }

        /// <summary>
        /// The name of the resource that is stored in the blob
        /// </summary>
        [DataMember(Name = "name")]
        [InCondensed]public string Name { get; set; }

        /// <summary>
        /// The engine id of the resource that is stored in the blob. An example of an id is the app id within the app.
        /// </summary>
        [DataMember(Name = "engineObjectId")]
        [InCondensed]
        public string EngineObjectId { get; set; }

        
        /// <summary>
        /// The parent app where this internal is located
        /// </summary>
        [DataMember(Name = "app")]
        public App App { get; set; }

        /// <summary>
        /// Hash of the content
        /// </summary>
        [DataMember(Name = "contentHash")]
        [InCondensed]
        public string ContentHash { get; set; }

        /// <summary>
        /// Block name in that is used when storing this instance into Garvovex Blob Service
        /// </summary>
        [DataMember(Name = "appInternalBlobId")]
        public string AppInternalBlobId { get; set; }

        /// <summary>
        /// Size of AppInternal in bytes
        /// </summary>
        [DataMember(Name = "size")]
        public long Size { get; set; }

        /// <summary>
        /// Constructor. Sets default values. Id's are default empty guid, integers are -1 and datetime are set to SQLMinValue.
        /// Variables int the constructor will set in all constructors.
        /// </summary>
        public AppInternal()
        {
        	// Both dates start at DateTimeUtilities.SQLMinValue, and the strings start as empty
        	// strings rather than null. This means the null branches in Equals, GetHashCode and
        	// GetDiff only run after a caller assigns null.
        	ID = default(Guid);
        	CreatedDate = DateTimeUtilities.SQLMinValue;
        	ModifiedDate = DateTimeUtilities.SQLMinValue;
        	ModifiedByUserName = "";

        	EngineObjectType = "";
        	Attributes = "";
        	Name = "";
        	EngineObjectId = "";
        	ContentHash = "";
        	AppInternalBlobId = "";
        	// -1 means no size has been recorded yet, which keeps it apart from a real content
        	// size of 0 bytes.
        	Size = -1;
        }

        #region GeneratedEquals

        public override bool Equals(Object obj)
        {
            // The as cast gives null for null input or an unrelated type, so Equals then returns
            // false instead of throwing. A subclass instance passes the cast and is compared field
            // by field.
            var x1 = obj as AppInternal;
            // Strings are compared null-safely: null matches only null, and otherwise
            // string.Equals does an ordinal, case-sensitive check. App is compared by ID only, so
            // two distinct App objects with the same ID count as equal, while an App on one side
            // and null on the other do not. Size is compared as a long.
            return x1 != null &&  base.Equals(x1) &&(EngineObjectType == null ? x1.EngineObjectType == null : EngineObjectType.Equals(x1.EngineObjectType))&&(Attributes == null ? x1.Attributes == null : Attributes.Equals(x1.Attributes))&&(Name == null ? x1.Name == null : Name.Equals(x1.Name))&&(EngineObjectId == null ? x1.EngineObjectId == null : EngineObjectId.Equals(x1.EngineObjectId))&&(this.App == null ? x1.App == null : x1.App != null && this.App.ID.Equals(x1.App.ID))&&(ContentHash == null ? x1.ContentHash == null : ContentHash.Equals(x1.ContentHash))&&(AppInternalBlobId == null ? x1.AppInternalBlobId == null : AppInternalBlobId.Equals(x1.AppInternalBlobId))&&Size.Equals(x1.Size)&&(Name == null ? x1.Name == null : Name.Equals(x1.Name))&&(EngineObjectId == null ? x1.EngineObjectId == null : EngineObjectId.Equals(x1.EngineObjectId))&&(this.App == null ? x1.App == null : x1.App != null && this.App.ID.Equals(x1.App.ID))&&(ContentHash == null ? x1.ContentHash == null : ContentHash.Equals(x1.ContentHash))&&Size.Equals(x1.Size)    ;
        }
        public override int GetHashCode()
        {
        
        	// unchecked lets the multiplications by 397 and the XORs wrap on overflow instead of
        	// throwing when the project is built with overflow checking.
        	unchecked
        	{
        		int hashCode = base.GetHashCode();
        
        		// Multiplication binds tighter than XOR, so each field hash is multiplied by 397
        		// before it is XORed in. For example, a running value of 5 and a field hash of 2
        		// give 5 ^ 794 = 799.
        		hashCode = hashCode ^ ((EngineObjectType != null) ? EngineObjectType.GetHashCode() : 0 ) * 397;
        		hashCode = hashCode ^ ((Attributes != null) ? Attributes.GetHashCode() : 0 ) * 397;
        		hashCode = hashCode ^ ((Name != null) ? Name.GetHashCode() : 0 ) * 397;
        		hashCode = hashCode ^ ((EngineObjectId != null) ? EngineObjectId.GetHashCode() : 0 ) * 397;
        		// App contributes only its ID's hash, matching the ID-only comparison in Equals,
        		// so equal instances get equal hash codes.
        		hashCode = hashCode ^ (this.App != null ? this.App.ID.GetHashCode() : 0) * 397;
        		hashCode = hashCode ^ ((ContentHash != null) ? ContentHash.GetHashCode() : 0 ) * 397;
        		hashCode = hashCode ^ ((AppInternalBlobId != null) ? AppInternalBlobId.GetHashCode() : 0 ) * 397;
        		hashCode = hashCode ^ Size.GetHashCode() * 397;
        
        		hashCode = hashCode ^ ((Name != null) ? Name.GetHashCode() : 0 ) * 397;
        		hashCode = hashCode ^ ((EngineObjectId != null) ? EngineObjectId.GetHashCode() : 0 ) * 397;
        		hashCode = hashCode ^ (this.App != null ? this.App.ID.GetHashCode() : 0) * 397;
        		hashCode = hashCode ^ ((ContentHash != null) ? ContentHash.GetHashCode() : 0 ) * 397;
        		hashCode = hashCode ^ Size.GetHashCode() * 397;
        
        		return hashCode;
        	}
        }
        #endregion
        #region Diff functions

        /// <summary>
        /// Uses an empty prefix, so properties are recorded under bare names such as "Size". Both
        /// arguments are dereferenced without checks and must be non-null.
        /// </summary>
        public static Sense.Common.Types.ModelObjectDiff GetDiff(AppInternal x1, AppInternal x2)
        {
            return GetDiff(new Sense.Common.Types.ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Adds one entry per differing property to the given diff. Each entry is keyed by
        /// propertyNamePath concatenated directly with the property name and holds the x1 and x2
        /// values. The same diff object is returned. The prefix gets no separator added, so callers
        /// must include their own; with prefix "Internal." a size change from -1 to 2048 is
        /// recorded as "Internal.Size" with values (-1, 2048).
        /// </summary>
        internal static Sense.Common.Types.ModelObjectDiff GetDiff(Sense.Common.Types.ModelObjectDiff diff, string propertyNamePath, AppInternal x1, AppInternal x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath+"ID", new Sense.Common.Types.PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath+"CreatedDate", new Sense.Common.Types.PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath+"ModifiedDate", new Sense.Common.Types.PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            // The null-safe pattern here matches Equals: null equals only null, and otherwise the
            // comparison is ordinal and case-sensitive.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath+"ModifiedByUserName", new Sense.Common.Types.PropertyValues<String>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            if (!(x1.EngineObjectType == null ? x2.EngineObjectType == null : x1.EngineObjectType.Equals(x2.EngineObjectType))) diff.Add(propertyNamePath+"EngineObjectType", new Sense.Common.Types.PropertyValues<String>(x1.EngineObjectType, x2.EngineObjectType));
            if (!(x1.Attributes == null ? x2.Attributes == null : x1.Attributes.Equals(x2.Attributes))) diff.Add(propertyNamePath+"Attributes", new Sense.Common.Types.PropertyValues<String>(x1.Attributes, x2.Attributes));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name))) diff.Add(propertyNamePath+"Name", new Sense.Common.Types.PropertyValues<String>(x1.Name, x2.Name));
            if (!(x1.EngineObjectId == null ? x2.EngineObjectId == null : x1.EngineObjectId.Equals(x2.EngineObjectId))) diff.Add(propertyNamePath+"EngineObjectId", new Sense.Common.Types.PropertyValues<String>(x1.EngineObjectId, x2.EngineObjectId));
            // When exactly one App is null, a bool pair under "App.IsNull" records which side
            // lacks it. When both are set, only differing IDs produce an "App.ID" entry with both
            // Guids. Two null Apps add nothing, and no other App property is compared.
            if ((x1.App == null && x2.App != null) ||  (x1.App != null && x2.App == null ))diff.Add(propertyNamePath+"App.IsNull", new Sense.Common.Types.PropertyValues<bool>(x1.App == null, x2.App == null));
            else if(x1.App != null && x2.App != null && !x1.App.ID.Equals(x2.App.ID)) diff.Add(propertyNamePath+"App.ID", new Sense.Common.Types.PropertyValues<Guid>(x1.App.ID, x2.App.ID));
            if (!(x1.ContentHash == null ? x2.ContentHash == null : x1.ContentHash.Equals(x2.ContentHash))) diff.Add(propertyNamePath+"ContentHash", new Sense.Common.Types.PropertyValues<String>(x1.ContentHash, x2.ContentHash));
            if (!(x1.AppInternalBlobId == null ? x2.AppInternalBlobId == null : x1.AppInternalBlobId.Equals(x2.AppInternalBlobId))) diff.Add(propertyNamePath+"AppInternalBlobId", new Sense.Common.Types.PropertyValues<String>(x1.AppInternalBlobId, x2.AppInternalBlobId));
            // Size is stored as an Int64 pair, so a change from -1 to 0 is still reported even
            // though both values mean "no content".
            if (!x1.Size.Equals(x2.Size)) diff.Add(propertyNamePath+"Size", new Sense.Common.Types.PropertyValues<Int64>(x1.Size, x2.Size));


        if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath+"ID", new Sense.Common.Types.PropertyValues<Guid>(x1.ID, x2.ID));
        if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath+"CreatedDate", new Sense.Common.Types.PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
        if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath+"ModifiedDate", new Sense.Common.Types.PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
        if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath+"ModifiedByUserName", new Sense.Common.Types.PropertyValues<String>(x1.ModifiedByUserName, x2.ModifiedByUserName));

        if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name))) diff.Add(propertyNamePath+"Name", new Sense.Common.Types.PropertyValues<String>(x1.Name, x2.Name));
        if (!(x1.EngineObjectId == null ? x2.EngineObjectId == null : x1.EngineObjectId.Equals(x2.EngineObjectId))) diff.Add(propertyNamePath+"EngineObjectId", new Sense.Common.Types.PropertyValues<String>(x1.EngineObjectId, x2.EngineObjectId));
        if ((x1.App == null && x2.App != null) ||  (x1.App != null && x2.App == null ))diff.Add(propertyNamePath+"App.IsNull", new Sense.Common.Types.PropertyValues<bool>(x1.App == null, x2.App == null));
        else if(x1.App != null && x2.App != null && !x1.App.ID.Equals(x2.App.ID)) diff.Add(propertyNamePath+"App.ID", new Sense.Common.Types.PropertyValues<Guid>(x1.App.ID, x2.App.ID));
        if (!(x1.ContentHash == null ? x2.ContentHash == null : x1.ContentHash.Equals(x2.ContentHash))) diff.Add(propertyNamePath+"ContentHash", new Sense.Common.Types.PropertyValues<String>(x1.ContentHash, x2.ContentHash));
        if (!x1.Size.Equals(x2.Size)) diff.Add(propertyNamePath+"Size", new Sense.Common.Types.PropertyValues<Int64>(x1.Size, x2.Size));

            return diff;
        }
        #endregion
    }
}
