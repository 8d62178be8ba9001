/*
 * Wraps one app-object change as an operation value, an item id and an optional EngineAppObject
 * payload, serialized by data contract. Setting the wrapper's serialization context also sets it
 * on the payload. Equality, hashing and diffing regard all instances as the same.
 */
namespace Garvovex.Backend.SDK.Model {
    using System.Runtime.Serialization;
    
    
    [DataContract()]
    public class EngineAppObjectChange : Garvovex.Backend.SDK.Model.Common.IModelObject {
        
        [System.NonSerializedAttribute()]
        private Garvovex.Sense.Common.Serialization.SerializationContextFlags _serializationContext;
        
        [DataMember(Name="qOperation")]
        public QOperationEnum QOperation { get; set; }
        
        [DataMember(Name="qItemID")]
        public System.Guid QItemID { get; set; }
        
        [DataMember(Name="qItem")]
        public virtual EngineAppObject QItem { get; set; }
        
        public Garvovex.Sense.Common.Serialization.SerializationContextFlags SerializationContext {
            get {
                return this._serializationContext;
            }
            // The payload is updated only if QItem is non-null at this moment. Assigning QItem
            // later does not pass on the stored context, so set QItem first.
            set {
                this._serializationContext = value;
                if ((this.QItem != null)) {
                    this.QItem.SerializationContext = value;
                }
            }
        }
        
        /// <summary>
        /// Any two non-null EngineAppObjectChange instances are equal regardless of their members.
        /// The fixed hash of 0 below agrees with that.
        /// </summary>
        public override bool Equals(object obj) {
            Garvovex.Backend.SDK.Model.EngineAppObjectChange i = (obj as Garvovex.Backend.SDK.Model.EngineAppObjectChange);
            return (i != null);
        }
        
        public override int GetHashCode() {
            return 0;
        }
        
        public static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Backend.SDK.Model.EngineAppObjectChange x1, Garvovex.Backend.SDK.Model.EngineAppObjectChange x2) {
            return Garvovex.Backend.SDK.Model.EngineAppObjectChange.GetDiff(new Garvovex.Sense.Common.Types.ModelObjectDiff(), string.Empty, x1, x2);
        }
        
        /// <summary>
        /// Hands back the incoming diff with nothing added, so changes never report differences.
        /// </summary>
        internal static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Sense.Common.Types.ModelObjectDiff diff, string propertyNamePath, Garvovex.Backend.SDK.Model.EngineAppObjectChange x1, Garvovex.Backend.SDK.Model.EngineAppObjectChange x2) {
            return diff;
        }
    }
}
