/*
 * Models a license user access type record tied to a User, with a last-use time and a quarantine
 * state, as a serializable repository object. Equals checks the base comparison, then the User's
 * ID, LastUsed and Quarantined, and GetHashCode mixes those same inputs. GetDiff reports a
 * differing ID, dates, ModifiedByUserName, User reference, LastUsed and Quarantined under
 * path-prefixed keys.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
	public class LicenseUserAccessType : AbstractRepositoryRootObject
	{
/// <summary>
/// Only ID carries InCondensed, which matches LicenseUserAccessTypeCondensed, a type that holds ID
/// alone.
/// </summary>
[InCondensed]
[DataMember(Name="id")]
		public override Guid ID { get; set; }

[DataMember(Name="createdDate")]
		public override DateTime CreatedDate { get; set; }

[DataMember(Name="modifiedDate")]
		public override DateTime ModifiedDate { get; set; }

[DataMember(Name="modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

/// <summary>
/// The constructor does not set this, so it starts null. Equality and diffing read only its ID and
/// never the rest of the User.
/// </summary>
[DataMember(Name="user")]
		public User User { get; set; }

[DataMember(Name="lastUsed")]
		public DateTime LastUsed { get; set; }

[DataMember(Name="quarantined")]
		public bool Quarantined { get; set; }

[DataMember(Name="quarantineEnd")]
		public DateTime QuarantineEnd { get; set; }

		/// <summary>
		/// Dates start at DateTimeUtilities.SQLMinValue rather than default(DateTime), and
		/// Quarantined keeps its default of false.
		/// </summary>
		public LicenseUserAccessType() {
			ID = default(Guid);
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			LastUsed = DateTimeUtilities.SQLMinValue;
			QuarantineEnd = DateTimeUtilities.SQLMinValue;
		}


        public override bool Equals(object obj)
        {
            var otherLicenseUserAccessType = obj as LicenseUserAccessType;
            if (otherLicenseUserAccessType == null) return false;
            if (!base.Equals(otherLicenseUserAccessType)) return false;
			// Users match when both are null, or when both are non-null with equal IDs. One null
			// and one set fails the check.
			if(User != null ? (otherLicenseUserAccessType.User == null || !(User.ID.Equals(otherLicenseUserAccessType.User.ID))) : otherLicenseUserAccessType.User != null) return false;
			if(!(LastUsed.Equals(otherLicenseUserAccessType.LastUsed))) return false;
			if(!(Quarantined.Equals(otherLicenseUserAccessType.Quarantined))) return false;
            return true;
        }
        public override int GetHashCode()
        {
            // Each term is multiplied before the XOR: base ^ (userIdHash * 397) ^ (LastUsed hash *
            // 397) ^ (Quarantined hash * 397). A true Quarantined contributes 1 * 397 = 397 and
            // false contributes 0, as does a null User.
            int result = base.GetHashCode() ^ (User != null ? User.ID.GetHashCode() : 0) * 397 ^ LastUsed.GetHashCode() * 397 ^ Quarantined.GetHashCode() * 397;
            return result;
        }

        public static ModelObjectDiff GetDiff(LicenseUserAccessType x1, LicenseUserAccessType x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseUserAccessType x1, LicenseUserAccessType x2)
        {
            if (!(x1.ID.Equals(x2.ID))) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.CreatedDate.Equals(x2.CreatedDate))) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!(x1.ModifiedDate.Equals(x2.ModifiedDate))) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // When only one side is null, this records "User.IsNull" with both null flags, for
            // example (false, true) when x2 has no User. Only when both sides are set does a
            // different ID record "User.ID". Two null Users record nothing.
            if (x1.User != null && x2.User == null || x1.User == null && x2.User != null) diff.Add(propertyNamePath + "User.IsNull", new PropertyValues<bool>(x1.User == null, x2.User == null));
            else if (x1.User != null && x2.User != null && x1.User.ID != x2.User.ID) diff.Add(propertyNamePath + "User.ID", new PropertyValues<Guid>(x1.User.ID, x2.User.ID));
            if (!(x1.LastUsed.Equals(x2.LastUsed))) diff.Add(propertyNamePath + "LastUsed", new PropertyValues<DateTime>(x1.LastUsed, x2.LastUsed));
            if (!(x1.Quarantined.Equals(x2.Quarantined))) diff.Add(propertyNamePath + "Quarantined", new PropertyValues<bool>(x1.Quarantined, x2.Quarantined));
            return diff;
        }
    }
}
