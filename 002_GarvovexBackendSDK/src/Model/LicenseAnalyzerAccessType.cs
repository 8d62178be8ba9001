/*
 * Per-user access record holding the referenced User, the last use time, and a quarantine flag
 * with its end time. Equals and GetHashCode identify the User by its ID alone, so records pointing
 * at different User objects with the same ID match. GetDiff reports a User that became null or
 * non-null under "User.IsNull", and otherwise a changed User ID under "User.ID".
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Backend.SDK.Util;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Util;
using System;
using System.Runtime.Serialization;
namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class LicenseAnalyzerAccessType : AbstractRepositoryRootObject
	{

		[InCondensedAttribute]
		[DataMember(Name = "id")]
		public override System.Guid ID { get; set; }

		[DataMember(Name = "createdDate")]
		public override System.DateTime CreatedDate { get; set; }

		[DataMember(Name = "modifiedDate")]
		public override System.DateTime ModifiedDate { get; set; }

		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

		/// <summary>
		/// Only User.ID is read in equality, hashing and diffs, so the referenced User's other
		/// properties never affect them.
		/// </summary>
		[DataMember(Name = "user")]
		public User User { get; set; }

		[DataMember(Name = "lastUsed")]
		public System.DateTime LastUsed { get; set; }

		[DataMember(Name = "quarantined")]
		public bool Quarantined { get; set; }

		[DataMember(Name = "quarantineEnd")]
		public System.DateTime QuarantineEnd { get; set; }


		/// <summary>
		/// LastUsed and QuarantineEnd start at DateTimeUtilities.SQLMinValue, User stays null and
		/// Quarantined stays false.
		/// </summary>
		public LicenseAnalyzerAccessType()
		{
			ID = new System.Guid();
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			LastUsed = DateTimeUtilities.SQLMinValue;
			QuarantineEnd = DateTimeUtilities.SQLMinValue;
		}
		#region Equals and hashcode
		public override bool Equals(Object obj)
		{
			LicenseAnalyzerAccessType objCondensed = obj as LicenseAnalyzerAccessType;
			// User matches when both are null, or when both are non-null with equal IDs.
			// QuarantineEnd is not compared, so two records that differ only there are equal.
			return objCondensed != null && base.Equals(objCondensed) &&
			(User == null ? objCondensed.User == null : objCondensed.User != null && User.ID.Equals(objCondensed.User.ID)) &&
			LastUsed.Equals(objCondensed.LastUsed) &&
			Quarantined.Equals(objCondensed.Quarantined);
		}

		public override int GetHashCode()
		{
			// A null User contributes 0. Quarantined adds its bool hash (1 or 0) times 397, so
			// either 397 or 0.
			return base.GetHashCode()
			^ ((User != null) ? User.ID.GetHashCode() : 0) * 397
			^ LastUsed.GetHashCode() * 397 ^ Quarantined.GetHashCode() * 397;
		}
		#endregion

		#region Diff
		public static ModelObjectDiff GetDiff(LicenseAnalyzerAccessType x1, LicenseAnalyzerAccessType x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseAnalyzerAccessType x1, LicenseAnalyzerAccessType x2)
		{
			
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			// The two branches are exclusive. If exactly one User is null, only User.IsNull is
			// recorded, as the pair (x1 is null, x2 is null): for example (false, true) when x2
			// has lost its User. IDs are compared only when both Users exist.
			if (x1.User != null && x2.User == null || x1.User == null && x2.User != null)
				diff.Add(propertyNamePath + "User.IsNull", new PropertyValues<bool>(x1.User==null, x2.User == null));
			else if (x1.User != null && x2.User != null && !x1.User.ID.Equals(x2.User.ID))
				diff.Add(propertyNamePath + "User.ID", new PropertyValues<System.Guid>(x1.User.ID, x2.User.ID));
			// QuarantineEnd has no diff entry, which matches its absence from Equals.
			if (!x1.LastUsed.Equals(x2.LastUsed))
				diff.Add(propertyNamePath + "LastUsed", new PropertyValues<System.DateTime>(x1.LastUsed, x2.LastUsed));
			if (!x1.Quarantined.Equals(x2.Quarantined))
				diff.Add(propertyNamePath + "Quarantined", new PropertyValues<bool>(x1.Quarantined, x2.Quarantined));
			return diff;
		}
		#endregion

	}
}
