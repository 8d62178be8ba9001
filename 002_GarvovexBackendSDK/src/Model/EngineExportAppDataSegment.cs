/*
 * Maps an app data segment between the backend AppDataSegment model and a data-contract form whose
 * wire names match the property names. To builds a new instance from a model, and From writes an
 * instance onto an existing model, rebuilding the linked App through EngineApp.From when one is
 * present. Equals, GetHashCode and GetDiff all judge the linked app by its qID alone, so two
 * instances whose EngineApp objects differ only in other members count as equal.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class EngineExportAppDataSegment : IModelObject
    {
        /// <summary>
        /// Kept off the wire twice over: [NonSerialized] covers field-based serializers, and the
        /// data contract serializer skips it because it has no [DataMember]. To copies it from the
        /// model, From does not write it back, and Equals, GetHashCode and GetDiff ignore it.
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

        [DataMember(Name = "qContentHash")]
        public string qContentHash { get; set; }

        [DataMember(Name = "qMetaDataObject")]
        public string qMetaDataObject { get; set; }

        [DataMember(Name = "title")]
        public string title { get; set; }

        /// <summary>
        /// Only From reads this, to rebuild the model's App; To never fills it.
        /// </summary>
        [DataMember(Name = "qApp")]
        public EngineApp qApp { get; set; }

        [DataMember(Name = "qSize")]
        public Int64 qSize { get; set; }

        [DataMember(Name = "qAppDataSegmentBlobId")]
        public string qAppDataSegmentBlobId { get; set; }

        public SerializationContextFlags SerializationContext
        {
            get { return _serializationContext; }
            set { _serializationContext = value; }
        }

        //
        // Converts model object to DTO
        //
        public static EngineExportAppDataSegment To(AppDataSegment src)
        {
            EngineExportAppDataSegment i = new EngineExportAppDataSegment();
            i.qID = src.ID;
            i.qEngineObjectID = src.EngineObjectId;
            i.qContentHash = src.ContentHash;
            i.qMetaDataObject = src.MetaDataObject;
            i.title = src.Name;
            // The model's App is not carried over, so every instance made by To has a null qApp
            // whatever src.App holds.
            i.qApp = null;
            i.qSize = src.Size;
            i.qAppDataSegmentBlobId = src.AppDataSegmentBlobId;
            i.SerializationContext = src.SerializationContext;
            return i;
        }

        //
        // Copies DTO values to model object
        //
        public static void From(EngineExportAppDataSegment src, AppDataSegment dst)
        {
            // Both arguments are dereferenced at once, so neither may be null; dst is updated
            // member by member rather than replaced, and its SerializationContext keeps its
            // current value.
            dst.ID = src.qID;
            dst.EngineObjectId = src.qEngineObjectID;
            dst.ContentHash = src.qContentHash;
            dst.MetaDataObject = src.qMetaDataObject;
            dst.Name = src.title;
            if (src.qApp != null) {
                // A fresh App is made on each call, so any App that dst already referenced is
                // dropped rather than updated in place.
                dst.App = new App();
                Garvovex.Backend.SDK.Model.EngineApp.From(src.qApp, dst.App);
            }
            else
            {
                // Because To always writes a null qApp, running To and then From on the same model
                // clears that model's App.
                dst.App = null;
            }
            dst.Size = src.qSize;
            dst.AppDataSegmentBlobId = src.qAppDataSegmentBlobId;
        }

        //
        // Constructor
        //
        public EngineExportAppDataSegment()
        {
            // Strings start empty rather than null and qID keeps its default, so two newly built
            // instances are equal and hash alike.
            qEngineObjectID = "";
            qContentHash = "";
            qMetaDataObject = "";
            title = "";
            // Starting at -1 means a new instance differs in qSize from one whose size has been
            // set to 0.
            qSize = -1;
            qAppDataSegmentBlobId = "";
        }

        //
        // Checks if property values are the same as in compare object
        //
        public override bool Equals(object obj)
        {
            EngineExportAppDataSegment val = obj as EngineExportAppDataSegment;
            // A null or non-matching type fails the as cast and returns false; each string is
            // null-checked first, so null matches only null, and otherwise string.Equals compares
            // ordinally and case-sensitively.
            return val != null 
                   && this.qID.Equals(val.qID)
                   && (this.qEngineObjectID == null ? val.qEngineObjectID == null : this.qEngineObjectID.Equals(val.qEngineObjectID))
                   && (this.qContentHash == null ? val.qContentHash == null : this.qContentHash.Equals(val.qContentHash))
                   && (this.qMetaDataObject == null ? val.qMetaDataObject == null : this.qMetaDataObject.Equals(val.qMetaDataObject))
                   && (this.title == null ? val.title == null : this.title.Equals(val.title))
                   && (this.qApp == null ? val.qApp == null : val.qApp != null && this.qApp.qID.Equals(val.qApp.qID))
                   && this.qSize.Equals(val.qSize)
                   && (this.qAppDataSegmentBlobId == null ? val.qAppDataSegmentBlobId == null : this.qAppDataSegmentBlobId.Equals(val.qAppDataSegmentBlobId))
            ;
        }

        //
        // Generates hash code. As a rule of thumb, all properties used for equals check should be used.
        //
        public override int GetHashCode()
        {
            // Because * binds tighter than ^, each member's hash is multiplied by 397 on its own
            // and the products are XORed, with overflow wrapping in the default unchecked context;
            // qApp contributes only its qID, in line with Equals.
            return
                this.qID.GetHashCode() * 397
                ^ (this.qEngineObjectID != null ? this.qEngineObjectID.GetHashCode() : 0) * 397
                ^ (this.qContentHash != null ? this.qContentHash.GetHashCode() : 0) * 397
                ^ (this.qMetaDataObject != null ? this.qMetaDataObject.GetHashCode() : 0) * 397
                ^ (this.title != null ? this.title.GetHashCode() : 0) * 397
                ^ (this.qApp != null ? this.qApp.qID.GetHashCode() : 0) * 397
                ^ (this.qSize.GetHashCode()) * 397
                ^ (this.qAppDataSegmentBlobId != null ? this.qAppDataSegmentBlobId.GetHashCode() : 0) * 397
            ;
        }



        //
        // Returns differences
        //

        public static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(EngineExportAppDataSegment x1, EngineExportAppDataSegment x2)
        {
            // Starts with an empty diff and no prefix, so keys are bare member names such as qID;
            // neither argument may be null.
            return GetDiff(new Garvovex.Sense.Common.Types.ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Adds one entry for each differing member to the diff that is passed in and returns it,
        /// so an enclosing object can gather these changes under its own prefix; the prefix is
        /// joined with no separator, so a prefix of "segment." gives keys such as "segment.title".
        /// </summary>
        internal static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Sense.Common.Types.ModelObjectDiff diff, string propertyNamePath, EngineExportAppDataSegment x1, EngineExportAppDataSegment x2)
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
    
            if (!(x1.qContentHash == null ? x2.qContentHash == null : x1.qContentHash.Equals(x2.qContentHash)))
            {
                diff.Add(propertyNamePath + "qContentHash", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qContentHash, x2.qContentHash));
            }
    
            if (!(x1.qMetaDataObject == null ? x2.qMetaDataObject == null : x1.qMetaDataObject.Equals(x2.qMetaDataObject)))
            {
                diff.Add(propertyNamePath + "qMetaDataObject", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qMetaDataObject, x2.qMetaDataObject));
            }
    
            if (!(x1.title == null ? x2.title == null : x1.title.Equals(x2.title)))
            {
                diff.Add(propertyNamePath + "title", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.title, x2.title));
            }
    
            if ((x1.qApp != null && x2.qApp == null) || (x1.qApp == null && x2.qApp != null))
            {
                // When only one side has an app, only its presence is recorded: x1.qApp null and
                // x2.qApp set gives (true, false), and no qApp.qID entry is added.
                diff.Add(propertyNamePath + "qApp.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<bool>(x1.qApp == null, x2.qApp == null));
            }
            else if (x1.qApp != null && x2.qApp != null && !x1.qApp.qID.Equals(x2.qApp.qID))
            {
                // Reached only when both sides have an app; their other members are not compared.
                diff.Add(propertyNamePath + "qApp.qID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.qApp.qID, x2.qApp.qID));
            }

            if (!x1.qSize.Equals(x2.qSize))
            {
                // For example, a new instance (qSize -1) compared with one whose qSize is 2048
                // records (-1, 2048).
                diff.Add(propertyNamePath + "qSize", new Garvovex.Sense.Common.Types.PropertyValues<Int64>(x1.qSize, x2.qSize));
            }
    
            if (!(x1.qAppDataSegmentBlobId == null ? x2.qAppDataSegmentBlobId == null : x1.qAppDataSegmentBlobId.Equals(x2.qAppDataSegmentBlobId)))
            {
                diff.Add(propertyNamePath + "qAppDataSegmentBlobId", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qAppDataSegmentBlobId, x2.qAppDataSegmentBlobId));
            }
    

            return diff;
        }
    }
}
