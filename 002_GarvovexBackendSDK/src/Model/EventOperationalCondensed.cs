/*
 * Holds the condensed operational view of an event, carrying only the ID and the trigger count.
 * These are the two properties EventOperational marks InCondensed, under the same names "id" and
 * "timesTriggered".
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
	public class EventOperationalCondensed : AbstractCondensedRepositoryRootObject, IEventOperationalCondensed
	{
		[DataMember(Name="id")]
		public override System.Guid ID { get; set; }

		[DataMember(Name="timesTriggered")]
		public int TimesTriggered { get; set; }

		public EventOperationalCondensed() 
		{
		}
	}
}
