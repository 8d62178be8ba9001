/*
 * Describes a full event: audit fields, name, enabled flag, type and three task references, each
 * under a data-contract member name. The properties marked InCondensed are exactly the four that
 * EventCondensed declares.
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
	public class Event : AbstractRepositoryRootObject, IEvent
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
		[DataMember(Name="name")]
		public string Name { get; set; }

		[InCondensed]
		[DataMember(Name="enabled")]
		public bool Enabled { get; set; }

		[InCondensed]
		[DataMember(Name="eventType")]
		public EventTypeEnum EventType { get; set; }

		[DataMember(Name="reloadTask")]
		public ReloadTask ReloadTask { get; set; }

		[DataMember(Name="userSyncTask")]
		public UserSyncTask UserSyncTask { get; set; }

		[DataMember(Name="externalProgramTask")]
		public ExternalProgramTask ExternalProgramTask { get; set; }

		/// <summary>
		/// Unlike ExecutionResult, this constructor assigns no defaults, so the strings and task
		/// references are not initialised here.
		/// </summary>
		public Event() 
		{
		}
	}
}
