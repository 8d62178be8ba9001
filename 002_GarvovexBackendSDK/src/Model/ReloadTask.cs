/*
 * Defines a serializable reload task record with constructor defaults, value equality, a matching
 * hash, and a field-by-field difference report. Equality and hashing compare App and Operational
 * only by their IDs and Tags only by the set of tag IDs, while custom properties are compared
 * element by element through their own Equals. GetDiff walks the same fields and writes each
 * difference into a ModelObjectDiff under a dotted property path. Matched custom properties are
 * handed on to CustomPropertyValue.GetDiff with a longer path, so nested differences build up in
 * the same diff object.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Communication;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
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
    /// Only members marked DataMember are serialized, and each is written under the name given in
    /// its attribute rather than its C# name.
    /// </summary>
    [DataContract]
    public class ReloadTask : AbstractRepositoryRootObject, ITask
    {
        [DataMember(Name = "id")]
        [InCondensed]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }
        
        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }
        
        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }
        
        /// <summary>
        /// Equality and diffs pair these values by their ID, then compare each pair with the
        /// value's own Equals or GetDiff.
        /// </summary>
        [DataMember(Name = "customProperties")]
        public List<CustomPropertyValue> CustomProperties { get; set; }

        /// <summary>
        /// Equality and diffs look only at the app's ID, so two tasks pointing at differently
        /// populated App objects with the same ID count as equal.
        /// </summary>
        [DataMember(Name = "app")]
        public App App { get; set; }

        [DataMember(Name = "isManuallyTriggered")]
        public bool IsManuallyTriggered { get; set; }

        /// <summary>
        /// Like App, only the ID takes part in equality, hashing and diffs.
        /// </summary>
        [DataMember(Name = "operational")]
        [InCondensed]
        public ReloadTaskOperational Operational { get; set; }

        [DataMember(Name = "name")]
        [InCondensed]
        public string Name { get; set; }

        [DataMember(Name = "taskType")]
        [InCondensed]
        public TaskTypeEnum TaskType { get; set; }

        [DataMember(Name = "enabled")]
        [InCondensed]
        public bool Enabled { get; set; }

        /// <summary>
        /// The constructor sets this to 1440.
        /// </summary>
        [DataMember(Name = "taskSessionTimeout")]
        [InCondensed]
        public int TaskSessionTimeout { get; set; }

        [DataMember(Name = "maxRetries")]
        [InCondensed]
        public int MaxRetries { get; set; }

        /// <summary>
        /// Only tag IDs matter: equality and diffs check which IDs are present, never the tags'
        /// other contents.
        /// </summary>
        [DataMember(Name = "tags")]
        public List<Tag> Tags { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so a freshly built task takes the non-null
        /// branches in Equals and GetDiff. Dates start at DateTimeUtilities.SQLMinValue instead of
        /// DateTime.MinValue, and Name and ModifiedByUserName start as empty strings.
        /// </summary>
        public ReloadTask()
        {
            ID = default(Guid);
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            CustomProperties = new List<CustomPropertyValue>();
            IsManuallyTriggered = false;
            Name = "";
            Enabled = true;
            TaskSessionTimeout = 1440;
            MaxRetries = 0;
            Tags = new List<Tag>();
        }

        /// <summary>
        /// The base comparison runs first, and the chain stops at the first false term. A
        /// non-ReloadTask argument becomes null through the as cast and yields false. Custom
        /// properties must have equal counts, and every ID must be matched on both sides with
        /// Equals true. Tags need equal counts and every ID matched, but a matched pair is not
        /// compared further.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as ReloadTask;

            return (item != null && base.Equals(item))
               && (CustomProperties == null ? item.CustomProperties == null : item.CustomProperties != null && CustomProperties.Count == item.CustomProperties.Count && CustomProperties.FullOuterJoin(item.CustomProperties, (y) => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right)))
               && (App == null ? item.App == null : item.App != null && App.ID.Equals(item.App.ID))
               && (IsManuallyTriggered.Equals(item.IsManuallyTriggered))
               && (Operational == null ? item.Operational == null : item.Operational != null && Operational.ID.Equals(item.Operational.ID))
               && (Name == null ? item.Name == null : Name.Equals(item.Name))
               && (TaskType.Equals(item.TaskType))
               && (Enabled.Equals(item.Enabled))
               && (TaskSessionTimeout.Equals(item.TaskSessionTimeout))
               && (MaxRetries.Equals(item.MaxRetries))
               &&
               (Tags == null ? item.Tags == null : item.Tags != null && Tags.Count == item.Tags.Count && Tags.FullOuterJoin(item.Tags, (y) => y.ID).All(y => y.Left != null && y.Right != null))
               && (Name == null ? item.Name == null : Name.Equals(item.Name))
               && (TaskType.Equals(item.TaskType))
               && (Enabled.Equals(item.Enabled))
               && (TaskSessionTimeout.Equals(item.TaskSessionTimeout))
               && (MaxRetries.Equals(item.MaxRetries))
               &&
               (Tags == null ? item.Tags == null : item.Tags != null && Tags.Count == item.Tags.Count && Tags.FullOuterJoin(item.Tags, (y) => y.ID).All(y => y.Left != null && y.Right != null));
        }

        /// <summary>
        /// Terms are combined with XOR, so list order has no effect. Tags with IDs A then B hash
        /// the same as B then A, which fits Equals matching lists by ID rather than position.
        /// Custom properties use each element's full hash, while tags, App and Operational
        /// contribute only their IDs' hashes, matching what Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode()
              ^ (CustomProperties != null ? CustomProperties.Aggregate(0, (y, z) => y ^ (z.GetHashCode() * 397)) : 0)
              ^ ((App != null ? App.ID.GetHashCode() : 0) * 397)
              ^ ((IsManuallyTriggered.GetHashCode()) * 397)
              ^ ((Operational != null ? Operational.ID.GetHashCode() : 0) * 397)
              ^ ((Name != null ? Name.GetHashCode() : 0) * 397)
              ^ ((TaskType.GetHashCode()) * 397)
              ^ ((Enabled.GetHashCode()) * 397)
              ^ ((TaskSessionTimeout.GetHashCode()) * 397)
              ^ ((MaxRetries.GetHashCode()) * 397)
              ^ (Tags != null ? Tags.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode() * 397)) : 0)
              ^ ((Name != null ? Name.GetHashCode() : 0) * 397)
              ^ ((TaskType.GetHashCode()) * 397)
              ^ ((Enabled.GetHashCode()) * 397)
              ^ ((TaskSessionTimeout.GetHashCode()) * 397)
              ^ ((MaxRetries.GetHashCode()) * 397)
              ^ (Tags != null ? Tags.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode() * 397)) : 0);
        }

        /// <summary>
        /// Starts a fresh diff with an empty path prefix, so keys come out bare, such as "Name" or
        /// "Tags.DiffCount". Both arguments are dereferenced at once, so passing null throws a
        /// NullReferenceException.
        /// </summary>
        public static ModelObjectDiff GetDiff(ReloadTask x1, ReloadTask x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// The path prefix is prepended to every key, which lets a parent object nest this task's
        /// differences under its own path. Each entry holds the x1 value first and the x2 value
        /// second.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ReloadTask x1, ReloadTask x2)
        {
            if (!(x1.ID.Equals(x2.ID)))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            if (!(x1.CreatedDate.Equals(x2.CreatedDate)))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

            if (!(x1.ModifiedDate.Equals(x2.ModifiedDate)))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            // When exactly one side's list is null, the diff records only the null-ness under
            // "CustomProperties.IsNull", and the element comparison below is skipped.
            if (!(x1.CustomProperties == null ? x2.CustomProperties == null : x1.CustomProperties != null && x2.CustomProperties != null))
                diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
            if (x1.CustomProperties != null && x2.CustomProperties != null)
            {
                // The join pairs entries by ID, and grouping splits the pairs into matched (key
                // true) and one-sided (key false). For example, x1 holding IDs A and B against x2
                // holding B and C gives B recursed under "CustomProperties[B]." and a DiffCount
                // entry of (1, 1).
                var groups = x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => x.Left != null && x.Right != null);
                foreach (var matches in groups)
                {
                    if (matches.Key)
                        matches.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right));
                    else
                        diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(matches.Count(m => m.Left != null), matches.Count(m => m.Right != null)));
                }
            }

            // A reference present on only one side is reported as IsNull. The ID is compared only
            // when both sides are present, and nothing inside App is inspected.
            if (!(x1.App == null ? x2.App == null : x1.App != null && x2.App != null))
                diff.Add(propertyNamePath + "App.IsNull", new PropertyValues<bool>(x1.App == null, x2.App == null));
            else if (x1.App != null && x2.App != null && !(x1.App.ID.Equals(x2.App.ID)))
                diff.Add(propertyNamePath + "App.ID", new PropertyValues<Guid>(x1.App.ID, x2.App.ID));

            if (!(x1.IsManuallyTriggered.Equals(x2.IsManuallyTriggered)))
                diff.Add(propertyNamePath + "IsManuallyTriggered", new PropertyValues<bool>(x1.IsManuallyTriggered, x2.IsManuallyTriggered));

            if (!(x1.Operational == null ? x2.Operational == null : x1.Operational != null && x2.Operational != null))
                diff.Add(propertyNamePath + "Operational.IsNull", new PropertyValues<bool>(x1.Operational == null, x2.Operational == null));
            else if (x1.Operational != null && x2.Operational != null && !(x1.Operational.ID.Equals(x2.Operational.ID)))
                diff.Add(propertyNamePath + "Operational.ID", new PropertyValues<Guid>(x1.Operational.ID, x2.Operational.ID));

            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));

            if (!(x1.TaskType.Equals(x2.TaskType)))
                diff.Add(propertyNamePath + "TaskType", new PropertyValues<TaskTypeEnum>(x1.TaskType, x2.TaskType));

            if (!(x1.Enabled.Equals(x2.Enabled)))
                diff.Add(propertyNamePath + "Enabled", new PropertyValues<bool>(x1.Enabled, x2.Enabled));

            if (!(x1.TaskSessionTimeout.Equals(x2.TaskSessionTimeout)))
                diff.Add(propertyNamePath + "TaskSessionTimeout", new PropertyValues<int>(x1.TaskSessionTimeout, x2.TaskSessionTimeout));

            if (!(x1.MaxRetries.Equals(x2.MaxRetries)))
                diff.Add(propertyNamePath + "MaxRetries", new PropertyValues<int>(x1.MaxRetries, x2.MaxRetries));

            // Tags follow the same null-ness rule as custom properties, but matched tags are not
            // compared further.
            if (!(x1.Tags == null ? x2.Tags == null : x1.Tags != null && x2.Tags != null))
                diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
            if (x1.Tags != null && x2.Tags != null)
            {
                // Only one-sided pairs are kept. The DiffCount values are how many tag IDs exist
                // only in x1 and how many exist only in x2.
                var mismatch = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where((x) => (x.Left == null || x.Right == null)).ToList();
                if (mismatch.Count > 0)
                    diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(mismatch.Count(m => m.Left != null), mismatch.Count(m => m.Right != null)));
            }

            if (!(x1.ID.Equals(x2.ID)))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            if (!(x1.CreatedDate.Equals(x2.CreatedDate)))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

            if (!(x1.ModifiedDate.Equals(x2.ModifiedDate)))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));

            if (!(x1.TaskType.Equals(x2.TaskType)))
                diff.Add(propertyNamePath + "TaskType", new PropertyValues<TaskTypeEnum>(x1.TaskType, x2.TaskType));

            if (!(x1.Enabled.Equals(x2.Enabled)))
                diff.Add(propertyNamePath + "Enabled", new PropertyValues<bool>(x1.Enabled, x2.Enabled));

            if (!(x1.TaskSessionTimeout.Equals(x2.TaskSessionTimeout)))
                diff.Add(propertyNamePath + "TaskSessionTimeout", new PropertyValues<int>(x1.TaskSessionTimeout, x2.TaskSessionTimeout));

            if (!(x1.MaxRetries.Equals(x2.MaxRetries)))
                diff.Add(propertyNamePath + "MaxRetries", new PropertyValues<int>(x1.MaxRetries, x2.MaxRetries));

            if (!(x1.Tags == null ? x2.Tags == null : x1.Tags != null && x2.Tags != null))
                diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
            if (x1.Tags != null && x2.Tags != null)
            {
                // For example, x1 tags A, B, C against x2 tags B, D leave A, C and D unmatched,
                // giving Tags.DiffCount (2, 1). No entry is added when the ID sets are identical.
                var mismatch = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where((x) => (x.Left == null || x.Right == null)).ToList();
                if (mismatch.Count > 0)
                    diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(mismatch.Count(m => m.Left != null), mismatch.Count(m => m.Right != null)));
            }

            // The same diff instance that was passed in is returned, so nested callers and the
            // public overload all see one accumulated set of entries.
            return diff;
        }
    }
}
