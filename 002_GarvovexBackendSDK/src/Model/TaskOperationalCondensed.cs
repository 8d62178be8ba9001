/*
 * Condensed task runtime state with only the ID, last execution result and next execution time,
 * each left at its type default by the constructor.
 */
using Garvovex.Backend.SDK.Model.Common;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model {
	[DataContract]
	public class TaskOperationalCondensed : AbstractCondensedRepositoryRootObject, ITaskOperationalCondensed {
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
		[DataMember(Name = "lastExecutionResult")]
		public ExecutionResult LastExecutionResult { get; set; }
		[DataMember(Name = "nextExecution")]
		public DateTime NextExecution { get; set; }
		
		public TaskOperationalCondensed() {
		}
	}
}
