/*
 * Records one analyzer session's use: a session id, the access type used, start and
 * latest-activity times, a host name and a server node configuration id, alongside the audit
 * fields and ILicenseAccessUsage. Equals and GetHashCode build on the base class comparison and
 * refer to AnalyzerAccessType only by its ID. GetDiff checks the properties in declaration order
 * and records each mismatch. It reports the access type either as a null/non-null change or as an
 * ID change.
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
	public class LicenseAnalyzerAccessUsage : AbstractRepositoryRootObject, ILicenseAccessUsage
	{

		/// <summary>
		/// ID is the only member marked InCondensedAttribute.
		/// </summary>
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
		/// SessionID is compared as an ordinal, case-sensitive string in both Equals and GetDiff.
		/// </summary>
		[DataMember(Name = "sessionID")]
		public string SessionID { get; set; }

		/// <summary>
		/// The referenced access type is identified in equality, hashing and diffs by its ID only.
		/// Changing its other fields, such as Quarantined or LastUsed, does not alter whether two
		/// usage records compare equal.
		/// </summary>
		[DataMember(Name = "analyzerAccessType")]
		public LicenseAnalyzerAccessType AnalyzerAccessType { get; set; }

		[DataMember(Name = "useStartTime")]
		public System.DateTime UseStartTime { get; set; }

		[DataMember(Name = "latestActivity")]
		public System.DateTime LatestActivity { get; set; }

		[DataMember(Name = "hostName")]
		public String HostName { get; set; }

		[DataMember(Name = "serverNodeConfigurationId")]
		public string ServerNodeConfigurationId { get; set; }

		/// <summary>
		/// Every date starts at DateTimeUtilities.SQLMinValue and every string starts empty, so a
		/// default instance compares its strings without meeting nulls. AnalyzerAccessType stays
		/// null and ID is Guid.Empty.
		/// </summary>
		public LicenseAnalyzerAccessUsage()
		{
			ID = new System.Guid();
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			SessionID = "";
			UseStartTime = DateTimeUtilities.SQLMinValue;
			LatestActivity = DateTimeUtilities.SQLMinValue;
			HostName = "";
			ServerNodeConfigurationId = "";
		}
		#region Equals and hashcode
		public override bool Equals(Object obj)
		{
			LicenseAnalyzerAccessUsage objCondensed = obj as LicenseAnalyzerAccessUsage;
			// False for null or for another type. AnalyzerAccessType matches when both are null,
			// or when both are non-null with the same ID. One null against one set gives false
			// whatever the set one's ID is.
			return objCondensed != null && base.Equals(objCondensed) &&
			(SessionID == null ? objCondensed.SessionID == null : SessionID.Equals(objCondensed.SessionID)) &&
			(AnalyzerAccessType == null ? objCondensed.AnalyzerAccessType == null : objCondensed.AnalyzerAccessType != null && AnalyzerAccessType.ID.Equals(objCondensed.AnalyzerAccessType.ID)) &&
			UseStartTime.Equals(objCondensed.UseStartTime) &&
			LatestActivity.Equals(objCondensed.LatestActivity) &&
			(HostName == null ? objCondensed.HostName == null : HostName.Equals(objCondensed.HostName)) &&
			(ServerNodeConfigurationId == null ? objCondensed.ServerNodeConfigurationId == null : ServerNodeConfigurationId.Equals(objCondensed.ServerNodeConfigurationId)) &&
			UseStartTime.Equals(objCondensed.UseStartTime) &&
			LatestActivity.Equals(objCondensed.LatestActivity) &&
			(HostName == null ? objCondensed.HostName == null : HostName.Equals(objCondensed.HostName)) &&
			(ServerNodeConfigurationId == null ? objCondensed.ServerNodeConfigurationId == null : ServerNodeConfigurationId.Equals(objCondensed.ServerNodeConfigurationId));
		}

		public override int GetHashCode()
		{
			// Each term's hash is scaled by 397 before the XOR. Null strings and a null
			// AnalyzerAccessType contribute 0 to the chain.
			return base.GetHashCode()
			^ ((SessionID != null) ? SessionID.GetHashCode() : 0) * 397
			^ ((AnalyzerAccessType != null) ? AnalyzerAccessType.ID.GetHashCode() : 0) * 397
			^ UseStartTime.GetHashCode() * 397
			^ LatestActivity.GetHashCode() * 397
			^ ((HostName != null) ? HostName.GetHashCode() : 0) * 397
			^ ((ServerNodeConfigurationId != null) ? ServerNodeConfigurationId.GetHashCode() : 0) * 397
			^ UseStartTime.GetHashCode() * 397
			^ LatestActivity.GetHashCode() * 397
			^ ((HostName != null) ? HostName.GetHashCode() : 0) * 397
			^ ((ServerNodeConfigurationId != null) ? ServerNodeConfigurationId.GetHashCode() : 0) * 397;
		}
		#endregion

		#region Diff
		/// <summary>
		/// Starts a fresh ModelObjectDiff with an empty prefix, so keys are bare property names
		/// such as "HostName".
		/// </summary>
		public static ModelObjectDiff GetDiff(LicenseAnalyzerAccessUsage x1, LicenseAnalyzerAccessUsage x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
		/// <summary>
		/// Both arguments must be non-null, because their members are read without checks.
		/// propertyNamePath is prefixed verbatim to every key.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseAnalyzerAccessUsage x1, LicenseAnalyzerAccessUsage x2)
		{
			
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			if (!(x1.SessionID == null ? x2.SessionID == null : x1.SessionID.Equals(x2.SessionID)))
				diff.Add(propertyNamePath + "SessionID", new PropertyValues<string>(x1.SessionID, x2.SessionID));
			// The two branches are exclusive, and when both are null nothing is recorded. A
			// one-sided null records only AnalyzerAccessType.IsNull as the pair (x1 is null, x2 is
			// null), for example (true, false) when x2 has gained a type. The ID is compared only
			// when both types exist.
			if (x1.AnalyzerAccessType != null && x2.AnalyzerAccessType == null || x1.AnalyzerAccessType == null && x2.AnalyzerAccessType != null)
				diff.Add(propertyNamePath + "AnalyzerAccessType.IsNull", new PropertyValues<bool>(x1.AnalyzerAccessType==null, x2.AnalyzerAccessType == null));
			else if (x1.AnalyzerAccessType != null && x2.AnalyzerAccessType != null && !x1.AnalyzerAccessType.ID.Equals(x2.AnalyzerAccessType.ID))
				diff.Add(propertyNamePath + "AnalyzerAccessType.ID", new PropertyValues<System.Guid>(x1.AnalyzerAccessType.ID, x2.AnalyzerAccessType.ID));
			// DateTime.Equals compares ticks and ignores Kind, so a UTC value and a local value
			// with the same ticks count as unchanged.
			if (!x1.UseStartTime.Equals(x2.UseStartTime))
				diff.Add(propertyNamePath + "UseStartTime", new PropertyValues<System.DateTime>(x1.UseStartTime, x2.UseStartTime));
			if (!x1.LatestActivity.Equals(x2.LatestActivity))
				diff.Add(propertyNamePath + "LatestActivity", new PropertyValues<System.DateTime>(x1.LatestActivity, x2.LatestActivity));
			if (!(x1.HostName == null ? x2.HostName == null : x1.HostName.Equals(x2.HostName)))
				diff.Add(propertyNamePath + "HostName", new PropertyValues<string>(x1.HostName, x2.HostName));
			if (!(x1.ServerNodeConfigurationId == null ? x2.ServerNodeConfigurationId == null : x1.ServerNodeConfigurationId.Equals(x2.ServerNodeConfigurationId)))
				diff.Add(propertyNamePath + "ServerNodeConfigurationId", new PropertyValues<string>(x1.ServerNodeConfigurationId, x2.ServerNodeConfigurationId));
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			if (!x1.UseStartTime.Equals(x2.UseStartTime))
				diff.Add(propertyNamePath + "UseStartTime", new PropertyValues<System.DateTime>(x1.UseStartTime, x2.UseStartTime));
			if (!x1.LatestActivity.Equals(x2.LatestActivity))
				diff.Add(propertyNamePath + "LatestActivity", new PropertyValues<System.DateTime>(x1.LatestActivity, x2.LatestActivity));
			if (!(x1.HostName == null ? x2.HostName == null : x1.HostName.Equals(x2.HostName)))
				diff.Add(propertyNamePath + "HostName", new PropertyValues<string>(x1.HostName, x2.HostName));
			if (!(x1.ServerNodeConfigurationId == null ? x2.ServerNodeConfigurationId == null : x1.ServerNodeConfigurationId.Equals(x2.ServerNodeConfigurationId)))
				diff.Add(propertyNamePath + "ServerNodeConfigurationId", new PropertyValues<string>(x1.ServerNodeConfigurationId, x2.ServerNodeConfigurationId));
			return diff;
		}
		#endregion

	}
}
