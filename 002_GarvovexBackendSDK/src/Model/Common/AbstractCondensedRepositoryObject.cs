using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model.Common
{
    /// <summary> Defines the base class for any "condensed" Repository objects would need an ID, SchemaPath, or Privileges. </summary>
    [DataContract]
    public abstract class AbstractCondensedRepositoryObject : IRepositoryObject
    {
        /// <summary> The id. </summary>
        [DataMember(Name = "id")]
        public abstract Guid ID { get; set; }

        /// <summary> An optional serialization context sent by UI client. </summary>
        [NonSerialized]
        SerializationContextFlags _serializationContext;
        /// <summary>
        /// Not serialized, so the context stays with this instance and is never sent.
        /// </summary>
        public SerializationContextFlags SerializationContext
        {
            get { return _serializationContext; }
            set { _serializationContext = value; }
        }

        /// <summary> Check object equality. </summary>
        /// <param name="obj"> The object to test. </param>
        /// <returns> Only the ID needs to be equal. </returns>
        public override bool Equals(Object obj)
        {
            var other = obj as AbstractCondensedRepositoryObject;
            // Two condensed objects are equal when their IDs match, whatever their other state.
            return other != null && ID.Equals(other.ID);
        }

        /// <summary> Gets the hash code. </summary>
        /// <returns> Returns a hashcode that is the ID multiplied by a prime number. </returns>
        public override int GetHashCode()
        {
            // The hash comes from the ID alone, so equal IDs always give equal hashes.
            return ID.GetHashCode() * 397;
        }
    }
}
