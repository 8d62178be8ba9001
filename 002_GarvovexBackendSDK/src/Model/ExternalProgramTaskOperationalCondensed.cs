/*
 * A condensed, serializable copy of an external-program task's operational state, holding only ID,
 * last execution result and next execution time, the fields that ExternalProgramTaskOperational
 * marks InCondensed. Equals and GetHashCode combine base equality with the last result's ID and
 * the next execution time. GetDiff reports differences in those same fields under prefixed keys
 * into a ModelObjectDiff, with the public overload starting from an empty diff and an empty
 * prefix.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// The DataMember names match those on ExternalProgramTaskOperational, so the same wire names
	/// are used in both shapes.
	/// </summary>
	[DataContract]
	public class ExternalProgramTaskOperationalCondensed : AbstractCondensedRepositoryRootObject, ITaskOperationalCondensed
	{
		[DataMember(Name = "id")]
		public override System.Guid ID { get; set; }

		/// <summary>
		/// Only this object's ID is used by Equals, GetHashCode and GetDiff.
		/// </summary>
		[DataMember(Name = "lastExecutionResult")]
		public ExecutionResult LastExecutionResult { get; set; }

		[DataMember(Name = "nextExecution")]
		public DateTime NextExecution { get; set; }

		/// <summary>
		/// NextExecution starts at DateTimeUtilities.SQLMinValue, like the full class, and
		/// LastExecutionResult starts as null.
		/// </summary>
		public ExternalProgramTaskOperationalCondensed()
			: base()
		{
			this.ID = default(System.Guid);
			this.NextExecution = DateTimeUtilities.SQLMinValue;
		}

		/// <summary>
		/// The as-cast turns null or another type into false; a null LastExecutionResult equals
		/// only another null one.
		/// </summary>
		public override bool Equals(object obj)
		{
			ExternalProgramTaskOperationalCondensed i = obj as ExternalProgramTaskOperationalCondensed;
			return i != null 
				&& base.Equals(i)
				&& ((this.LastExecutionResult == null) ? (i.LastExecutionResult == null) : (i.LastExecutionResult != null && this.LastExecutionResult.ID.Equals(i.LastExecutionResult.ID)))
				&& this.NextExecution.Equals(i.NextExecution)
				&& ((this.LastExecutionResult == null) ? (i.LastExecutionResult == null) : (i.LastExecutionResult != null && this.LastExecutionResult.ID.Equals(i.LastExecutionResult.ID)))
				&& this.NextExecution.Equals(i.NextExecution);
		}

		/// <summary>
		/// Multiplication by 397 happens before each XOR; a null LastExecutionResult contributes 0.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode()
				^ ((this.LastExecutionResult == null) ? 0 : this.LastExecutionResult.ID.GetHashCode()) * 397
				^ this.NextExecution.GetHashCode() * 397
				^ ((this.LastExecutionResult == null) ? 0 : this.LastExecutionResult.ID.GetHashCode()) * 397
				^ this.NextExecution.GetHashCode() * 397;
		}

		/// <summary>
		/// Neither argument may be null; keys come out as bare property names such as
		/// "NextExecution".
		/// </summary>
		public static ModelObjectDiff GetDiff(ExternalProgramTaskOperationalCondensed x1, ExternalProgramTaskOperationalCondensed x2)
		{
			return ExternalProgramTaskOperationalCondensed.GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ExternalProgramTaskOperationalCondensed x1, ExternalProgramTaskOperationalCondensed x2)
		{
			// Each entry pairs x1's value with x2's, keyed by the prefix plus the property name.
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

			// When exactly one side is null, "LastExecutionResult.IsNull" records both null flags
			// and the IDs are not compared; when both are non-null, only a differing ID is
			// recorded.
			if (x1.LastExecutionResult == null && x2.LastExecutionResult != null || x1.LastExecutionResult != null && x2.LastExecutionResult == null)
				diff.Add(propertyNamePath + "LastExecutionResult.IsNull", new PropertyValues<bool>(x1.LastExecutionResult == null, x2.LastExecutionResult == null));
			else if (x1.LastExecutionResult != null && x2.LastExecutionResult != null && !x1.LastExecutionResult.ID.Equals(x2.LastExecutionResult.ID))
				diff.Add(propertyNamePath + "LastExecutionResult.ID", new PropertyValues<System.Guid>(x1.LastExecutionResult.ID, x2.LastExecutionResult.ID));

			// DateTime.Equals compares ticks only, so a difference in Kind alone is not reported.
			if (!x1.NextExecution.Equals(x2.NextExecution))
				diff.Add(propertyNamePath + "NextExecution", new PropertyValues<System.DateTime>(x1.NextExecution, x2.NextExecution));

			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

			if (x1.LastExecutionResult == null && x2.LastExecutionResult != null || x1.LastExecutionResult != null && x2.LastExecutionResult == null)
				diff.Add(propertyNamePath + "LastExecutionResult.IsNull", new PropertyValues<bool>(x1.LastExecutionResult == null, x2.LastExecutionResult == null));
			else if (x1.LastExecutionResult != null && x2.LastExecutionResult != null && !x1.LastExecutionResult.ID.Equals(x2.LastExecutionResult.ID))
				diff.Add(propertyNamePath + "LastExecutionResult.ID", new PropertyValues<System.Guid>(x1.LastExecutionResult.ID, x2.LastExecutionResult.ID));

			if (!x1.NextExecution.Equals(x2.NextExecution))
				diff.Add(propertyNamePath + "NextExecution", new PropertyValues<System.DateTime>(x1.NextExecution, x2.NextExecution));

			// The returned diff is the instance passed in, carrying any entries added above.
			return diff;
		}
	}
}
