/*
 * Mirrors an AppObject as a data-contract record. To builds a new record from an AppObject, and
 * From writes a record back onto an existing AppObject. For comparison, nested references are
 * reduced to identifiers: qApp by qID and owner by ID. Equals, GetHashCode and GetDiff cover the
 * same members and leave privileges out. GetDiff records each mismatch as a path-prefixed entry
 * holding both sides' values.
 */
namespace Garvovex.Backend.SDK.Model {
    using System.Runtime.Serialization;
    
    
    [DataContract()]
    public class EngineAppObject : Garvovex.Backend.SDK.Model.Common.IModelObject {
        
        [System.NonSerializedAttribute()]
        private Garvovex.Sense.Common.Serialization.SerializationContextFlags _serializationContext;
        
        [DataMember(Name="qID")]
        public System.Guid qID { get; set; }
        
        [DataMember(Name="qEngineObjectID")]
        public string qEngineObjectID { get; set; }
        
        [DataMember(Name="qContentHash")]
        public string qContentHash { get; set; }
        
        [DataMember(Name="qAttributes")]
        public string qAttributes { get; set; }
        
        [DataMember(Name="title")]
        public string title { get; set; }
        
        [DataMember(Name="description")]
        public string description { get; set; }
        
        [DataMember(Name="qType")]
        public string qType { get; set; }
        
        [DataMember(Name="qApp")]
        public EngineApp qApp { get; set; }
        
        /// <summary>
        /// Ignored by Equals, GetHashCode and GetDiff. To gives it the same array reference as the
        /// source AppObject.
        /// </summary>
        [DataMember(Name="privileges")]
        public string[] privileges { get; set; }
        
        [DataMember(Name="modifiedDate")]
        public System.DateTime modifiedDate { get; set; }
        
        [DataMember(Name="published")]
        public bool published { get; set; }
        
        [DataMember(Name="publishTime")]
        public System.DateTime publishTime { get; set; }
        
        [DataMember(Name="approved")]
        public bool approved { get; set; }
        
        /// <summary>
        /// Compared, hashed and diffed through owner.ID only. To passes src.Owner through as the
        /// same reference.
        /// </summary>
        [DataMember(Name="owner")]
        public virtual User owner { get; set; }
        
        [DataMember(Name="qSize")]
        public long qSize { get; set; }
        
        [DataMember(Name="sourceObject")]
        public string sourceObject { get; set; }
        
        [DataMember(Name="draftObject")]
        public string draftObject { get; set; }
        
        [DataMember(Name="qAppObjectBlobId")]
        public string qAppObjectBlobId { get; set; }
        
        /// <summary>
        /// Only stores the value. Unlike the change wrapper's setter, it does not pass the context
        /// on to qApp or owner.
        /// </summary>
        public Garvovex.Sense.Common.Serialization.SerializationContextFlags SerializationContext {
            get {
                return this._serializationContext;
            }
            set {
                this._serializationContext = value;
            }
        }
        
        /// <summary>
        /// Copies every mapped member of src into a new record, except that qApp is set to null
        /// whatever src.App holds. src must be non-null.
        /// </summary>
        public static Garvovex.Backend.SDK.Model.EngineAppObject To(Garvovex.Backend.SDK.Model.AppObject src) {
            return new Garvovex.Backend.SDK.Model.EngineAppObject {
                qID = src.ID, 
                qEngineObjectID = src.EngineObjectId, 
                qContentHash = src.ContentHash, 
                qAttributes = src.Attributes, 
                title = src.Name, 
                description = src.Description, 
                qType = src.ObjectType, 
                qApp = null, 
                privileges = src.Privileges, 
                modifiedDate = src.ModifiedDate, 
                published = src.Published, 
                publishTime = src.PublishTime, 
                approved = src.Approved, 
                owner = src.Owner, 
                qSize = src.Size, 
                sourceObject = src.SourceObject, 
                draftObject = src.DraftObject, 
                qAppObjectBlobId = src.AppObjectBlobId, 
                SerializationContext = src.SerializationContext};
        }
        
