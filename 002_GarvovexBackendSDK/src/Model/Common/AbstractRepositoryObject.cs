using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model.Common
{
    /// <summary> Defines the base class for all Repository objects. </summary>
    [DataContract]
    public abstract class AbstractRepositoryObject : AbstractSchemaPathObject, IRepositoryObject
    {

        /// <summary> The id. All repository objects have an Id.</summary>
        [DataMember(Name = "id")]
        public abstract Guid ID { get; set; }        
        /// <summary>
        /// The audit fields take part in equality, so the same ID with a different modified date is
        /// unequal.
        /// </summary>
        [DataMember(Name = "createdDate")]
        public abstract DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")]
        public abstract DateTime ModifiedDate { get; set; }
        [DataMember(Name = "modifiedByUserName")]
        public abstract string ModifiedByUserName { get; set; }

        /// <summary> An optional serialization context sent by UI client. </summary>
        [NonSerialized]
        SerializationContextFlags _serializationContext;
        /// <summary>
        /// Marked NonSerialized so the context is never written out with the object.
        /// </summary>
        public SerializationContextFlags SerializationContext
        {
            get { return _serializationContext; }
            set { _serializationContext = value; }
        }

        /// <summary> Check object equality. </summary>
        /// <param name="obj"> The object to test. </param>
        /// <returns> Returns true if all properties match. </returns>
        public override bool Equals(Object obj)
        {
            // The schema path from the base is not compared here, only ID, dates and user name.
            var other = obj as AbstractRepositoryObject;
            return other != null &&
                ID.Equals(other.ID) &&
                CreatedDate.Equals(other.CreatedDate) &&
                ModifiedDate.Equals(other.ModifiedDate) &&
                (ModifiedByUserName == null ? other.ModifiedByUserName == null : ModifiedByUserName.Equals(other.ModifiedByUserName));

        }

        /// <summary> Gets the hash code. </summary>
        /// <returns> Returns a hashcode that is the sum of the properties multiplied by a prime number. </returns>
        public override int GetHashCode()
        {
            // Equal objects give equal hashes because the same four fields are hashed; a null user
            // name adds 0.
            return
                ID.GetHashCode() * 397 ^
                CreatedDate.GetHashCode() * 397 ^
                ModifiedDate.GetHashCode() * 397 ^
                (ModifiedByUserName != null ? ModifiedByUserName.GetHashCode() : 0) * 397;
        }
    }
}
