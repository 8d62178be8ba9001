/*
 * Records one task execution: the task, execution, app and node it refers to, plus its status,
 * start and stop times, duration, a file reference, whether a script log exists, and a list of
 * detail entries. The constructor gives the strings, dates and detail list non-null defaults.
 * Equals, GetHashCode and GetDiff look at Details only through each detail's ID, matched with
 * FullOuterJoin, so the rest of a detail's contents never counts. GetDiff also reports the ID and
 * audit fields, which Equals does not compare directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
	public class ExecutionResult : AbstractRepositoryRootObject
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

		[DataMember(Name="taskID")]
		public System.Guid TaskID { get; set; }

		[DataMember(Name="executionID")]
		public System.Guid ExecutionID { get; set; }

		[DataMember(Name="appID")]
		public System.Guid AppID { get; set; }

		[DataMember(Name="executingNodeID")]
		public System.Guid ExecutingNodeID { get; set; }

		[InCondensed]
		[DataMember(Name="executingNodeName")]
		public string ExecutingNodeName { get; set; }

		[InCondensed]
		[DataMember(Name="status")]
		public StatusEnum Status { get; set; }

		[InCondensed]
		[DataMember(Name="startTime")]
		public System.DateTime StartTime { get; set; }

		[InCondensed]
		[DataMember(Name="stopTime")]
		public System.DateTime StopTime { get; set; }

		[InCondensed]
		[DataMember(Name="duration")]
		public int Duration { get; set; }

		[InCondensed]
		[DataMember(Name="fileReferenceID")]
		public System.Guid FileReferenceID { get; set; }

		[InCondensed]
		[DataMember(Name="scriptLogAvailable")]
		public bool ScriptLogAvailable { get; set; }

		[InCondensed]
		[DataMember(Name="details")]
		public List<ExecutionResultDetail> Details { get; set; }

		/// <summary>
		/// Constructor with default values set on declared properties.
		/// </summary>
		public ExecutionResult() 
		{
			this.ID = default(System.Guid);
			// Dates start at SQLMinValue and strings at "" rather than null. TaskID, ExecutionID,
			// AppID, ExecutingNodeID, FileReferenceID, Status and Duration keep their type
			// defaults.
			this.CreatedDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			this.ModifiedDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			this.ModifiedByUserName = "";
			this.ExecutingNodeName = "";
			this.StartTime = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			this.StopTime = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			this.ScriptLogAvailable = false;
			// Starting with an empty list puts a new instance on the non-null branch of Equals and
			// GetDiff. A null list and an empty list are unequal in Equals, though both hash to 0.
			this.Details = new List<ExecutionResultDetail>();
		}

		public override bool Equals(object obj) 
		{
            var other = obj as ExecutionResult;
            // Details match when both are null, or when both are non-null with equal counts and
            // every ID found on both sides. An ID present on only one side leaves Left or Right
            // null in the join. Example: IDs [A,B] against [A,C] have equal counts, but B and C
            // are unmatched, so the result is false. Order is ignored.
            return other != null && base.Equals(other) && this.TaskID.Equals(other.TaskID) && this.ExecutionID.Equals(other.ExecutionID) && this.AppID.Equals(other.AppID) && this.ExecutingNodeID.Equals(other.ExecutingNodeID) && (this.ExecutingNodeName == null ? other.ExecutingNodeName == null : this.ExecutingNodeName.Equals(other.ExecutingNodeName)) && this.Status.Equals(other.Status) && this.StartTime.Equals(other.StartTime) && this.StopTime.Equals(other.StopTime) && this.Duration.Equals(other.Duration) && this.FileReferenceID.Equals(other.FileReferenceID) && this.ScriptLogAvailable.Equals(other.ScriptLogAvailable) && (this.Details != null ? other.Details != null && this.Details.Count == other.Details.Count && this.Details.FullOuterJoin(other.Details, y => y.ID).All(y => y.Left != null && y.Right != null) : other.Details == null);
		}

		public override int GetHashCode() 
		{
			// Each term is multiplied by 397 and XORed in. The details fold XORs each detail's ID
			// hash times 397 onto a seed of 0, and because XOR is commutative the result does not
			// depend on list order, in line with Equals.
			return base.GetHashCode() ^ (TaskID.GetHashCode() * 397) ^ (ExecutionID.GetHashCode() * 397) ^ (AppID.GetHashCode() * 397) ^ (ExecutingNodeID.GetHashCode() * 397) ^ (ExecutingNodeName != null ? ExecutingNodeName.GetHashCode() : 0) * 397 ^ (Status.GetHashCode() * 397) ^ (StartTime.GetHashCode() * 397) ^ (StopTime.GetHashCode() * 397) ^ (Duration.GetHashCode() * 397) ^ (FileReferenceID.GetHashCode() * 397) ^ (ScriptLogAvailable.GetHashCode() * 397) ^ (Details != null ? Details.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0);
		}

        public static ModelObjectDiff GetDiff(ExecutionResult x1, ExecutionResult x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ExecutionResult x1, ExecutionResult x2)
        {
            // Properties are checked in declaration order and appended to the caller's diff under
            // prefix plus property name. Both arguments must be non-null, because every field is
            // read without a check.
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            // The null-aware comparison keeps a null name on x1 from throwing.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<System.String>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!x1.TaskID.Equals(x2.TaskID)) diff.Add(propertyNamePath + "TaskID", new PropertyValues<System.Guid>(x1.TaskID, x2.TaskID));
            if (!x1.ExecutionID.Equals(x2.ExecutionID)) diff.Add(propertyNamePath + "ExecutionID", new PropertyValues<System.Guid>(x1.ExecutionID, x2.ExecutionID));
            if (!x1.AppID.Equals(x2.AppID)) diff.Add(propertyNamePath + "AppID", new PropertyValues<System.Guid>(x1.AppID, x2.AppID));
            if (!x1.ExecutingNodeID.Equals(x2.ExecutingNodeID)) diff.Add(propertyNamePath + "ExecutingNodeID", new PropertyValues<System.Guid>(x1.ExecutingNodeID, x2.ExecutingNodeID));
            if (!(x1.ExecutingNodeName == null ? x2.ExecutingNodeName == null : x1.ExecutingNodeName.Equals(x2.ExecutingNodeName))) diff.Add(propertyNamePath + "ExecutingNodeName", new PropertyValues<System.String>(x1.ExecutingNodeName, x2.ExecutingNodeName));
            if (!x1.Status.Equals(x2.Status)) diff.Add(propertyNamePath + "Status", new PropertyValues<StatusEnum>(x1.Status, x2.Status));
            if (!x1.StartTime.Equals(x2.StartTime)) diff.Add(propertyNamePath + "StartTime", new PropertyValues<System.DateTime>(x1.StartTime, x2.StartTime));
            if (!x1.StopTime.Equals(x2.StopTime)) diff.Add(propertyNamePath + "StopTime", new PropertyValues<System.DateTime>(x1.StopTime, x2.StopTime));
            if (!x1.Duration.Equals(x2.Duration)) diff.Add(propertyNamePath + "Duration", new PropertyValues<System.Int32>(x1.Duration, x2.Duration));
            if (!x1.FileReferenceID.Equals(x2.FileReferenceID)) diff.Add(propertyNamePath + "FileReferenceID", new PropertyValues<System.Guid>(x1.FileReferenceID, x2.FileReferenceID));
            if (!x1.ScriptLogAvailable.Equals(x2.ScriptLogAvailable)) diff.Add(propertyNamePath + "ScriptLogAvailable", new PropertyValues<System.Boolean>(x1.ScriptLogAvailable, x2.ScriptLogAvailable));
            // When exactly one list is null, the key "Details.IsNull" records which side it is,
            // for example (true, false) when only x1 lacks a list.
            if ((x1.Details == null && x2.Details != null) || (x1.Details != null && x2.Details == null)) diff.Add(propertyNamePath + "Details.IsNull", new PropertyValues<bool>(x1.Details == null, x2.Details == null));
            if (x1.Details != null && x2.Details != null)
            {
                // Only IDs present on one side survive the filter. Entries with a Left come from
                // x1 alone, and entries with a Right come from x2 alone.
                var detailsDiff = x1.Details.FullOuterJoin(x2.Details, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
                // The recorded pair is (x1-only count, x2-only count). IDs {A,B} against {A,C,D}
                // leave B on the left and C and D on the right, giving (1, 2). Nothing is added
                // when the ID sets match.
                if (detailsDiff.Count > 0) diff.Add( propertyNamePath + "Details.DiffCount", new PropertyValues<int>(detailsDiff.Count(m => m.Left != null), detailsDiff.Count(m => m.Right != null)));
            }
            return diff;
        }
	}
}
