/*
 * Holds the condensed form of an event: the ID, name, enabled flag and event type, the same four
 * properties that Event marks InCondensed. No Equals or GetHashCode override is declared, so
 * comparison is whatever the base class provides.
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
	public class EventCondensed : AbstractCondensedRepositoryRootObject, IEventCondensed
	{
		[DataMember(Name="id")]
		public override System.Guid ID { get; set; }

		[DataMember(Name="name")]
		public string Name { get; set; }

		[DataMember(Name="enabled")]
		public bool Enabled { get; set; }

		[DataMember(Name="eventType")]
		public EventTypeEnum EventType { get; set; }

		public EventCondensed() 
		{
		}
	}
}
