using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model.Common
{
    /// <summary> Defines the base class for any generated Repository objects (schema/schemaPath.ref = 2.0). </summary>
    public abstract class AbstractGeneratedRepositoryObject : AbstractSchemaPathObject
    {

        /// <summary> The privileges of the link. </summary>
        [DataMember(Name = "privileges")]
        public string[] Privileges { get; set; }

        /// <summary> Check object equality. </summary>
        /// <param name="obj"> The object to test. </param>
        /// <returns> Only the base class needs to be equal. </returns>
        public override bool Equals(Object obj)
        {
            // Privileges are ignored, so equality follows the schema path alone, as in the base.
            var other = obj as AbstractGeneratedRepositoryObject;
            return other != null && base.Equals(other);
        }

        /// <summary> Gets the hash code. </summary>
        /// <returns> Returns the same result as the base. </returns>
        public override int GetHashCode()
        {
            // Must match the base hash because Equals adds no fields.
            return base.GetHashCode();
        }
    }
}
