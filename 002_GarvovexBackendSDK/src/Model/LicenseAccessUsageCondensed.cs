/*
 * Serializable condensed usage record reduced to its Guid ID and exposed through
 * ILicenseAccessUsageCondensed. Its empty constructor leaves ID at the Guid default.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Util;
using System;
using System.Runtime.Serialization;
namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class LicenseAccessUsageCondensed : AbstractCondensedRepositoryRootObject, ILicenseAccessUsageCondensed
	{

		[DataMember(Name = "id")]
		public override System.Guid ID { get; set; }


		public LicenseAccessUsageCondensed() { }

	}
}
