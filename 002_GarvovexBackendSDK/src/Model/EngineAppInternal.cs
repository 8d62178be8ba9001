/*
 * Mirrors an AppInternal as a data-contract record with q-prefixed and lower-case member names. To
 * builds a new record from an AppInternal, and From writes a record back onto an existing
 * AppInternal. Equals, GetHashCode and GetDiff all cover the same members: they reduce the nested
 * qApp to its qID and leave privileges out. GetDiff records each differing member as a pair of old
 * and new values in a ModelObjectDiff, under a key that starts with a caller-supplied path prefix.
 */
namespace Garvovex.Backend.SDK.Model {
    using System.Runtime.Serialization;
    
    
    [DataContract()]
    public class EngineAppInternal : Garvovex.Backend.SDK.Model.Common.IModelObject {
        
        /// <summary>
        /// Has no DataMember, so the data-contract serializer leaves it out. Its value comes only
        /// from code, such as To copying it from the source.
        /// </summary>
        [System.NonSerializedAttribute()]
        private Garvovex.Sense.Common.Serialization.SerializationContextFlags _serializationContext;
        
        [DataMember(Name="qID")]
        public System.Guid qID { get; set; }
        
        [DataMember(Name="qEngineObjectID")]
        public string qEngineObjectID { get; set; }
        
        [DataMember(Name="qContentHash")]
        public string qContentHash { get; set; }
        
        [DataMember(Name="qEngineObjectType")]
        public string qEngineObjectType { get; set; }
        
        [DataMember(Name="qAttributes")]
        public string qAttributes { get; set; }
        
        [DataMember(Name="title")]
        public string title { get; set; }
        
        /// <summary>
        /// Compared, hashed and diffed by its qID alone. Two apps with equal qID but other
        /// differing fields do not make the outer records differ.
        /// </summary>
        [DataMember(Name="qApp")]
        public EngineApp qApp { get; set; }
        
        /// <summary>
        /// Takes no part in Equals, GetHashCode or GetDiff. Records that differ only in privileges
        /// compare equal and give an empty diff.
        /// </summary>
        [DataMember(Name="privileges")]
        public string[] privileges { get; set; }
        
        [DataMember(Name="modifiedDate")]
        public System.DateTime modifiedDate { get; set; }
        
        [DataMember(Name="qSize")]
        public long qSize { get; set; }
        
        [DataMember(Name="qAppObjectBlobId")]
        public string qAppObjectBlobId { get; set; }
        
        public Garvovex.Sense.Common.Serialization.SerializationContextFlags SerializationContext {
            get {
                return this._serializationContext;
            }
            set {
                this._serializationContext = value;
            }
        }
        
        /// <summary>
        /// Builds a new record from src member by member; src must be non-null. qApp is always null
        /// here even when src has an App, and the privileges array is the same reference as
        /// src.Privileges.
        /// </summary>
        public static Garvovex.Backend.SDK.Model.EngineAppInternal To(Garvovex.Backend.SDK.Model.AppInternal src) {
            return new Garvovex.Backend.SDK.Model.EngineAppInternal {
                qID = src.ID, 
                qEngineObjectID = src.EngineObjectId, 
                qContentHash = src.ContentHash, 
                qEngineObjectType = src.EngineObjectType, 
                qAttributes = src.Attributes, 
                title = src.Name, 
                qApp = null, 
                privileges = src.Privileges, 
                modifiedDate = src.ModifiedDate, 
                qSize = src.Size, 
                qAppObjectBlobId = src.AppInternalBlobId, 
                SerializationContext = src.SerializationContext};
        }
        
        /// <summary>
        /// Overwrites each mapped member of an existing dst with src's values. modifiedDate and
        /// SerializationContext are not written, so dst keeps its own values for those.
        /// </summary>
        public static void From(Garvovex.Backend.SDK.Model.EngineAppInternal src, Garvovex.Backend.SDK.Model.AppInternal dst) {
            dst.ID = src.qID;
            dst.EngineObjectId = src.qEngineObjectID;
            dst.ContentHash = src.qContentHash;
            dst.EngineObjectType = src.qEngineObjectType;
            dst.Attributes = src.qAttributes;
            dst.Name = src.title;
            // A present qApp becomes a fresh App filled by EngineApp.From. An absent one sets
            // dst.App to null, dropping whatever it held before.
            if ((src.qApp != null)) {
                dst.App = new Garvovex.Backend.SDK.Model.App();
                Garvovex.Backend.SDK.Model.EngineApp.From(src.qApp, dst.App);
            }
            else {
                dst.App = null;
            }
            dst.Privileges = src.privileges;
            dst.Size = src.qSize;
            dst.AppInternalBlobId = src.qAppObjectBlobId;
        }
        
        /// <summary>
        /// String members start as non-null empty strings and qSize starts at -1. A constructed
        /// instance whose strings were never set therefore compares unequal to one whose strings
        /// are null.
        /// </summary>
        public EngineAppInternal() {
            this.qEngineObjectID = "";
            this.qContentHash = "";
            this.qEngineObjectType = "";
            this.qAttributes = "";
            this.title = "";
            this.qSize = -1L;
            this.qAppObjectBlobId = "";
        }
        
