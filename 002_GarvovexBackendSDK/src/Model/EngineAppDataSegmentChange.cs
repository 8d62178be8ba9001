/*
 * Wraps one segment change as an operation value, an item id and an optional EngineAppDataSegment
 * payload, serialized by data contract under q-prefixed names. A serialization context set on the
 * wrapper is pushed down to the payload. Equality, hashing and diffing treat every instance as the
 * same.
 */
namespace Garvovex.Backend.SDK.Model {
    using System.Runtime.Serialization;
    
    
    [DataContract()]
    public class EngineAppDataSegmentChange : Garvovex.Backend.SDK.Model.Common.IModelObject {
        
        [System.NonSerializedAttribute()]
        private Garvovex.Sense.Common.Serialization.SerializationContextFlags _serializationContext;
        
        [DataMember(Name="qOperation")]
        public QOperationEnum QOperation { get; set; }
        
        [DataMember(Name="qItemID")]
        public System.Guid QItemID { get; set; }
        
        [DataMember(Name="qItem")]
        public virtual EngineAppDataSegment QItem { get; set; }
        
        public Garvovex.Sense.Common.Serialization.SerializationContextFlags SerializationContext {
            get {
                return this._serializationContext;
            }
            // The context reaches QItem only if QItem is already assigned when this setter runs. A
            // payload attached later keeps its own context, so assign QItem before setting this.
            set {
                this._serializationContext = value;
                if ((this.QItem != null)) {
                    this.QItem.SerializationContext = value;
                }
            }
        }
        
        /// <summary>
        /// Any non-null EngineAppDataSegmentChange equals any other, whatever its operation, id or
        /// payload. The constant hash of 0 below keeps equal objects hashing alike.
        /// </summary>
        public override bool Equals(object obj) {
            Garvovex.Backend.SDK.Model.EngineAppDataSegmentChange i = (obj as Garvovex.Backend.SDK.Model.EngineAppDataSegmentChange);
            return (i != null);
        }
        
        public override int GetHashCode() {
            return 0;
        }
        
        public static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Backend.SDK.Model.EngineAppDataSegmentChange x1, Garvovex.Backend.SDK.Model.EngineAppDataSegmentChange x2) {
            return Garvovex.Backend.SDK.Model.EngineAppDataSegmentChange.GetDiff(new Garvovex.Sense.Common.Types.ModelObjectDiff(), string.Empty, x1, x2);
        }
        
        /// <summary>
        /// Adds no entries and returns the same diff it was given, so two changes never show a
        /// difference.
        /// </summary>
        internal static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Sense.Common.Types.ModelObjectDiff diff, string propertyNamePath, Garvovex.Backend.SDK.Model.EngineAppDataSegmentChange x1, Garvovex.Backend.SDK.Model.EngineAppDataSegmentChange x2) {
            return diff;
        }
    }
}
