using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model.Common
{
    /// <summary> Represents a Repository object that may have privileges. </summary>
    [DataContract]
    public abstract class AbstractRepositoryRootObject : AbstractRepositoryObject
    {

        /// <summary> The privileges of an object. </summary>
        [DataMember(Name = "privileges")]
        public string[] Privileges { get; set; }

        /// <summary> Check object equality. </summary>
        /// <param name="obj"> The object to test. </param>
        /// <returns> Only the base class needs to be equal. </returns>
        public override bool Equals(Object obj)
        {
            // Privileges are ignored, so equality and hashing come from the base fields alone.
            var other = obj as AbstractRepositoryRootObject;
            return other != null && base.Equals(other);
        }

        /// <summary> Gets the hash code. </summary>
        /// <returns> Returns the same result as the base. </returns>
        public override int GetHashCode()
        {
            // Must match the base hash since Equals adds no fields.
            return base.GetHashCode();
        }
    }
}
