/*
 * Holds the condensed form of an extension, with just an ID and a name, plus value equality and a
 * diff in the same style as Extension. Equals and GetHashCode combine the base checks with Name,
 * and GetDiff records an entry only for an ID or Name that differs, prefixing each key with the
 * given path.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class ExtensionCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        public ExtensionCondensed()
        {
            this.ID = Guid.Empty;
            this.Name = "";
        }

        public override bool Equals(object obj)
        {
            var target = (obj as ExtensionCondensed);
            // A null argument or another type gives false. Name is compared ordinally, and null
            // equals only null.
            return target != null
            && base.Equals(target)
            && ((this.Name == null) ? (target.Name == null) : this.Name.Equals(target.Name));
        }

        public override int GetHashCode()
        {
            // Name's hash is multiplied by 397 before being XORed with the base hash, and a null
            // Name contributes 0.
            return base.GetHashCode()
                ^ ((this.Name == null ? 0 : this.Name.GetHashCode()) * 397)
                ;
        }

        public static ModelObjectDiff GetDiff(ExtensionCondensed x1, ExtensionCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ExtensionCondensed x1, ExtensionCondensed x2)
        {
            // Both arguments are dereferenced directly, so neither may be null. For equal objects
            // the returned diff gains no entries.
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            if (((x1.Name == null) ? (x2.Name != null) : !x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));

            return diff;
        }
    }
}
