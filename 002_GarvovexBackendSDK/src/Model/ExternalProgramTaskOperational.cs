/*
 * The full operational record of an external-program task: audit fields (created and modified
 * dates, modifying user name) plus the last execution result and the next scheduled execution. The
 * properties marked InCondensed are ID, LastExecutionResult and NextExecution, the same three that
 * ExternalProgramTaskOperationalCondensed carries. Beyond base.Equals, this class's Equals and
 * GetHashCode add only the last result's ID and the next execution time. GetDiff, by contrast,
 * also reports changes to the audit fields, so two objects can be equal and still produce diff
 * entries. As in the other model classes, the public GetDiff starts an empty diff with an empty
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
	[DataContract]
	public class ExternalProgramTaskOperational : AbstractRepositoryRootObject, ITaskOperational
	{
		/// <summary>
		/// InCondensed marks the properties that ExternalProgramTaskOperationalCondensed also
		/// declares; here they are ID, LastExecutionResult and NextExecution.
		/// </summary>
		[InCondensed]
		[DataMember(Name = "id")]
		public override System.Guid ID { get; set; }

		/// <summary>
		/// These override base-class members; the constructor sets both dates to
		/// DateTimeUtilities.SQLMinValue rather than DateTime.MinValue.
		/// </summary>
		[DataMember(Name = "createdDate")]
		public override System.DateTime CreatedDate { get; set; }

		[DataMember(Name = "modifiedDate")]
		public override System.DateTime ModifiedDate { get; set; }

		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

		/// <summary>
		/// Compared and diffed by its ID alone, so changes to other fields of the result object go
		/// unnoticed by Equals and GetDiff.
		/// </summary>
		[InCondensed]
		[DataMember(Name = "lastExecutionResult")]
		public ExecutionResult LastExecutionResult { get; set; }

		[InCondensed]
		[DataMember(Name = "nextExecution")]
		public DateTime NextExecution { get; set; }

		/// <summary>
		/// ModifiedByUserName starts as an empty string and LastExecutionResult stays null; all
		/// three dates begin at the same SQLMinValue placeholder.
		/// </summary>
		public ExternalProgramTaskOperational()
			: base()
		{
			this.ID = default(System.Guid);
			this.CreatedDate = DateTimeUtilities.SQLMinValue;
			this.ModifiedDate = DateTimeUtilities.SQLMinValue;
			this.ModifiedByUserName = "";
			this.NextExecution = DateTimeUtilities.SQLMinValue;
		}

		/// <summary>
		/// Returns false for null or another type; after base.Equals, only LastExecutionResult's ID
		/// (null matching only null) and NextExecution are checked here.
		/// </summary>
		public override bool Equals(object obj)
		{
			ExternalProgramTaskOperational i = obj as ExternalProgramTaskOperational;
			return i != null 
				&& base.Equals(i)
				&& ((this.LastExecutionResult == null) ? (i.LastExecutionResult == null) : (i.LastExecutionResult != null && this.LastExecutionResult.ID.Equals(i.LastExecutionResult.ID)))
				&& this.NextExecution.Equals(i.NextExecution)
				&& ((this.LastExecutionResult == null) ? (i.LastExecutionResult == null) : (i.LastExecutionResult != null && this.LastExecutionResult.ID.Equals(i.LastExecutionResult.ID)))
				&& this.NextExecution.Equals(i.NextExecution);
		}

		/// <summary>
		/// Each term is multiplied by 397 before the XOR, since * binds tighter than ^; a null
		/// LastExecutionResult adds 0 rather than throwing.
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
		/// Both arguments must be non-null, since their properties are read without checks; the
		/// result's keys are bare property names.
		/// </summary>
		public static ModelObjectDiff GetDiff(ExternalProgramTaskOperational x1, ExternalProgramTaskOperational x2)
		{
			return ExternalProgramTaskOperational.GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// The prefix is prepended to every key, so diffs of nested objects can share one
		/// ModelObjectDiff under distinct names.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ExternalProgramTaskOperational x1, ExternalProgramTaskOperational x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

			// DateTime.Equals compares ticks only, so two dates with the same ticks but a
			// different Kind are not reported.
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));

			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));

			// A null user name matches only null; otherwise the comparison is ordinal and
			// case-sensitive.
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

			// A null on exactly one side yields "LastExecutionResult.IsNull" with the two null
			// flags, e.g. (false, true), and the IDs are skipped; two nulls add nothing.
			if (x1.LastExecutionResult == null && x2.LastExecutionResult != null || x1.LastExecutionResult != null && x2.LastExecutionResult == null)
				diff.Add(propertyNamePath + "LastExecutionResult.IsNull", new PropertyValues<bool>(x1.LastExecutionResult == null, x2.LastExecutionResult == null));
			else if (x1.LastExecutionResult != null && x2.LastExecutionResult != null && !x1.LastExecutionResult.ID.Equals(x2.LastExecutionResult.ID))
				diff.Add(propertyNamePath + "LastExecutionResult.ID", new PropertyValues<System.Guid>(x1.LastExecutionResult.ID, x2.LastExecutionResult.ID));

			if (!x1.NextExecution.Equals(x2.NextExecution))
				diff.Add(propertyNamePath + "NextExecution", new PropertyValues<System.DateTime>(x1.NextExecution, x2.NextExecution));

			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));

			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));

			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

			if (x1.LastExecutionResult == null && x2.LastExecutionResult != null || x1.LastExecutionResult != null && x2.LastExecutionResult == null)
				diff.Add(propertyNamePath + "LastExecutionResult.IsNull", new PropertyValues<bool>(x1.LastExecutionResult == null, x2.LastExecutionResult == null));
			else if (x1.LastExecutionResult != null && x2.LastExecutionResult != null && !x1.LastExecutionResult.ID.Equals(x2.LastExecutionResult.ID))
				diff.Add(propertyNamePath + "LastExecutionResult.ID", new PropertyValues<System.Guid>(x1.LastExecutionResult.ID, x2.LastExecutionResult.ID));

			if (!x1.NextExecution.Equals(x2.NextExecution))
				diff.Add(propertyNamePath + "NextExecution", new PropertyValues<System.DateTime>(x1.NextExecution, x2.NextExecution));

			// Returns the diff it was given, now holding any entries added above.
			return diff;
		}
	}
}
