/*
 * A serializable, reduced view of an external-program task: its identity, name, type, enabled
 * flag, session timeout and retry limit, plus a link to its operational record. The constructor
 * fills in defaults. Equals and GetHashCode compare by value, and they judge the Operational link
 * by its ID alone. GetDiff walks the same fields and records each one that differs in a
 * ModelObjectDiff, under a key built from a path prefix and the property name. The public GetDiff
 * starts from an empty diff and an empty prefix; the internal overload writes into a diff and
 * prefix it is given.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// DataContract serialization uses the lowercase names in the DataMember attributes as wire
	/// names, so a C# property can be renamed without changing the wire format, but editing a Name
	/// value changes it.
	/// </summary>
	[DataContract]
	public class ExternalProgramTaskCondensed : AbstractCondensedRepositoryRootObject, ITaskCondensed
	{
		[DataMember(Name = "id")]
		public override System.Guid ID { get; set; }

		/// <summary>
		/// Only this object's ID takes part in Equals, GetHashCode and GetDiff; a change to any
		/// other field of the linked record does not make two condensed tasks differ.
		/// </summary>
		[DataMember(Name = "operational")]
		public ExternalProgramTaskOperational Operational { get; set; }

		[DataMember(Name = "name")]
		public string Name { get; set; }

		[DataMember(Name = "taskType")]
		public TaskTypeEnum TaskType { get; set; }

		[DataMember(Name = "enabled")]
		public bool Enabled { get; set; }

		[DataMember(Name = "taskSessionTimeout")]
		public int TaskSessionTimeout { get; set; }

		[DataMember(Name = "maxRetries")]
		public int MaxRetries { get; set; }

		/// <summary>
		/// Name starts as an empty string rather than null, the task starts enabled with no retries
		/// and a timeout of 1440, while Operational stays null and TaskType keeps its enum's zero
		/// value.
		/// </summary>
		public ExternalProgramTaskCondensed()
			: base()
		{
			this.ID = default(System.Guid);
			this.Name = "";
			this.Enabled = true;
			this.TaskSessionTimeout = 1440;
			this.MaxRetries = 0;
		}

		/// <summary>
		/// The as-cast yields null for null or for any object of another type, so both return
		/// false; base.Equals runs next, then the fields, with a null Name equal only to another
		/// null Name.
		/// </summary>
		public override bool Equals(object obj)
		{
			ExternalProgramTaskCondensed i = obj as ExternalProgramTaskCondensed;
			return i != null 
				&& base.Equals(i)
				&& ((this.Operational == null) ? (i.Operational == null) : (i.Operational != null && this.Operational.ID.Equals(i.Operational.ID)))
				&& ((this.Name == null) ? (i.Name == null) : this.Name.Equals(i.Name))
				&& this.TaskType.Equals(i.TaskType)
				&& this.Enabled.Equals(i.Enabled)
				&& this.TaskSessionTimeout.Equals(i.TaskSessionTimeout)
				&& this.MaxRetries.Equals(i.MaxRetries)
				&& ((this.Name == null) ? (i.Name == null) : this.Name.Equals(i.Name))
				&& this.TaskType.Equals(i.TaskType)
				&& this.Enabled.Equals(i.Enabled)
				&& this.TaskSessionTimeout.Equals(i.TaskSessionTimeout)
				&& this.MaxRetries.Equals(i.MaxRetries);
		}

		/// <summary>
		/// Multiplication binds tighter than ^, so each field's hash is multiplied by 397 before it
		/// is XORed in; for example, MaxRetries 2 hashes to 2 as an int and contributes 794, and a
		/// null Operational or Name contributes 0.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode()
				^ ((this.Operational == null) ? 0 : this.Operational.ID.GetHashCode()) * 397
				^ ((this.Name == null) ? 0 : this.Name.GetHashCode()) * 397
				^ this.TaskType.GetHashCode() * 397
				^ this.Enabled.GetHashCode() * 397
				^ this.TaskSessionTimeout.GetHashCode() * 397
				^ this.MaxRetries.GetHashCode() * 397
				^ ((this.Name == null) ? 0 : this.Name.GetHashCode()) * 397
				^ this.TaskType.GetHashCode() * 397
				^ this.Enabled.GetHashCode() * 397
				^ this.TaskSessionTimeout.GetHashCode() * 397
				^ this.MaxRetries.GetHashCode() * 397;
		}

		/// <summary>
		/// With an empty prefix the keys are bare property names such as "MaxRetries"; x1 and x2
		/// are dereferenced without a null check, so both must be non-null.
		/// </summary>
		public static ModelObjectDiff GetDiff(ExternalProgramTaskCondensed x1, ExternalProgramTaskCondensed x2)
		{
			return ExternalProgramTaskCondensed.GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Each key is the prefix plus the property name, and each value pairs x1's value with
		/// x2's; with the prefix "Task." and a changed name, the entry is "Task.Name" holding the
		/// old and new strings.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ExternalProgramTaskCondensed x1, ExternalProgramTaskCondensed x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

			// When exactly one side is null, the entry "Operational.IsNull" records (x1 is null,
			// x2 is null), e.g. (true, false), and IDs are not compared; IDs are compared only
			// when both sides are non-null, and two nulls add nothing.
			if (x1.Operational == null && x2.Operational != null || x1.Operational != null && x2.Operational == null)
				diff.Add(propertyNamePath + "Operational.IsNull", new PropertyValues<bool>(x1.Operational == null, x2.Operational == null));
			else if (x1.Operational != null && x2.Operational != null && !x1.Operational.ID.Equals(x2.Operational.ID))
				diff.Add(propertyNamePath + "Operational.ID", new PropertyValues<System.Guid>(x1.Operational.ID, x2.Operational.ID));

			// A null Name matches only a null Name; otherwise string.Equals compares the text
			// ordinally and case-sensitively.
			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));

			if (!x1.TaskType.Equals(x2.TaskType))
				diff.Add(propertyNamePath + "TaskType", new PropertyValues<TaskTypeEnum>(x1.TaskType, x2.TaskType));

			if (!x1.Enabled.Equals(x2.Enabled))
				diff.Add(propertyNamePath + "Enabled", new PropertyValues<bool>(x1.Enabled, x2.Enabled));

			if (!x1.TaskSessionTimeout.Equals(x2.TaskSessionTimeout))
				diff.Add(propertyNamePath + "TaskSessionTimeout", new PropertyValues<int>(x1.TaskSessionTimeout, x2.TaskSessionTimeout));

			if (!x1.MaxRetries.Equals(x2.MaxRetries))
				diff.Add(propertyNamePath + "MaxRetries", new PropertyValues<int>(x1.MaxRetries, x2.MaxRetries));

			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));

			if (!x1.TaskType.Equals(x2.TaskType))
				diff.Add(propertyNamePath + "TaskType", new PropertyValues<TaskTypeEnum>(x1.TaskType, x2.TaskType));

			if (!x1.Enabled.Equals(x2.Enabled))
				diff.Add(propertyNamePath + "Enabled", new PropertyValues<bool>(x1.Enabled, x2.Enabled));

			if (!x1.TaskSessionTimeout.Equals(x2.TaskSessionTimeout))
				diff.Add(propertyNamePath + "TaskSessionTimeout", new PropertyValues<int>(x1.TaskSessionTimeout, x2.TaskSessionTimeout));

			if (!x1.MaxRetries.Equals(x2.MaxRetries))
				diff.Add(propertyNamePath + "MaxRetries", new PropertyValues<int>(x1.MaxRetries, x2.MaxRetries));

			// The same diff instance that came in is returned, so entries added here are also
			// visible through the caller's reference.
			return diff;
		}
	}
}
