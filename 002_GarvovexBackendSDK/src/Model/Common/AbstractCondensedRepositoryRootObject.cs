using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model.Common
{
    /// <summary> Represents a condened repository object that may have privileges. </summary>
    [DataContract]
    public abstract class AbstractCondensedRepositoryRootObject : AbstractCondensedRepositoryObject
    {

        /// <summary> The privileges of an object. </summary>
        [DataMember(Name = "privileges")]
        public string[] Privileges { get; set; }

        /// <summary> Check object equality. </summary>
        /// <param name="obj"> The object to test. </param>
        /// <returns> Only the base class needs to be equal. </returns>
        public override bool Equals(Object obj)
        {
            // Privileges are ignored, so equality and hashing rest on the ID alone, as in the
            // base.
            var other = obj as AbstractCondensedRepositoryRootObject;
            return other != null && base.Equals(other);
        }

        /// <summary> Gets the hash code. </summary>
        /// <returns> Returns the same result as the base. </returns>
        public override int GetHashCode()
        {
            // Must stay the same as the base hash, since Equals adds no fields of its own.
            return base.GetHashCode();
        }
    }
}
