/*
 * Holds the reduced form of a user attribute, which carries only its ID; equality is left to the
 * base class and the diff checks the ID alone.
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
    public class UserAttributeCondensed : AbstractCondensedRepositoryObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        public UserAttributeCondensed()
        {
            ID = default(Guid);
        }

        /// <summary>
        /// Null or any object that is not a UserAttributeCondensed compares unequal; otherwise the
        /// result is whatever base.Equals decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as UserAttributeCondensed;
            return (other != null)
                && base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static ModelObjectDiff GetDiff(UserAttributeCondensed x1, UserAttributeCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Adds an "ID" entry under propertyNamePath only when the IDs differ; both arguments must
        /// be non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, UserAttributeCondensed x1, UserAttributeCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            return diff;
        }
    }
}
