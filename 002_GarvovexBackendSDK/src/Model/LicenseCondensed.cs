/*
 * Defines the condensed, serializable form of a license, holding only its ID under the "id" key.
 * Equality and hashing add nothing beyond a type check over the base class, and GetDiff records an
 * entry only when the two IDs differ.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class LicenseCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID
        {
            get;
            set;
        }

        public LicenseCondensed()
        {
            ID = (default(Guid));
        }

        public override bool Equals(object obj)
        {
            LicenseCondensed objFinal = obj as LicenseCondensed;
            if (objFinal == null) return false;
            return base.Equals(objFinal);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region Diff
        /// <summary>
        /// Starts a fresh diff with an empty prefix, so a changed ID is recorded under the key
        /// "ID".
        /// </summary>
        public static ModelObjectDiff GetDiff(LicenseCondensed x1, LicenseCondensed x2)
        {
            return LicenseCondensed.GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Both arguments must be non-null; the passed-in diff is returned with at most one added
        /// entry.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseCondensed x1, LicenseCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
            {
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            }
            return diff;
        }
        #endregion Diff
    }
}