        /// <summary>
        /// Overwrites dst with src's values. modifiedDate and SerializationContext are not written
        /// back, so dst keeps its own values for those.
        /// </summary>
        public static void From(Garvovex.Backend.SDK.Model.EngineAppObject src, Garvovex.Backend.SDK.Model.AppObject dst) {
            dst.ID = src.qID;
            dst.EngineObjectId = src.qEngineObjectID;
            dst.ContentHash = src.qContentHash;
            dst.Attributes = src.qAttributes;
            dst.Name = src.title;
            dst.Description = src.description;
            dst.ObjectType = src.qType;
            // A present qApp is converted into a fresh App by EngineApp.From, while a null qApp
            // sets dst.App to null.
            if ((src.qApp != null)) {
                dst.App = new Garvovex.Backend.SDK.Model.App();
                Garvovex.Backend.SDK.Model.EngineApp.From(src.qApp, dst.App);
            }
            else {
                dst.App = null;
            }
            dst.Privileges = src.privileges;
            dst.Published = src.published;
            dst.PublishTime = src.publishTime;
            dst.Approved = src.approved;
            // Unlike qApp, a null owner leaves dst.Owner untouched instead of clearing it, so an
            // owner already on dst survives. A non-null owner is assigned as the same reference.
            if ((src.owner != null)) {
                dst.Owner = src.owner;
            }
            dst.Size = src.qSize;
            dst.SourceObject = src.sourceObject;
            dst.DraftObject = src.draftObject;
            dst.AppObjectBlobId = src.qAppObjectBlobId;
        }
        
        /// <summary>
        /// Sets strings to non-null empty values, both flags to false, qSize to -1 and publishTime
        /// to a fixed UTC value. Two records built by this constructor compare equal until a
        /// compared member is changed on one of them.
        /// </summary>
        public EngineAppObject() {
            this.qEngineObjectID = "";
            this.qContentHash = "";
            this.qAttributes = "";
            this.title = "";
            this.description = "";
            this.qType = "";
            this.published = false;
            // Built from a fixed tick count with Kind set to Utc, so every new record starts with
            // the identical publishTime.
            this.publishTime = new System.DateTime(552877920000000000, System.DateTimeKind.Utc);
            this.approved = false;
            this.qSize = -1L;
            this.sourceObject = "";
            this.draftObject = "";
            this.qAppObjectBlobId = "";
        }
        
        /// <summary>
        /// Every string member uses the same rule: ordinal, case-sensitive, with null equal only to
        /// null. qApp and owner match when both are null, or both are present with equal
        /// identifiers; their other members are never compared. Example: two records that differ
        /// only in some other member of owner, but share owner.ID, are equal.
        /// </summary>
        public override bool Equals(object obj) {
            Garvovex.Backend.SDK.Model.EngineAppObject i = (obj as Garvovex.Backend.SDK.Model.EngineAppObject);
            return ((i != null) 
                        && this.qID.Equals(i.qID) 
                        && ((this.qEngineObjectID == null) 
                            ? (i.qEngineObjectID == null) 
                            : this.qEngineObjectID.Equals(i.qEngineObjectID)) 
                        && ((this.qContentHash == null) ? (i.qContentHash == null) : this.qContentHash.Equals(i.qContentHash)) 
                        && ((this.qAttributes == null) ? (i.qAttributes == null) : this.qAttributes.Equals(i.qAttributes)) 
                        && ((this.title == null) ? (i.title == null) : this.title.Equals(i.title)) 
                        && ((this.description == null) ? (i.description == null) : this.description.Equals(i.description)) 
                        && ((this.qType == null) ? (i.qType == null) : this.qType.Equals(i.qType)) 
                        && ((this.qApp == null) ? (i.qApp == null) : ((i.qApp != null) && this.qApp.qID.Equals(i.qApp.qID))) 
                        && this.modifiedDate.Equals(i.modifiedDate) 
                        && this.published.Equals(i.published) 
                        && this.publishTime.Equals(i.publishTime) 
                        && this.approved.Equals(i.approved) 
                        && ((this.owner == null) ? (i.owner == null) : ((i.owner != null) && this.owner.ID.Equals(i.owner.ID))) 
                        && this.qSize.Equals(i.qSize) 
                        && ((this.sourceObject == null) ? (i.sourceObject == null) : this.sourceObject.Equals(i.sourceObject)) 
                        && ((this.draftObject == null) ? (i.draftObject == null) : this.draftObject.Equals(i.draftObject)) 
                        && ((this.qAppObjectBlobId == null) ? (i.qAppObjectBlobId == null) : this.qAppObjectBlobId.Equals(i.qAppObjectBlobId)));
        }
        
