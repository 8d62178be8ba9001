/*
 * Condensed task carrying the ID, name, type, enabled flag, session timeout and retry limit, the
 * InCondensed fields of Task, without tags or bookkeeping dates.
 */
using Garvovex.Backend.SDK.Model.Common;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model {
	[DataContract]
	public class TaskCondensed : AbstractCondensedRepositoryRootObject, ITaskCondensed {
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
		[DataMember(Name = "name")]
		public String Name { get; set; }
		[DataMember(Name = "taskType")]
		public TaskTypeEnum TaskType { get; set; }
		[DataMember(Name = "enabled")]
		public Boolean Enabled { get; set; }
		[DataMember(Name = "taskSessionTimeout")]
		public Int32 TaskSessionTimeout { get; set; }
		[DataMember(Name = "maxRetries")]
		public Int32 MaxRetries { get; set; }
		
		/// <summary>
		/// Name stays null and the other fields keep their type defaults.
		/// </summary>
		public TaskCondensed() {
		}
	}
}
