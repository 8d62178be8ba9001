/*
 * Defines the serializable record of a license login access type, with a name and four integer
 * counts. The constructor sets the ID, dates and strings, while the counts keep the int default of
 * 0. Equals and GetHashCode combine the base result with Name and AssignedTokens, and GetDiff
 * checks six fields. UsedAccessTypes, RemainingAccessTypes and AssignedAccessTypes therefore never
 * affect equality, hashing or the diff.
 */
using System;
using System.Runtime.Serialization;

using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.Common.Types;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class LicenseLoginAccessType : AbstractRepositoryRootObject
    {
        [DataMember(Name = "id")]
        [InCondensed]
        public override Guid ID
        {
            get;
            set;
        }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate
        {
            get;
            set;
        }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate
        {
            get;
            set;
        }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName
        {
            get;
            set;
        }

        [DataMember(Name = "name")]
        [InCondensed]
        public string Name
        {
            get;
            set;
        }

        [DataMember(Name = "usedAccessTypes")]
        public int UsedAccessTypes
        {
            get;
            set;
        }

        [DataMember(Name = "remainingAccessTypes")]
        public int RemainingAccessTypes
        {
            get;
            set;
        }

        [DataMember(Name = "assignedAccessTypes")]
        public int AssignedAccessTypes
        {
            get;
            set;
        }

        [DataMember(Name = "assignedTokens")]
        public int AssignedTokens
        {
            get;
            set;
        }

        /// <summary>
        /// Only the ID, dates and strings are assigned here; all four counts start at 0, and Name
        /// starts empty, not null.
        /// </summary>
        public LicenseLoginAccessType()
        {
            ID = (default(Guid));
            CreatedDate = (Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue);
            ModifiedDate = (Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue);
            ModifiedByUserName = ("");
            Name = ("");
        }

        /// <summary>
        /// Returns false for null or for an object that is not a LicenseLoginAccessType. Otherwise
        /// it needs the base comparison to pass, an ordinal Name match with null equal only to
        /// null, and equal AssignedTokens.
        /// </summary>
        public override bool Equals(object obj)
        {
            LicenseLoginAccessType objFinal = obj as LicenseLoginAccessType;
            if (objFinal == null) return false;
            return (base.Equals(objFinal) && (Name == null ? objFinal.Name == null : Name.Equals(objFinal.Name)) && AssignedTokens.Equals(objFinal.AssignedTokens));
        }

        /// <summary>
        /// Each part is multiplied by 397 before the XOR because * binds tighter than ^. For
        /// example, an AssignedTokens of 2 hashes to 2 and contributes 2 * 397 = 794, and a null
        /// Name contributes 0.
        /// </summary>
        public override int GetHashCode()
        {
            return (base.GetHashCode() ^ (Name != null ? Name.GetHashCode() : 0) * 397 ^ AssignedTokens.GetHashCode() * 397);
        }

        #region Diff
        public static ModelObjectDiff GetDiff(LicenseLoginAccessType x1, LicenseLoginAccessType x2)
        {
            return LicenseLoginAccessType.GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Both arguments must be non-null. Each of the six checked fields that differs is added
        /// under propertyNamePath plus its name; with an empty prefix, AssignedTokens of 3 versus 5
        /// becomes the entry "AssignedTokens" holding 3 and 5.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseLoginAccessType x1, LicenseLoginAccessType x2)
        {
            if (!x1.ID.Equals(x2.ID))
            {
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            }

            if (!x1.CreatedDate.Equals(x2.CreatedDate))
            {
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            }

            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
            {
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            }

            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
            {
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            }

            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
            {
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            }

            if (!x1.AssignedTokens.Equals(x2.AssignedTokens))
            {
                diff.Add(propertyNamePath + "AssignedTokens", new PropertyValues<int>(x1.AssignedTokens, x2.AssignedTokens));
            }
            return diff;
        }
        #endregion Diff
    }
}