        /// <summary>
        /// XORs each compared member's hash times 397, using 0 for a null reference, over exactly
        /// the members Equals checks; the products wrap on overflow in the default unchecked
        /// context. Records that are equal under Equals therefore always hash alike.
        /// </summary>
        public override int GetHashCode() {
            return ((this.qID.GetHashCode() * 397) 
                        ^ ((((this.qEngineObjectID != null)) ? this.qEngineObjectID.GetHashCode() : 0) * 397) 
                        ^ ((((this.qContentHash != null)) ? this.qContentHash.GetHashCode() : 0) * 397) 
                        ^ ((((this.qAttributes != null)) ? this.qAttributes.GetHashCode() : 0) * 397) 
                        ^ ((((this.title != null)) ? this.title.GetHashCode() : 0) * 397) 
                        ^ ((((this.description != null)) ? this.description.GetHashCode() : 0) * 397) 
                        ^ ((((this.qType != null)) ? this.qType.GetHashCode() : 0) * 397) 
                        ^ ((((this.qApp != null)) ? this.qApp.qID.GetHashCode() : 0) * 397) 
                        ^ (this.modifiedDate.GetHashCode() * 397) 
                        ^ (this.published.GetHashCode() * 397) 
                        ^ (this.publishTime.GetHashCode() * 397) 
                        ^ (this.approved.GetHashCode() * 397) 
                        ^ ((((this.owner != null)) ? this.owner.ID.GetHashCode() : 0) * 397) 
                        ^ (this.qSize.GetHashCode() * 397) 
                        ^ ((((this.sourceObject != null)) ? this.sourceObject.GetHashCode() : 0) * 397) 
                        ^ ((((this.draftObject != null)) ? this.draftObject.GetHashCode() : 0) * 397) 
                        ^ ((((this.qAppObjectBlobId != null)) ? this.qAppObjectBlobId.GetHashCode() : 0) * 397));
        }
        
        /// <summary>
        /// Entry point with an empty prefix, so keys come out as bare member names.
        /// </summary>
        public static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Backend.SDK.Model.EngineAppObject x1, Garvovex.Backend.SDK.Model.EngineAppObject x2) {
            return Garvovex.Backend.SDK.Model.EngineAppObject.GetDiff(new Garvovex.Sense.Common.Types.ModelObjectDiff(), string.Empty, x1, x2);
        }
        
