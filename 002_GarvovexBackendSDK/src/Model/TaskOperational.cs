/*
 * Runtime state of a task, holding its last ExecutionResult and next execution time beside the
 * repository bookkeeping fields; its InCondensed properties match TaskOperationalCondensed.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model {
	[DataContract]
	public class TaskOperational : AbstractRepositoryRootObject, ITaskOperational {
		[InCondensed]
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
		[DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }
		[DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }
		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }
		[InCondensed]
		[DataMember(Name = "lastExecutionResult")]
		public ExecutionResult LastExecutionResult { get; set; }
		[InCondensed]
		[DataMember(Name = "nextExecution")]
		public DateTime NextExecution { get; set; }
		
		/// <summary>
		/// Fields keep their type defaults, so NextExecution starts at DateTime.MinValue, not the
		/// SQL minimum used by the schema event classes.
		/// </summary>
		public TaskOperational() {
		}
	}
}
