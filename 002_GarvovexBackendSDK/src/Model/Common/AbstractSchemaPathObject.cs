using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model.Common
{
    /// <summary> Represents a Model object with just a SchemaPath. </summary>
    [DataContract]
    public class AbstractSchemaPathObject : IModelObject
    {
        /// <summary> Initializes a new instance of the <see cref="AbstractSchemaPathObject" /> class. </summary>
        public AbstractSchemaPathObject()
        {
            // Starts null so an object whose path was never set compares equal only to another
            // null path.
            SchemaPath = null;
        }

        /// <summary> The schemaPath (if applicable). Not serialized so can only be set from Engine. </summary>
        [DataMember(Name = "schemaPath")]
        public string SchemaPath { get; set; }

        /// <summary> Check object equality. </summary>
        /// <param name="obj"> The object to check. </param>
        /// <returns> The result. </returns>
        public override bool Equals(object obj)
        {
            var delta = obj as AbstractSchemaPathObject;
            return delta != null && (SchemaPath == null ? delta.SchemaPath == null : SchemaPath.Equals(delta.SchemaPath));
        }

        /// <summary> Gets the hash code. </summary>
        /// <returns> The result. </returns>
        public override int GetHashCode()
        {
            // A null path hashes to 0, matching Equals treating two null paths as equal.
            return (SchemaPath?.GetHashCode() ?? 0) * 397;
        }

        /// <summary> Determine if the property <see cref="SchemaPath"/> should be serialized as a part of this instance. </summary>
        /// <returns> Do not serialize this property. </returns>
        public bool ShouldSerializeSchemaPath()
        {
            // Returning false tells serializers that honor the ShouldSerialize naming pattern to
            // leave SchemaPath out.
            return false;
        }
    }
}
