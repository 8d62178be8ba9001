/*
 * Serializable task definition holding a name, a TaskTypeEnum type, an enabled flag, a session
 * timeout, a retry limit and a tag list, alongside the repository bookkeeping fields; it
 * implements ITask.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model {
	[DataContract]
	public class Task : AbstractRepositoryRootObject, ITask {
		[InCondensed]
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
		[DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }
		[DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }
		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }
		/// <summary>
		/// Every property marked InCondensed reappears in TaskCondensed; Tags and the bookkeeping
		/// dates do not.
		/// </summary>
		[InCondensed]
		[DataMember(Name = "name")]
		public String Name { get; set; }
		[InCondensed]
		[DataMember(Name = "taskType")]
		public TaskTypeEnum TaskType { get; set; }
		[InCondensed]
		[DataMember(Name = "enabled")]
		public Boolean Enabled { get; set; }
		[InCondensed]
		[DataMember(Name = "taskSessionTimeout")]
		public Int32 TaskSessionTimeout { get; set; }
		[InCondensed]
		[DataMember(Name = "maxRetries")]
		public Int32 MaxRetries { get; set; }
		[DataMember(Name = "tags")]
		public List<Tag> Tags { get; set; }
		
		/// <summary>
		/// Nothing is initialised here, so Name and Tags stay null, Enabled false and the counts
		/// zero; the tag list must be assigned before items are added.
		/// </summary>
		public Task() {
		}
	}
}
