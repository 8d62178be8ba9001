/*
 * Maps an AppInternal model to and from a data-contract form and compares such forms. To copies
 * the model's members into a new instance, but always leaves qApp null; From copies them back onto
 * an existing model and creates the model's App only when qApp is set. Equality, hashing and
 * diffing cover the same nine data members, and the linked EngineApp enters them only through its
 * qID, so these three stay consistent with each other.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class EngineExportAppInternal : IModelObject
    {
        /// <summary>
        /// No [DataMember] keeps this off the data-contract wire, and [NonSerialized] does the same
        /// for field-based serializers; it flows one way, from the model in To, and is left out of
        /// comparisons.
        /// </summary>
        [NonSerialized]
        private SerializationContextFlags _serializationContext;


        //
        // Member variables/properties
        //

        [DataMember(Name = "qID")]
        public Guid qID { get; set; }

        [DataMember(Name = "qEngineObjectID")]
        public string qEngineObjectID { get; set; }

        [DataMember(Name = "qEngineObjectType")]
        public string qEngineObjectType { get; set; }

        [DataMember(Name = "qAttributes")]
        public string qAttributes { get; set; }

        [DataMember(Name = "qContentHash")]
        public string qContentHash { get; set; }

        [DataMember(Name = "title")]
        public string title { get; set; }

        /// <summary>
        /// Filled only by deserialized input; To leaves it null, and From reads it to create the
        /// model's App.
        /// </summary>
        [DataMember(Name = "qApp")]
        public EngineApp qApp { get; set; }

        [DataMember(Name = "qSize")]
        public Int64 qSize { get; set; }

        /// <summary>
        /// The wire name differs from the model's: this value comes from
        /// AppInternal.AppInternalBlobId in To and goes back to it in From, and GetDiff reports it
        /// under qAppObjectBlobId.
        /// </summary>
        [DataMember(Name = "qAppObjectBlobId")]
        public string qAppObjectBlobId { get; set; }

        public SerializationContextFlags SerializationContext
        {
            get { return _serializationContext; }
            set { _serializationContext = value; }
        }

        //
        // Converts model object to DTO
        //
        public static EngineExportAppInternal To(AppInternal src)
        {
            EngineExportAppInternal i = new EngineExportAppInternal();
            i.qID = src.ID;
            i.qEngineObjectID = src.EngineObjectId;
            i.qEngineObjectType = src.EngineObjectType;
            i.qAttributes = src.Attributes;
            i.qContentHash = src.ContentHash;
            i.title = src.Name;
            // No App is exported, so comparing a To result with a DTO that has an app yields a
            // qApp.IsNull entry in GetDiff.
            i.qApp = null;
            i.qSize = src.Size;
            i.qAppObjectBlobId = src.AppInternalBlobId;
            // Copied so the model's flags travel with the DTO in memory even though they are never
            // serialized.
            i.SerializationContext = src.SerializationContext;
            return i;
        }

        //
        // Copies DTO values to model object
        //
        public static void From(EngineExportAppInternal src, AppInternal dst)
        {
            // src and dst are both dereferenced here, so neither may be null; every mapped member
            // of dst is overwritten, including blank ones, so an empty qAttributes clears the
            // model's Attributes.
            dst.ID = src.qID;
            dst.EngineObjectId = src.qEngineObjectID;
            dst.EngineObjectType = src.qEngineObjectType;
            dst.Attributes = src.qAttributes;
            dst.ContentHash = src.qContentHash;
            dst.Name = src.title;
            if (src.qApp != null) {
                // Each call builds a new App, and EngineApp.From fills it from the nested DTO.
                dst.App = new App();
                Garvovex.Backend.SDK.Model.EngineApp.From(src.qApp, dst.App);
            }
            else
            {
                // A null qApp is carried over as a null App instead of keeping whatever dst had
                // before.
                dst.App = null;
            }
            dst.Size = src.qSize;
            dst.AppInternalBlobId = src.qAppObjectBlobId;
        }

        //
        // Constructor
        //
        public EngineExportAppInternal()
        {
            // Strings are set to "" so Equals, GetHashCode and GetDiff on a new instance compare
            // empty strings rather than null; qSize starts at -1 and qID at its default.
            qEngineObjectID = "";
            qEngineObjectType = "";
            qAttributes = "";
            qContentHash = "";
            title = "";
            qSize = -1;
            qAppObjectBlobId = "";
        }

        //
        // Checks if property values are the same as in compare object
        //
        public override bool Equals(object obj)
        {
            EngineExportAppInternal val = obj as EngineExportAppInternal;
            // The cast through as turns null or any other type into false; each string compares
            // null-safe, then ordinally and case-sensitively, and qApp counts as equal when both
            // are null or both have the same qID.
            return val != null 
                   && this.qID.Equals(val.qID)
                   && (this.qEngineObjectID == null ? val.qEngineObjectID == null : this.qEngineObjectID.Equals(val.qEngineObjectID))
                   && (this.qEngineObjectType == null ? val.qEngineObjectType == null : this.qEngineObjectType.Equals(val.qEngineObjectType))
                   && (this.qAttributes == null ? val.qAttributes == null : this.qAttributes.Equals(val.qAttributes))
                   && (this.qContentHash == null ? val.qContentHash == null : this.qContentHash.Equals(val.qContentHash))
                   && (this.title == null ? val.title == null : this.title.Equals(val.title))
                   && (this.qApp == null ? val.qApp == null : val.qApp != null && this.qApp.qID.Equals(val.qApp.qID))
                   && this.qSize.Equals(val.qSize)
                   && (this.qAppObjectBlobId == null ? val.qAppObjectBlobId == null : this.qAppObjectBlobId.Equals(val.qAppObjectBlobId))
            ;
        }

        //
        // Generates hash code. As a rule of thumb, all properties used for equals check should be used.
        //
        public override int GetHashCode()
        {
            // Each member is hashed and multiplied by 397 separately before the XOR, since * binds
            // tighter than ^, so reordering the terms does not change the result; only qApp.qID
            // represents the linked app, matching Equals.
            return
                this.qID.GetHashCode() * 397
                ^ (this.qEngineObjectID != null ? this.qEngineObjectID.GetHashCode() : 0) * 397
                ^ (this.qEngineObjectType != null ? this.qEngineObjectType.GetHashCode() : 0) * 397
                ^ (this.qAttributes != null ? this.qAttributes.GetHashCode() : 0) * 397
                ^ (this.qContentHash != null ? this.qContentHash.GetHashCode() : 0) * 397
                ^ (this.title != null ? this.title.GetHashCode() : 0) * 397
                ^ (this.qApp != null ? this.qApp.qID.GetHashCode() : 0) * 397
                ^ (this.qSize.GetHashCode()) * 397
                ^ (this.qAppObjectBlobId != null ? this.qAppObjectBlobId.GetHashCode() : 0) * 397
            ;
        }



        //
        // Returns differences
        //

        public static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(EngineExportAppInternal x1, EngineExportAppInternal x2)
        {
            // Uses a new diff and an empty prefix, so the keys are the bare member names; both
            // arguments must be non-null.
            return GetDiff(new Garvovex.Sense.Common.Types.ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Appends to the diff it is given and returns that same object; the prefix is joined
        /// directly onto each member name, so a prefix of "internal." yields keys such as
        /// "internal.qAttributes".
        /// </summary>
        internal static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Sense.Common.Types.ModelObjectDiff diff, string propertyNamePath, EngineExportAppInternal x1, EngineExportAppInternal x2)
        {
            //
            // Common properties
            //
    
            if (!x1.qID.Equals(x2.qID))
            {
                diff.Add(propertyNamePath + "qID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.qID, x2.qID));
            }
    
            if (!(x1.qEngineObjectID == null ? x2.qEngineObjectID == null : x1.qEngineObjectID.Equals(x2.qEngineObjectID)))
            {
                diff.Add(propertyNamePath + "qEngineObjectID", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qEngineObjectID, x2.qEngineObjectID));
            }
    
            if (!(x1.qEngineObjectType == null ? x2.qEngineObjectType == null : x1.qEngineObjectType.Equals(x2.qEngineObjectType)))
            {
                diff.Add(propertyNamePath + "qEngineObjectType", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qEngineObjectType, x2.qEngineObjectType));
            }
    
            if (!(x1.qAttributes == null ? x2.qAttributes == null : x1.qAttributes.Equals(x2.qAttributes)))
            {
                diff.Add(propertyNamePath + "qAttributes", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qAttributes, x2.qAttributes));
            }
    
            if (!(x1.qContentHash == null ? x2.qContentHash == null : x1.qContentHash.Equals(x2.qContentHash)))
            {
                diff.Add(propertyNamePath + "qContentHash", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qContentHash, x2.qContentHash));
            }
    
            if (!(x1.title == null ? x2.title == null : x1.title.Equals(x2.title)))
            {
                diff.Add(propertyNamePath + "title", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.title, x2.title));
            }
    
            if ((x1.qApp != null && x2.qApp == null) || (x1.qApp == null && x2.qApp != null))
            {
                // Only a change in whether an app is present is recorded; with an app on x1 and
                // none on x2 the entry holds (false, true).
                diff.Add(propertyNamePath + "qApp.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<bool>(x1.qApp == null, x2.qApp == null));
            }
            else if (x1.qApp != null && x2.qApp != null && !x1.qApp.qID.Equals(x2.qApp.qID))
            {
                // The app's ID is compared only when both sides have an app, so one null app never
                // produces a qApp.qID entry.
                diff.Add(propertyNamePath + "qApp.qID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.qApp.qID, x2.qApp.qID));
            }

            if (!x1.qSize.Equals(x2.qSize))
            {
                diff.Add(propertyNamePath + "qSize", new Garvovex.Sense.Common.Types.PropertyValues<Int64>(x1.qSize, x2.qSize));
            }
    
            if (!(x1.qAppObjectBlobId == null ? x2.qAppObjectBlobId == null : x1.qAppObjectBlobId.Equals(x2.qAppObjectBlobId)))
            {
                // Listed under the DTO's wire name, not the model's AppInternalBlobId.
                diff.Add(propertyNamePath + "qAppObjectBlobId", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qAppObjectBlobId, x2.qAppObjectBlobId));
            }
    

            // The diff that came in is returned, including any entries it already held.
            return diff;
        }
    }
}
