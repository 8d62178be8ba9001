/*
 * Defines the condensed, serializable form of a login access type, carrying only its ID and name.
 * The constructor sets a default Guid and an empty name. Equality and hashing add the name to the
 * base result, and GetDiff records the ID and the name when they differ.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class LicenseLoginAccessTypeCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID
        {
            get;
            set;
        }

        [DataMember(Name = "name")]
        public string Name
        {
            get;
            set;
        }

        public LicenseLoginAccessTypeCondensed()
        {
            ID = (default(Guid));
            Name = ("");
        }

        /// <summary>
        /// Null or objects of another type compare unequal; otherwise the base comparison and an
        /// ordinal, null-safe Name match must both hold.
        /// </summary>
        public override bool Equals(object obj)
        {
            LicenseLoginAccessTypeCondensed objFinal = obj as LicenseLoginAccessTypeCondensed;
            if (objFinal == null) return false;
            return (base.Equals(objFinal) && (Name == null ? objFinal.Name == null : Name.Equals(objFinal.Name)));
        }

        /// <summary>
        /// A null Name contributes 0; otherwise its hash times 397 is XORed into the base hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (base.GetHashCode() ^ (Name != null ? Name.GetHashCode() : 0) * 397);
        }

        #region Diff
        public static ModelObjectDiff GetDiff(LicenseLoginAccessTypeCondensed x1, LicenseLoginAccessTypeCondensed x2)
        {
            return LicenseLoginAccessTypeCondensed.GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Requires non-null arguments; adds up to two entries, ID then Name, to the passed diff
        /// and returns that same diff.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseLoginAccessTypeCondensed x1, LicenseLoginAccessTypeCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
            {
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            }

            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
            {
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            }
            return diff;
        }
        #endregion Diff
    }
}
