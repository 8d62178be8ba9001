/*
 * Wraps one internal-object change as an operation value, an item id and an optional
 * EngineAppInternal payload, serialized by data contract. The wrapper's serialization context is
 * forwarded to the payload. Equals, hashing and GetDiff make all instances look the same.
 */
namespace Garvovex.Backend.SDK.Model {
    using System.Runtime.Serialization;
    
    
    [DataContract()]
    public class EngineAppInternalChange : Garvovex.Backend.SDK.Model.Common.IModelObject {
        
        [System.NonSerializedAttribute()]
        private Garvovex.Sense.Common.Serialization.SerializationContextFlags _serializationContext;
        
        [DataMember(Name="qOperation")]
        public QOperationEnum QOperation { get; set; }
        
        [DataMember(Name="qItemID")]
        public System.Guid QItemID { get; set; }
        
        [DataMember(Name="qItem")]
        public virtual EngineAppInternal QItem { get; set; }
        
        public Garvovex.Sense.Common.Serialization.SerializationContextFlags SerializationContext {
            get {
                return this._serializationContext;
            }
            // Forwarding happens only at the moment of setting, so QItem must be assigned first. A
            // payload attached afterwards keeps its own context.
            set {
                this._serializationContext = value;
                if ((this.QItem != null)) {
                    this.QItem.SerializationContext = value;
                }
            }
        }
        
        /// <summary>
        /// True for any non-null EngineAppInternalChange, ignoring QOperation, QItemID and QItem.
        /// The hash of 0 below keeps that consistent.
        /// </summary>
        public override bool Equals(object obj) {
            Garvovex.Backend.SDK.Model.EngineAppInternalChange i = (obj as Garvovex.Backend.SDK.Model.EngineAppInternalChange);
            return (i != null);
        }
        
        public override int GetHashCode() {
            return 0;
        }
        
        public static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Backend.SDK.Model.EngineAppInternalChange x1, Garvovex.Backend.SDK.Model.EngineAppInternalChange x2) {
            return Garvovex.Backend.SDK.Model.EngineAppInternalChange.GetDiff(new Garvovex.Sense.Common.Types.ModelObjectDiff(), string.Empty, x1, x2);
        }
        
        /// <summary>
        /// Returns the given diff untouched, so no change ever reports a differing member.
        /// </summary>
        internal static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Sense.Common.Types.ModelObjectDiff diff, string propertyNamePath, Garvovex.Backend.SDK.Model.EngineAppInternalChange x1, Garvovex.Backend.SDK.Model.EngineAppInternalChange x2) {
            return diff;
        }
    }
}