        /// <summary>
        /// Strings compare ordinally and case-sensitively, and two nulls count as equal. DateTime
        /// equality compares ticks only, so values that differ just in Kind still match. Example:
        /// title "Report" against "report" makes the records unequal.
        /// </summary>
        public override bool Equals(object obj) {
            Garvovex.Backend.SDK.Model.EngineAppInternal i = (obj as Garvovex.Backend.SDK.Model.EngineAppInternal);
            return ((i != null) 
                        && this.qID.Equals(i.qID) 
                        && ((this.qEngineObjectID == null) ? (i.qEngineObjectID == null) : this.qEngineObjectID.Equals(i.qEngineObjectID)) 
                        && ((this.qContentHash == null) ? (i.qContentHash == null) : this.qContentHash.Equals(i.qContentHash)) 
                        && ((this.qEngineObjectType == null) ? (i.qEngineObjectType == null) : this.qEngineObjectType.Equals(i.qEngineObjectType)) 
                        && ((this.qAttributes == null) ? (i.qAttributes == null) : this.qAttributes.Equals(i.qAttributes)) 
                        && ((this.title == null) ? (i.title == null) : this.title.Equals(i.title)) 
                        && ((this.qApp == null) ? (i.qApp == null) : ((i.qApp != null) && this.qApp.qID.Equals(i.qApp.qID))) 
                        && this.modifiedDate.Equals(i.modifiedDate) 
                        && this.qSize.Equals(i.qSize) 
                        && ((this.qAppObjectBlobId == null) ? (i.qAppObjectBlobId == null) : this.qAppObjectBlobId.Equals(i.qAppObjectBlobId)));
        }
        
        /// <summary>
        /// Multiplies each compared member's hash by 397, using 0 for a null reference, and XORs
        /// the products; the multiplication wraps in the default unchecked context. It hashes
        /// exactly the members Equals checks, so equal records always get equal hashes.
        /// </summary>
        public override int GetHashCode() {
            return ((this.qID.GetHashCode() * 397) 
                        ^ ((((this.qEngineObjectID != null)) ? this.qEngineObjectID.GetHashCode() : 0) * 397) 
                        ^ ((((this.qContentHash != null)) ? this.qContentHash.GetHashCode() : 0) * 397) 
                        ^ ((((this.qEngineObjectType != null)) ? this.qEngineObjectType.GetHashCode() : 0) * 397) 
                        ^ ((((this.qAttributes != null)) ? this.qAttributes.GetHashCode() : 0) * 397) 
                        ^ ((((this.title != null)) ? this.title.GetHashCode() : 0) * 397) 
                        ^ ((((this.qApp != null)) ? this.qApp.qID.GetHashCode() : 0) * 397) 
                        ^ (this.modifiedDate.GetHashCode() * 397) 
                        ^ (this.qSize.GetHashCode() * 397) 
                        ^ ((((this.qAppObjectBlobId != null)) ? this.qAppObjectBlobId.GetHashCode() : 0) * 397));
        }
        
        /// <summary>
        /// Starts a fresh diff with an empty prefix, so keys are bare member names such as "title".
        /// </summary>
        public static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Backend.SDK.Model.EngineAppInternal x1, Garvovex.Backend.SDK.Model.EngineAppInternal x2) {
            return Garvovex.Backend.SDK.Model.EngineAppInternal.GetDiff(new Garvovex.Sense.Common.Types.ModelObjectDiff(), string.Empty, x1, x2);
        }
        
        /// <summary>
        /// Appends to the given diff and returns that same instance. A caller diffing a containing
        /// object can pass its own diff and a prefix such as "Item." to get keys like "Item.qSize".
        /// Both x1 and x2 must be non-null because their members are read directly.
        /// </summary>
        internal static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Sense.Common.Types.ModelObjectDiff diff, string propertyNamePath, Garvovex.Backend.SDK.Model.EngineAppInternal x1, Garvovex.Backend.SDK.Model.EngineAppInternal x2) {
            // Each check below adds one entry only when that member differs, holding x1's value
            // first and x2's second.
            if ((x1.qID.Equals(x2.qID) == false)) {
                diff.Add((propertyNamePath + "qID"), new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.qID, x2.qID));
            }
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
            if ((((x1.qEngineObjectType == null) 
                        ? (x2.qEngineObjectType == null) 
                        : x1.qEngineObjectType.Equals(x2.qEngineObjectType)) == false)) {
                diff.Add((propertyNamePath + "qEngineObjectType"), new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qEngineObjectType, x2.qEngineObjectType));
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
            // If qApp is null on exactly one side, a single "qApp.IsNull" entry records each
            // side's nullness: null against an app gives (true, false). qApp.qID is compared only
            // when both sides are present, and two nulls add nothing.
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
            // Example: qSize -1 against 2048 adds "qSize" with (-1, 2048).
            if ((x1.qSize.Equals(x2.qSize) == false)) {
                diff.Add((propertyNamePath + "qSize"), new Garvovex.Sense.Common.Types.PropertyValues<long>(x1.qSize, x2.qSize));
            }
            if ((((x1.qAppObjectBlobId == null) 
                        ? (x2.qAppObjectBlobId == null) 
                        : x1.qAppObjectBlobId.Equals(x2.qAppObjectBlobId)) == false)) {
                diff.Add((propertyNamePath + "qAppObjectBlobId"), new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qAppObjectBlobId, x2.qAppObjectBlobId));
            }
            // An empty result means every compared member matched; privileges and the other
            // members of qApp were not examined.
            return diff;
        }
    }
}
