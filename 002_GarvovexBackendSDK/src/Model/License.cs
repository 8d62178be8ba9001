/*
 * Defines the serializable license record, a repository root object whose data-contract member
 * names set the lowercase keys it is written and read under. The constructor gives every field a
 * non-null starting value. Equals and GetHashCode combine the base object's result with five
 * string fields. The GetDiff pair walks nine fields and records each one that differs into a
 * ModelObjectDiff under a path-prefixed name. Product, NumberOfCores, ExpiredReason and the four
 * flag fields take no part in equality, hashing or diffing, so changing only them leaves two
 * licenses equal and their diff empty.
 */
using System;
using System.Runtime.Serialization;

using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.Common.Types;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class License : AbstractRepositoryRootObject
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

        [DataMember(Name = "lef")]
        public string Lef
        {
            get;
            set;
        }

        [DataMember(Name = "serial")]
        public string Serial
        {
            get;
            set;
        }

        [DataMember(Name = "check")]
        public string Check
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

        [DataMember(Name = "organization")]
        public string Organization
        {
            get;
            set;
        }

        [DataMember(Name = "product")]
        public ProductEnum Product
        {
            get;
            set;
        }

        [DataMember(Name = "numberOfCores")]
        public int NumberOfCores
        {
            get;
            set;
        }

        [DataMember(Name = "isExpired")]
        public bool IsExpired
        {
            get;
            set;
        }

        [DataMember(Name = "expiredReason")]
        public string ExpiredReason
        {
            get;
            set;
        }

        [DataMember(Name = "isBlacklisted")]
        public bool IsBlacklisted
        {
            get;
            set;
        }

        [DataMember(Name = "isInvalid")]
        public bool IsInvalid
        {
            get;
            set;
        }

        [DataMember(Name = "isSubscription")]
        public bool IsSubscription
        {
            get;
            set;
        }

        /// <summary>
        /// Strings start empty rather than null, so the null branches in Equals, GetHashCode and
        /// GetDiff apply only after a caller assigns null; NumberOfCores starts at -1, not 0.
        /// </summary>
        public License()
        {
            ID = (default(Guid));
            CreatedDate = (Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue);
            ModifiedDate = (Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue);
            ModifiedByUserName = ("");
            Lef = ("");
            Serial = ("");
            Check = ("");
            Name = ("");
            Organization = ("");
            Product = (ProductEnum.Standard);
            NumberOfCores = (-1);
            IsExpired = (false);
            ExpiredReason = ("");
            IsBlacklisted = (false);
            IsInvalid = (false);
            IsSubscription = (false);
        }

        /// <summary>
        /// Returns false for null or any object that is not a License. Otherwise the base
        /// comparison must pass and each of Lef, Serial, Check, Name and Organization must match,
        /// where null equals only null and non-null strings compare ordinally and case-sensitively.
        /// </summary>
        public override bool Equals(object obj)
        {
            License objFinal = obj as License;
            if (objFinal == null) return false;
            return (base.Equals(objFinal) && (Lef == null ? objFinal.Lef == null : Lef.Equals(objFinal.Lef)) && (Serial == null ? objFinal.Serial == null : Serial.Equals(objFinal.Serial)) && (Check == null ? objFinal.Check == null : Check.Equals(objFinal.Check)) && (Name == null ? objFinal.Name == null : Name.Equals(objFinal.Name)) && (Organization == null ? objFinal.Organization == null : Organization.Equals(objFinal.Organization)));
        }

        /// <summary>
        /// Multiplication binds tighter than XOR, so each string's hash is multiplied by 397 before
        /// it is XORed into the base hash, and a null string contributes 0. It hashes the same
        /// fields Equals compares, so changing a field outside them leaves the hash unchanged.
        /// </summary>
        public override int GetHashCode()
        {
            return (base.GetHashCode() ^ (Lef != null ? Lef.GetHashCode() : 0) * 397 ^ (Serial != null ? Serial.GetHashCode() : 0) * 397 ^ (Check != null ? Check.GetHashCode() : 0) * 397 ^ (Name != null ? Name.GetHashCode() : 0) * 397 ^ (Organization != null ? Organization.GetHashCode() : 0) * 397);
        }

        #region Diff
        /// <summary>
        /// Starts an empty diff with no name prefix, so keys come out as bare property names such
        /// as "Serial".
        /// </summary>
        public static ModelObjectDiff GetDiff(License x1, License x2)
        {
            return License.GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Both arguments must be non-null, since every check reads x1 and x2 directly. Each
        /// differing field is added under propertyNamePath followed by the property name with no
        /// separator inserted, so a prefix of "Owner." yields "Owner.Serial". The diff it was given
        /// is returned, so entries accumulate across calls that share it.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, License x1, License x2)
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

            // Strings use the same null-safe test as Equals, so a null and an empty string count
            // as different and are recorded.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
            {
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            }

            if (!(x1.Lef == null ? x2.Lef == null : x1.Lef.Equals(x2.Lef)))
            {
                diff.Add(propertyNamePath + "Lef", new PropertyValues<string>(x1.Lef, x2.Lef));
            }

            if (!(x1.Serial == null ? x2.Serial == null : x1.Serial.Equals(x2.Serial)))
            {
                diff.Add(propertyNamePath + "Serial", new PropertyValues<string>(x1.Serial, x2.Serial));
            }

            if (!(x1.Check == null ? x2.Check == null : x1.Check.Equals(x2.Check)))
            {
                diff.Add(propertyNamePath + "Check", new PropertyValues<string>(x1.Check, x2.Check));
            }

            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
            {
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            }

            if (!(x1.Organization == null ? x2.Organization == null : x1.Organization.Equals(x2.Organization)))
            {
                diff.Add(propertyNamePath + "Organization", new PropertyValues<string>(x1.Organization, x2.Organization));
            }
            return diff;
        }
        #endregion Diff
    }
}