        /// <summary>
        /// Adds one entry to diff for each differing compared member, keyed by propertyNamePath
        /// plus the member name, and returns diff itself so an outer diff can be built up. x1 and
        /// x2 must both be non-null.
        /// </summary>
        internal static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Sense.Common.Types.ModelObjectDiff diff, string propertyNamePath, Garvovex.Backend.SDK.Model.EngineAppObject x1, Garvovex.Backend.SDK.Model.EngineAppObject x2) {
            if ((x1.qID.Equals(x2.qID) == false)) {
                diff.Add((propertyNamePath + "qID"), new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.qID, x2.qID));
            }
            // Strings use ordinal comparison, with null equal only to null. Example:
            // qEngineObjectID "" against null counts as a difference and records ("", null).
            if ((((x1.qEngineObjectID == null) 
                        ? (x2.qEngineObjectID == null) 
                        : x1.qEngineObjectID.Equals(x2.qEngineObjectID)) == false)) {
                diff.Add((propertyNamePath + "qEngineObjectID"), new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qEngineObjectID, x2.qEngineObjectID));
            }
            if ((((x1.qContentHash == null) 
                        ? (x2.qContentHash == null) 
                        : x1.qContentHash.Equals(x2.qContentHash)) == false)) {
                diff.Add((propertyNamePath + "qContentHash"), new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qContentHash, x2.qContentHash));
            }
            if ((((x1.qAttributes == null) 
                        ? (x2.qAttributes == null) 
                        : x1.qAttributes.Equals(x2.qAttributes)) == false)) {
                diff.Add((propertyNamePath + "qAttributes"), new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qAttributes, x2.qAttributes));
            }
            if ((((x1.title == null) 
                        ? (x2.title == null) 
                        : x1.title.Equals(x2.title)) == false)) {
                diff.Add((propertyNamePath + "title"), new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.title, x2.title));
            }
            if ((((x1.description == null) 
                        ? (x2.description == null) 
                        : x1.description.Equals(x2.description)) == false)) {
                diff.Add((propertyNamePath + "description"), new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.description, x2.description));
            }
            if ((((x1.qType == null) 
                        ? (x2.qType == null) 
                        : x1.qType.Equals(x2.qType)) == false)) {
                diff.Add((propertyNamePath + "qType"), new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qType, x2.qType));
            }
            // If qApp is null on one side only, "qApp.IsNull" records both sides' nullness and the
            // id check is skipped. With both present, the qID pair is recorded only if the two
            // differ.
            if ((((x1.qApp == null) 
                        && (x2.qApp != null)) 
                        || ((x1.qApp != null) 
                        && (x2.qApp == null)))) {
                diff.Add((propertyNamePath + "qApp.IsNull"), new Garvovex.Sense.Common.Types.PropertyValues<bool>((x1.qApp == null), (x2.qApp == null)));
            }
            else {
                if (((x1.qApp != null) 
                            && ((x2.qApp != null) 
                            && (x1.qApp.qID.Equals(x2.qApp.qID) == false)))) {
                    diff.Add((propertyNamePath + "qApp.qID"), new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.qApp.qID, x2.qApp.qID));
                }
            }
            if ((x1.modifiedDate.Equals(x2.modifiedDate) == false)) {
                diff.Add((propertyNamePath + "modifiedDate"), new Garvovex.Sense.Common.Types.PropertyValues<System.DateTime>(x1.modifiedDate, x2.modifiedDate));
            }
            // published and approved each record their pair of booleans; for example, false
            // against true gives (false, true) under "published".
            if ((x1.published.Equals(x2.published) == false)) {
                diff.Add((propertyNamePath + "published"), new Garvovex.Sense.Common.Types.PropertyValues<bool>(x1.published, x2.published));
            }
            // DateTime.Equals compares ticks only, so publishTime values that differ just in Kind
            // produce no entry.
            if ((x1.publishTime.Equals(x2.publishTime) == false)) {
                diff.Add((propertyNamePath + "publishTime"), new Garvovex.Sense.Common.Types.PropertyValues<System.DateTime>(x1.publishTime, x2.publishTime));
            }
            if ((x1.approved.Equals(x2.approved) == false)) {
                diff.Add((propertyNamePath + "approved"), new Garvovex.Sense.Common.Types.PropertyValues<bool>(x1.approved, x2.approved));
            }
            // owner follows the qApp pattern: "owner.IsNull" for a one-sided null, otherwise
            // "owner.ID" when both exist with different IDs. Two null owners add nothing.
            if ((((x1.owner == null) 
                        && (x2.owner != null)) 
                        || ((x1.owner != null) 
                        && (x2.owner == null)))) {
                diff.Add((propertyNamePath + "owner.IsNull"), new Garvovex.Sense.Common.Types.PropertyValues<bool>((x1.owner == null), (x2.owner == null)));
            }
            else {
                if (((x1.owner != null) 
                            && ((x2.owner != null) 
                            && (x1.owner.ID.Equals(x2.owner.ID) == false)))) {
                    diff.Add((propertyNamePath + "owner.ID"), new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.owner.ID, x2.owner.ID));
                }
            }
            if ((x1.qSize.Equals(x2.qSize) == false)) {
                diff.Add((propertyNamePath + "qSize"), new Garvovex.Sense.Common.Types.PropertyValues<long>(x1.qSize, x2.qSize));
            }
            if ((((x1.sourceObject == null) 
                        ? (x2.sourceObject == null) 
                        : x1.sourceObject.Equals(x2.sourceObject)) == false)) {
                diff.Add((propertyNamePath + "sourceObject"), new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.sourceObject, x2.sourceObject));
            }
            if ((((x1.draftObject == null) 
                        ? (x2.draftObject == null) 
                        : x1.draftObject.Equals(x2.draftObject)) == false)) {
                diff.Add((propertyNamePath + "draftObject"), new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.draftObject, x2.draftObject));
            }
            if ((((x1.qAppObjectBlobId == null) 
                        ? (x2.qAppObjectBlobId == null) 
                        : x1.qAppObjectBlobId.Equals(x2.qAppObjectBlobId)) == false)) {
                diff.Add((propertyNamePath + "qAppObjectBlobId"), new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qAppObjectBlobId, x2.qAppObjectBlobId));
            }
            // Returns the same diff instance that was passed in, now holding zero or more entries;
            // privileges never contributes.
            return diff;
        }
    }
}
