/*
 * Defines a condensed, serializable form of an analyzer access usage record that carries only its
 * ID and also implements ILicenseAccessUsageCondensed. Equality and hashing defer entirely to the
 * base class after a type check, and GetDiff reports only an ID change.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class LicenseAnalyzerAccessUsageCondensed : AbstractCondensedRepositoryRootObject, ILicenseAccessUsageCondensed
    {
        [DataMember(Name = "id")]
        public override Guid ID
        {
            get;
            set;
        }

        public LicenseAnalyzerAccessUsageCondensed()
        {
            ID = (default(Guid));
        }

        /// <summary>
        /// Null, or any object that is not this type, is unequal; otherwise the result is whatever
        /// the base comparison returns.
        /// </summary>
        public override bool Equals(object obj)
        {
            LicenseAnalyzerAccessUsageCondensed objFinal = obj as LicenseAnalyzerAccessUsageCondensed;
            if (objFinal == null) return false;
            return base.Equals(objFinal);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region Diff
        public static ModelObjectDiff GetDiff(LicenseAnalyzerAccessUsageCondensed x1, LicenseAnalyzerAccessUsageCondensed x2)
        {
            return LicenseAnalyzerAccessUsageCondensed.GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// x1 and x2 must be non-null; at most one entry, keyed by propertyNamePath plus "ID", is
        /// added to the passed diff.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseAnalyzerAccessUsageCondensed x1, LicenseAnalyzerAccessUsageCondensed x2)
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
