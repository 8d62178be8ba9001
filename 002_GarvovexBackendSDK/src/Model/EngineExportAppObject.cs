/*
 * Maps the backend AppObject model to and from a data-contract form with nine data members and
 * compares two such forms. To fills a new instance from the model but always leaves qApp null,
 * while From writes the members onto an existing model and creates a new App from qApp through
 * EngineApp.From when qApp is set. Equals, GetHashCode and GetDiff all reduce the linked app to
 * its qID, so they agree on what counts as a change.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class EngineExportAppObject : IModelObject
    {
        /// <summary>
        /// Not part of the wire form: without [DataMember] the data contract serializer ignores it,
        /// and [NonSerialized] covers field-based serializers; To copies it in from the model, but
        /// From and the comparison methods never read it.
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

        [DataMember(Name = "qAttributes")]
        public string qAttributes { get; set; }

        [DataMember(Name = "title")]
        public string title { get; set; }

        /// <summary>
        /// Carries AppObject.ObjectType; the wire and DTO name is qType, not the model's name.
        /// </summary>
        [DataMember(Name = "qType")]
        public string qType { get; set; }

        /// <summary>
        /// Set only by deserialized input; To always leaves it null, and From uses it to build the
        /// model's App.
        /// </summary>
        [DataMember(Name = "qApp")]
        public EngineApp qApp { get; set; }

        [DataMember(Name = "qSize")]
        public Int64 qSize { get; set; }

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
        public static EngineExportAppObject To(AppObject src)
        {
            EngineExportAppObject i = new EngineExportAppObject();
            i.qID = src.ID;
            i.qEngineObjectID = src.EngineObjectId;
            i.qContentHash = src.ContentHash;
            i.qAttributes = src.Attributes;
            i.title = src.Name;
            i.qType = src.ObjectType;
            // The model's App is not exported, so a DTO made here never passes on a linked app to
            // From.
            i.qApp = null;
            i.qSize = src.Size;
            i.qAppObjectBlobId = src.AppObjectBlobId;
            i.SerializationContext = src.SerializationContext;
            return i;
        }

        //
        // Copies DTO values to model object
        //
        public static void From(EngineExportAppObject src, AppObject dst)
        {
            // Neither src nor dst may be null; dst keeps its identity and its SerializationContext
            // while each mapped member is overwritten.
            dst.ID = src.qID;
            dst.EngineObjectId = src.qEngineObjectID;
            dst.ContentHash = src.qContentHash;
            dst.Attributes = src.qAttributes;
            dst.Name = src.title;
            dst.ObjectType = src.qType;
            if (src.qApp != null) {
                // A new App is created for each call, replacing any App the model held, and
                // EngineApp.From then copies the nested values into it.
                dst.App = new App();
                Garvovex.Backend.SDK.Model.EngineApp.From(src.qApp, dst.App);
            }
            else
            {
                // A missing qApp clears the model's App, so To followed by From on the same model
                // leaves it without an App.
                dst.App = null;
            }
            dst.Size = src.qSize;
            dst.AppObjectBlobId = src.qAppObjectBlobId;
        }

        //
        // Constructor
        //
        public EngineExportAppObject()
        {
            // Strings start as "" and qSize as -1, so new instances compare equal to each other
            // but not to one whose size was set to 0.
            qEngineObjectID = "";
            qContentHash = "";
            qAttributes = "";
            title = "";
            qType = "";
            qSize = -1;
            qAppObjectBlobId = "";
        }

        //
        // Checks if property values are the same as in compare object
        //
        public override bool Equals(object obj)
        {
            EngineExportAppObject val = obj as EngineExportAppObject;
            // Non-EngineExportAppObject arguments and null fail the as cast and give false;
            // strings are null-checked and then compared ordinally, and two apps match when both
            // are null or their qIDs are equal.
            return val != null 
                   && this.qID.Equals(val.qID)
                   && (this.qEngineObjectID == null ? val.qEngineObjectID == null : this.qEngineObjectID.Equals(val.qEngineObjectID))
                   && (this.qContentHash == null ? val.qContentHash == null : this.qContentHash.Equals(val.qContentHash))
                   && (this.qAttributes == null ? val.qAttributes == null : this.qAttributes.Equals(val.qAttributes))
                   && (this.title == null ? val.title == null : this.title.Equals(val.title))
                   && (this.qType == null ? val.qType == null : this.qType.Equals(val.qType))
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
            // Each term is multiplied by 397 on its own and then XORed, because * binds tighter
            // than ^; overflow wraps in the default unchecked context, and qApp adds only the hash
            // of its qID, in line with Equals.
            return
                this.qID.GetHashCode() * 397
                ^ (this.qEngineObjectID != null ? this.qEngineObjectID.GetHashCode() : 0) * 397
                ^ (this.qContentHash != null ? this.qContentHash.GetHashCode() : 0) * 397
                ^ (this.qAttributes != null ? this.qAttributes.GetHashCode() : 0) * 397
                ^ (this.title != null ? this.title.GetHashCode() : 0) * 397
                ^ (this.qType != null ? this.qType.GetHashCode() : 0) * 397
                ^ (this.qApp != null ? this.qApp.qID.GetHashCode() : 0) * 397
                ^ (this.qSize.GetHashCode()) * 397
                ^ (this.qAppObjectBlobId != null ? this.qAppObjectBlobId.GetHashCode() : 0) * 397
            ;
        }



        //
        // Returns differences
        //

        public static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(EngineExportAppObject x1, EngineExportAppObject x2)
        {
            // Creates an empty diff with no prefix, so keys are the plain member names; both
            // objects must be non-null.
            return GetDiff(new Garvovex.Sense.Common.Types.ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Adds an entry with the old and new value for each member that differs and returns the
        /// diff it was given; the prefix is concatenated without a separator, so "obj." gives keys
        /// such as "obj.qType".
        /// </summary>
        internal static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Sense.Common.Types.ModelObjectDiff diff, string propertyNamePath, EngineExportAppObject x1, EngineExportAppObject x2)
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
    
            if (!(x1.qAttributes == null ? x2.qAttributes == null : x1.qAttributes.Equals(x2.qAttributes)))
            {
                diff.Add(propertyNamePath + "qAttributes", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qAttributes, x2.qAttributes));
            }
    
            if (!(x1.title == null ? x2.title == null : x1.title.Equals(x2.title)))
            {
                diff.Add(propertyNamePath + "title", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.title, x2.title));
            }
    
            // A null qType on one side and "" on the other counts as a difference, because null
            // matches only null.
            if (!(x1.qType == null ? x2.qType == null : x1.qType.Equals(x2.qType)))
            {
                diff.Add(propertyNamePath + "qType", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qType, x2.qType));
            }
    
            if ((x1.qApp != null && x2.qApp == null) || (x1.qApp == null && x2.qApp != null))
            {
                // A presence change records only two flags; with no app on x1 and an app on x2 the
                // values are (true, false).
                diff.Add(propertyNamePath + "qApp.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<bool>(x1.qApp == null, x2.qApp == null));
            }
            else if (x1.qApp != null && x2.qApp != null && !x1.qApp.qID.Equals(x2.qApp.qID))
            {
                // Only the app IDs are compared here, so other changes inside the linked EngineApp
                // produce no entry.
                diff.Add(propertyNamePath + "qApp.qID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.qApp.qID, x2.qApp.qID));
            }

            if (!x1.qSize.Equals(x2.qSize))
            {
                diff.Add(propertyNamePath + "qSize", new Garvovex.Sense.Common.Types.PropertyValues<Int64>(x1.qSize, x2.qSize));
            }
    
            if (!(x1.qAppObjectBlobId == null ? x2.qAppObjectBlobId == null : x1.qAppObjectBlobId.Equals(x2.qAppObjectBlobId)))
            {
                diff.Add(propertyNamePath + "qAppObjectBlobId", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.qAppObjectBlobId, x2.qAppObjectBlobId));
            }
    

            // The same diff object is returned, so nested calls can keep adding to one result.
            return diff;
        }
    }
}
