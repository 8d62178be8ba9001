/*
 * Serializable usage record with a start time, a latest-activity time, a host name and a server
 * node configuration id, plus the repository audit fields, exposed through ILicenseAccessUsage.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Backend.SDK.Util;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Util;
using System;
using System.Runtime.Serialization;
namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class LicenseAccessUsage : AbstractRepositoryRootObject, ILicenseAccessUsage
	{

		/// <summary>
		/// ID is the only member marked InCondensedAttribute, and it is also the only member of
		/// LicenseAccessUsageCondensed.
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

		[DataMember(Name = "useStartTime")]
		public System.DateTime UseStartTime { get; set; }

		[DataMember(Name = "latestActivity")]
		public System.DateTime LatestActivity { get; set; }

		[DataMember(Name = "hostName")]
		public String HostName { get; set; }

		[DataMember(Name = "serverNodeConfigurationId")]
		public string ServerNodeConfigurationId { get; set; }

		/// <summary>
		/// Leaves every property at its CLR default: DateTime.MinValue for the dates and null for
		/// the strings.
		/// </summary>
		public LicenseAccessUsage() { }
	}
}
