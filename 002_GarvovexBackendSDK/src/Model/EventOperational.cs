/*
 * Holds the operational counterpart of an event, with audit fields plus a trigger count, under
 * data-contract names. Only ID and TimesTriggered are marked InCondensed, matching the two
 * properties EventOperationalCondensed declares.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class EventOperational : AbstractRepositoryRootObject, IEventOperational
	{
		[InCondensed]
		[DataMember(Name="id")]
		public override System.Guid ID { get; set; }

		[DataMember(Name="createdDate")]
		public override System.DateTime CreatedDate { get; set; }

		[DataMember(Name="modifiedDate")]
		public override System.DateTime ModifiedDate { get; set; }

		[DataMember(Name="modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

		[InCondensed]
		[DataMember(Name="timesTriggered")]
		public int TimesTriggered { get; set; }

		public EventOperational() 
		{
		}
	}
}
