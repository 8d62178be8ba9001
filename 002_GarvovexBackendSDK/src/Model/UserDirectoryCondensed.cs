/*
 * Holds the reduced form of a user directory, with the three properties that UserDirectory marks
 * [InCondensed]: ID, Name and Type. Equals, GetHashCode and GetDiff all cover Name and Type, and
 * the diff also checks ID. Through the public overload, each entry is keyed by its plain property
 * name.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.Common.Types;
using DateTimeUtilities = Garvovex.Sense.ExtendedFramework.DateTimeUtilities;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class UserDirectoryCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "name")]
        public String Name { get; set; }

        [DataMember(Name = "type")]
        public String Type { get; set; }

        /// <summary>
        /// These defaults match UserDirectory's constructor for the same three properties, so a new
        /// condensed object agrees with a new full one.
        /// </summary>
        public UserDirectoryCondensed()
        {
            ID = default(Guid);
            Name = "";
            Type = "Repository.UserDirectoryConnectors.ActiveDirectory.ActiveDirectory";
        }

        public override bool Equals(object obj)
        {
            var other = obj as UserDirectoryCondensed;
            return (other != null)
                && base.Equals(other)
                && Equals(Name, other.Name)
                && Equals(Type, other.Type);
        }

        /// <summary>
        /// The Name and Type hashes are each multiplied by 397 and XORed onto the base hash, with a
        /// null contributing 0, in step with the fields Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode()
                ^ (Name != null ? Name.GetHashCode() : 0) * 397
                ^ (Type != null ? Type.GetHashCode() : 0) * 397;
        }

        public static ModelObjectDiff GetDiff(UserDirectoryCondensed x1, UserDirectoryCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Both arguments must be non-null. Each differing property is added under propertyNamePath
        /// plus its name, with x1's value first, and the diff passed in is returned.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, UserDirectoryCondensed x1, UserDirectoryCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!Equals(x1.Name, x2.Name))
                diff.Add(propertyNamePath + "Name", new PropertyValues<String>(x1.Name, x2.Name));
            if (!Equals(x1.Type, x2.Type))
                diff.Add(propertyNamePath + "Type", new PropertyValues<String>(x1.Type, x2.Type));
            return diff;
        }
    }
}
