/*
 * Models a serializable task that runs an external program, with a path, a parameter string, a
 * user, operational state, tags and custom properties. The constructor gives the strings and lists
 * empty, non-null defaults. Equals and GetHashCode compare two tasks by value. GetDiff walks two
 * tasks member by member and records each difference in a ModelObjectDiff under a dotted property
 * path. The user, the operational record and the tags are compared by ID only, while custom
 * properties are matched by ID and then compared item by item through their own Equals or GetDiff.
 */
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// Serialized through DataContract: only members with DataMember are written, under the
	/// camel-case names given. The ID and audit members override members declared by the base
	/// class.
	/// </summary>
	[DataContract]
	public class ExternalProgramTask : Common.AbstractRepositoryRootObject, ITask
	{
		[InCondensedAttribute]
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }

		[DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }

		[DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }

		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

		/// <summary>
		/// In Equals a null list and an empty list are not equal, because a non-null list requires
		/// the other side to be non-null too.
		/// </summary>
		[DataMember(Name = "customProperties")]
		public List<CustomPropertyValue> CustomProperties { get; set; }

		[DataMember(Name = "path")]
		public string Path { get; set; }

		[DataMember(Name = "parameters")]
		public string Parameters { get; set; }

		/// <summary>
		/// Only the user's ID takes part in Equals, GetHashCode and GetDiff, so two tasks whose
		/// users share an ID but differ in other fields still compare equal.
		/// </summary>
		[DataMember(Name = "garvovexUser")]
		public User GarvovexUser { get; set; }

		/// <summary>
		/// Like GarvovexUser, this is compared by ID alone in Equals, GetHashCode and GetDiff.
		/// </summary>
		[InCondensedAttribute]
		[DataMember(Name = "operational")]
		public ExternalProgramTaskOperational Operational { get; set; }

		[InCondensedAttribute]
		[DataMember(Name = "name")]
		public string Name { get; set; }

		[InCondensedAttribute]
		[DataMember(Name = "taskType")]
		public TaskTypeEnum TaskType { get; set; }

		[InCondensedAttribute]
		[DataMember(Name = "enabled")]
		public bool Enabled { get; set; }

		[InCondensedAttribute]
		[DataMember(Name = "taskSessionTimeout")]
		public int TaskSessionTimeout { get; set; }

		[InCondensedAttribute]
		[DataMember(Name = "maxRetries")]
		public int MaxRetries { get; set; }

		/// <summary>
		/// Tags are matched by ID alone; two tags with the same ID count as the same whatever their
		/// other contents.
		/// </summary>
		[DataMember(Name = "tags")]
		public List<Tag> Tags { get; set; }

		/// <summary>
		/// Strings get empty values and lists get empty instances, so a newly built task can be
		/// compared and diffed without null checks on those members. GarvovexUser and Operational
		/// stay null, and TaskType keeps its type default.
		/// </summary>
		public ExternalProgramTask() : base()
		{
			// Base model fields
			ID = default(Guid);
			// Both dates start at SQLMinValue from DateTimeUtilities rather than at
			// DateTime.MinValue.
			CreatedDate = Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			ModifiedDate = Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			// Model Definition fields
			CustomProperties = new List<CustomPropertyValue>();
			Path = "";
			Parameters = "";
			Name = "";
			Enabled = true;
			TaskSessionTimeout = 1440;
			MaxRetries = 0;
			Tags = new List<Tag>();
		}

		public override bool Equals(object obj)
		{
			// An object that is not an ExternalProgramTask, or null, gives null here and makes
			// Equals return false.
			var t = obj as ExternalProgramTask;

			// Each member pair is equal when both sides are null, or both are non-null and equal.
			// For lists the counts must match and every ID-keyed pair must have both sides. For
			// example, IDs {A,B} against {B,C} give one pair with no right side (A) and one with
			// no left side (C), so the test fails even though the counts agree.
			return t != null
				// base model fields
				&& base.Equals(t)
				// Model Definition fields
				&& (CustomProperties != null ? t.CustomProperties != null && CustomProperties.Count == t.CustomProperties.Count && CustomProperties.FullOuterJoin(t.CustomProperties, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right)) : t.CustomProperties == null)
				&& (Path != null ? Path.Equals(t.Path) : t.Path == null)
				&& (Parameters != null ? Parameters.Equals(t.Parameters) : t.Parameters == null)
				&& (GarvovexUser != null ? t.GarvovexUser != null && GarvovexUser.ID.Equals(t.GarvovexUser.ID) : t.GarvovexUser == null)
				&& (Operational != null ? t.Operational != null && Operational.ID.Equals(t.Operational.ID) : t.Operational == null)
				&& (Name != null ? Name.Equals(t.Name) : t.Name == null)
				&& TaskType.Equals(t.TaskType)
				&& Enabled.Equals(t.Enabled)
				&& TaskSessionTimeout.Equals(t.TaskSessionTimeout)
				&& MaxRetries.Equals(t.MaxRetries)
				&& (Tags != null ? t.Tags != null && Tags.Count == t.Tags.Count && Tags.FullOuterJoin(t.Tags, y => y.ID).All(y => y.Left != null && y.Right != null) : t.Tags == null)
				// Extended model fields
				&& (Name != null ? Name.Equals(t.Name) : t.Name == null)
				&& TaskType.Equals(t.TaskType)
				&& Enabled.Equals(t.Enabled)
				&& TaskSessionTimeout.Equals(t.TaskSessionTimeout)
				&& MaxRetries.Equals(t.MaxRetries)
				&& (Tags != null ? t.Tags != null && Tags.Count == t.Tags.Count && Tags.FullOuterJoin(t.Tags, y => y.ID).All(y => y.Left != null && y.Right != null) : t.Tags == null);
		}

		/// <summary>
		/// Combines the members that Equals compares, with the user, the operational record and the
		/// tags reduced to their IDs. Multiplication binds tighter than XOR, so each term is
		/// multiplied by 397 before it is XORed in.
		/// </summary>
		public override int GetHashCode()
		{
			// unchecked lets the multiplications by 397 wrap on overflow instead of throwing in a
			// checked build.
			unchecked
			{
				// The list terms fold each element's hash in with XOR, so element order does not
				// change the result, which matches the order-free, ID-keyed comparison in Equals.
				// Empty and null lists both contribute 0.
				int hashCode =
				// Model Definition fields
				(base.GetHashCode()
				^ (CustomProperties != null ? CustomProperties.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)
				^ (Path != null ? Path.GetHashCode() : 0) * 397
				^ (Parameters != null ? Parameters.GetHashCode() : 0) * 397
				^ (GarvovexUser != null ? GarvovexUser.ID.GetHashCode() : 0) * 397
				^ (Operational != null ? Operational.ID.GetHashCode() : 0) * 397
				^ (Name != null ? Name.GetHashCode() : 0) * 397
				^ TaskType.GetHashCode() * 397
				^ Enabled.GetHashCode() * 397
				^ TaskSessionTimeout.GetHashCode() * 397
				^ MaxRetries.GetHashCode() * 397
				^ (Tags != null ? Tags.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0)
				// Extended model fields
				^ (Name != null ? Name.GetHashCode() : 0) * 397
				^ TaskType.GetHashCode() * 397
				^ Enabled.GetHashCode() * 397
				^ TaskSessionTimeout.GetHashCode() * 397
				^ MaxRetries.GetHashCode() * 397
				^ (Tags != null ? Tags.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0));

				return hashCode;
			}
		}

		/// <summary>
		/// Starts from an empty diff with no path prefix, so the recorded keys are bare names such
		/// as Path or Tags.DiffCount.
		/// </summary>
		public static ModelObjectDiff GetDiff(ExternalProgramTask x1, ExternalProgramTask x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Adds one entry to diff for each differing member and returns it. propertyNamePath is
		/// prepended to each key, so a caller nesting this task can pass a prefix ending in a dot.
		/// Both x1 and x2 must be non-null, because their members are read without checks.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ExternalProgramTask x1, ExternalProgramTask x2)
		{
			// base model fields
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

			// Model Definition fields
			if ((x1.CustomProperties == null && x2.CustomProperties != null) || (x1.CustomProperties != null && x2.CustomProperties == null))
				diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
			// When only one list is null, the IsNull entry above is the only record; the contents
			// are compared only when both lists exist.
			if (x1.CustomProperties != null && x2.CustomProperties != null)
			{
				// Pairs are grouped by whether both sides are present. Matched pairs recurse into
				// CustomPropertyValue.GetDiff with a key prefix such as CustomProperties[id].
				// Unmatched pairs become a single DiffCount entry holding how many exist only in
				// x1 and how many only in x2.
				foreach (var x1CustomProperties___x2CustomProperties in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => (x.Left != null && x.Right != null)))
				{
					if (x1CustomProperties___x2CustomProperties.Key)
						x1CustomProperties___x2CustomProperties.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right));
					else
						diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(x1CustomProperties___x2CustomProperties.Count(m => m.Left != null), x1CustomProperties___x2CustomProperties.Count(m => m.Right != null)));
				}
			}
			// string.Equals here is ordinal and case-sensitive, and a null value differs from an
			// empty one.
			if (!(x1.Path == null ? x2.Path == null : x1.Path.Equals(x2.Path)))
				diff.Add(propertyNamePath + "Path", new PropertyValues<string>(x1.Path, x2.Path));
			if (!(x1.Parameters == null ? x2.Parameters == null : x1.Parameters.Equals(x2.Parameters)))
				diff.Add(propertyNamePath + "Parameters", new PropertyValues<string>(x1.Parameters, x2.Parameters));
			// A change between null and non-null is reported as GarvovexUser.IsNull; the IDs are
			// compared only when both users exist.
			if ((x1.GarvovexUser == null && x2.GarvovexUser != null) || (x1.GarvovexUser != null && x2.GarvovexUser == null))
				diff.Add(propertyNamePath + "GarvovexUser.IsNull", new PropertyValues<bool>(x1.GarvovexUser == null, x2.GarvovexUser == null));
			else if (x1.GarvovexUser != null && x2.GarvovexUser != null)
			{
				if (!x1.GarvovexUser.ID.Equals(x2.GarvovexUser.ID))
					diff.Add(propertyNamePath + "GarvovexUser.ID", new PropertyValues<Guid>(x1.GarvovexUser.ID, x2.GarvovexUser.ID));
			}
			if ((x1.Operational == null && x2.Operational != null) || (x1.Operational != null && x2.Operational == null))
				diff.Add(propertyNamePath + "Operational.IsNull", new PropertyValues<bool>(x1.Operational == null, x2.Operational == null));
			else if (x1.Operational != null && x2.Operational != null)
			{
				if (!x1.Operational.ID.Equals(x2.Operational.ID))
					diff.Add(propertyNamePath + "Operational.ID", new PropertyValues<Guid>(x1.Operational.ID, x2.Operational.ID));
			}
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
			if ((x1.Tags == null && x2.Tags != null) || (x1.Tags != null && x2.Tags == null))
				diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
			if (x1.Tags != null && x2.Tags != null)
			{
				// Only unmatched tags matter here; tags present on both sides are not compared
				// further. For x1 IDs {A,B} and x2 IDs {B,C}, the list holds (A, none) and (none,
				// C), which gives a Tags.DiffCount of 1 and 1.
				List<JoinPair<Tag, Tag>> x1Tags_x2Tags = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => (x.Left == null || x.Right == null)).ToList();
				if (x1Tags_x2Tags.Count > 0)
					diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(x1Tags_x2Tags.Count(m => m.Left != null), x1Tags_x2Tags.Count(m => m.Right != null)));
			}

			// Additional model fields
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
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
			if ((x1.Tags == null && x2.Tags != null) || (x1.Tags != null && x2.Tags == null))
				diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
			if (x1.Tags != null && x2.Tags != null)
			{
				List<JoinPair<Tag, Tag>> x1Tags_x2Tags = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => (x.Left == null || x.Right == null)).ToList();
				if (x1Tags_x2Tags.Count > 0)
					diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(x1Tags_x2Tags.Count(m => m.Left != null), x1Tags_x2Tags.Count(m => m.Right != null)));
			}

			// The diff instance that was passed in is returned, so nested calls all add to one
			// shared result.
			return diff;
		}
	}
}
