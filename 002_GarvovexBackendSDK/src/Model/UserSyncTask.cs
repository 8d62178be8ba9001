/*
 * Models a user synchronization task as a data-contract object with value equality, a matching
 * hash and a field-by-field diff. Equals and GetDiff match list entries by ID through
 * FullOuterJoin rather than by position, while UserDirectory and Operational are compared only by
 * their ID. GetDiff records each difference in a ModelObjectDiff under a dotted key built from a
 * path prefix. For custom properties it extends that prefix and hands each matched pair to
 * CustomPropertyValue.GetDiff. The constructor fills strings and lists so a fresh instance
 * compares and diffs without taking null branches.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Linq;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.Communication;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;
namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// The DataMember names on each property fix the key under which that property is serialized,
    /// independent of the C# property name.
    /// </summary>
    [DataContract]
    public class UserSyncTask : Garvovex.Backend.SDK.Model.Common.AbstractRepositoryRootObject, ITask
    {
		/// <summary>
		/// ID, CreatedDate, ModifiedDate and ModifiedByUserName override base-class members; Equals
		/// leaves them to base.Equals, while GetDiff compares them itself.
		/// </summary>
		[InCondensed()]
        [DataMember(Name = "id")]
        public override System.Guid ID
        {
            get;
            set;
        }
        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate
        {
            get;
            set;
        }
        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate
        {
            get;
            set;
        }
        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName
        {
            get;
            set;
        }
        /// <summary>
        /// Equals pairs these by ID and also requires each matched pair to be equal by
        /// CustomPropertyValue.Equals, which is stricter than the check applied to Tags.
        /// </summary>
        [DataMember(Name = "customProperties")]
        public List<CustomPropertyValue> CustomProperties
        {
            get;
            set;
        }
        /// <summary>
        /// Only the directory's ID takes part in Equals, GetHashCode and GetDiff, so other changes
        /// inside the referenced directory do not make two tasks unequal.
        /// </summary>
        [DataMember(Name = "userDirectory")]
        public UserDirectory UserDirectory
        {
            get;
            set;
        }
        /// <summary>
        /// Like UserDirectory, this is compared, hashed and diffed by ID only.
        /// </summary>
        [DataMember(Name = "operational")]        [InCondensed()]
        public UserSyncTaskOperational Operational
        {
            get;
            set;
        }
        [DataMember(Name = "name")]        [InCondensed()]
        public string Name
        {
            get;
            set;
        }
        [DataMember(Name = "taskType")]        [InCondensed()]
        public TaskTypeEnum TaskType
        {
            get;
            set;
        }
        [DataMember(Name = "enabled")]        [InCondensed()]
        public bool Enabled
        {
            get;
            set;
        }
        [DataMember(Name = "taskSessionTimeout")]        [InCondensed()]
        public int TaskSessionTimeout
        {
            get;
            set;
        }
        [DataMember(Name = "maxRetries")]        [InCondensed()]
        public int MaxRetries
        {
            get;
            set;
        }
        /// <summary>
        /// Tags count as equal when the counts match and every tag finds a tag with the same ID on
        /// the other side; fields of a tag other than its ID are not compared.
        /// </summary>
        [DataMember(Name = "tags")]
        public List<Tag> Tags
        {
            get;
            set;
        }
		/// <summary>
		/// Strings and lists start empty rather than null, so Equals and GetDiff take their
		/// list-joining branches on a new instance; UserDirectory and Operational are left null.
		/// </summary>
		public UserSyncTask()
		{
            ID = System.Guid.Empty;
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            CustomProperties = new List<CustomPropertyValue>();
            Name = "";
            // New tasks start enabled and with no retries.
            Enabled = true;
            TaskSessionTimeout = 1440;
            MaxRetries = 0;
            Tags = new List<Tag>();
		}
        /// <summary>
        /// Every condition in the chain must hold for b to become true, and the first failing test
        /// leaves b false. Example: two tasks that differ only in CustomProperties order, [A, B]
        /// against [B, A], still compare equal because the join pairs A with A and B with B by ID.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null argument or an object of another type makes x null, and the method returns
            // false.
            var x = obj as UserSyncTask;
            bool b = false;
            // base.Equals runs first, so the base class decides whether its own members match
            // before any property declared here is checked.
            if (x != null && base.Equals(x))
                if (CustomProperties == null ? x.CustomProperties == null : x.CustomProperties != null && CustomProperties.Count == x.CustomProperties.Count && CustomProperties.FullOuterJoin(x.CustomProperties, z => z.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right)))
                    if (this.UserDirectory == null ? x.UserDirectory == null : (x.UserDirectory != null && this.UserDirectory.ID.Equals(x.UserDirectory.ID)))
                        if (this.Operational == null ? x.Operational == null : (x.Operational != null && this.Operational.ID.Equals(x.Operational.ID)))
                            if (this.Name == null ? x.Name == null : (this.Name.Equals(x.Name)))
                                if ((this.TaskType.Equals(x.TaskType)))
                                    if ((this.Enabled.Equals(x.Enabled)))
                                        if ((this.TaskSessionTimeout.Equals(x.TaskSessionTimeout)))
                                            if ((this.MaxRetries.Equals(x.MaxRetries)))
                                                if (this.Tags == null ? x.Tags == null : x.Tags != null && Tags.Count == x.Tags.Count && Tags.FullOuterJoin(x.Tags, z => z.ID).All(y => y.Left != null && y.Right != null))
                                                    if (this.Name == null ? x.Name == null : (this.Name.Equals(x.Name)))
                                                        if ((this.TaskType.Equals(x.TaskType)))
                                                            if ((this.Enabled.Equals(x.Enabled)))
                                                                if ((this.TaskSessionTimeout.Equals(x.TaskSessionTimeout)))
                                                                    if ((this.MaxRetries.Equals(x.MaxRetries)))
                                                                        b = Tags == null ? x.Tags == null : x.Tags != null && Tags.Count == x.Tags.Count && Tags.FullOuterJoin(x.Tags, z => z.ID).All(y => y.Left != null && y.Right != null);
            return b;
        }
		/// <summary>
		/// Combines the base hash with one term per property using XOR, so the list aggregates do
		/// not depend on element order, matching the order-free join in Equals. CustomProperties
		/// contribute each element's own hash while Tags contribute only their IDs, mirroring what
		/// Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
            // Example: Tags [A, B] and [B, A] both fold to hash(A.ID)*397 ^ hash(B.ID)*397, so
            // reordering tags leaves the hash unchanged.
            return base.GetHashCode() ^ (this.CustomProperties == null ? 0 : CustomProperties.Aggregate(0, (y, z) => y ^ (z.GetHashCode()*397))) ^ (((this.UserDirectory == null) ? 0 : this.UserDirectory.ID.GetHashCode()) * 397) ^ (((this.Operational == null) ? 0 : this.Operational.ID.GetHashCode()) * 397) ^ (((this.Name == null) ? 0 : this.Name.GetHashCode()) * 397) ^ (this.TaskType.GetHashCode()*397) ^ (this.Enabled.GetHashCode()*397) ^ (this.TaskSessionTimeout.GetHashCode()*397) ^ (this.MaxRetries.GetHashCode()*397) ^ (this.Tags == null ? 0 : Tags.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode()*397))) ^ ((this.Name == null ? 0 : this.Name.GetHashCode())*397) ^ (this.TaskType.GetHashCode()*397) ^ (this.Enabled.GetHashCode()*397) ^ (this.TaskSessionTimeout.GetHashCode()*397) ^ (this.MaxRetries.GetHashCode()*397) ^ (this.Tags == null ? 0 : Tags.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode()*397)));
		}
		/// <summary>
		/// Entry point that starts from an empty diff and an empty path, so top-level keys are bare
		/// names such as "Name". Both tasks must be non-null, because x1.ID and x2.ID are read
		/// without a check.
		/// </summary>
		public static ModelObjectDiff GetDiff(UserSyncTask x1, UserSyncTask x2)
		{
            return UserSyncTask.GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
		/// <summary>
		/// Adds an entry to diff for each difference found and returns the same diff object. A
		/// caller nesting a task can pass a prefix such as "Parent." and receive keys like
		/// "Parent.Name". Each entry holds the x1 value first and the x2 value second.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, UserSyncTask x1, UserSyncTask x2)
		{
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            // The casts to object make the null test a reference check; when x1's value is null,
            // the values count as equal only if x2's is null too.
            if (!((object) x1.ModifiedByUserName == null ? (object) x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // When exactly one list is null, an IsNull entry records (x1 is null, x2 is null), for
            // example (true, false), and the contents are not compared.
            if (x1.CustomProperties == null && x2.CustomProperties != null || x1.CustomProperties != null && x2.CustomProperties == null)
                diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
            if (x1.CustomProperties != null && x2.CustomProperties != null)
            {
                // Groups the join result into matched pairs (key true) and entries present on only
                // one side (key false).
                foreach (IGrouping<bool, JoinPair<CustomPropertyValue, CustomPropertyValue>> grouping in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, (Func<CustomPropertyValue, System.Guid>) (x => x.ID)).GroupBy<JoinPair<CustomPropertyValue, CustomPropertyValue>, bool>((Func<JoinPair<CustomPropertyValue, CustomPropertyValue>, bool>) (x => x.Left != null && x.Right != null)))
                {
                    // Matched pairs recurse into CustomPropertyValue.GetDiff with a path like
                    // "CustomProperties[<id>].", which keeps nested keys distinct per property ID.
                    // Unmatched entries yield one DiffCount entry of (left-only count, right-only
                    // count). Example: x1 IDs {1, 2} against x2 IDs {2, 3, 4} leaves 1 on the left
                    // and 3 and 4 on the right, giving (1, 2).
                    if (grouping.Key)
                        grouping.ToList<JoinPair<CustomPropertyValue, CustomPropertyValue>>().ForEach((Action<JoinPair<CustomPropertyValue, CustomPropertyValue>>) (match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right)));
                    else
                        diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(grouping.Count<JoinPair<CustomPropertyValue, CustomPropertyValue>>((Func<JoinPair<CustomPropertyValue, CustomPropertyValue>, bool>) (m => m.Left != null)), grouping.Count<JoinPair<CustomPropertyValue, CustomPropertyValue>>((Func<JoinPair<CustomPropertyValue, CustomPropertyValue>, bool>) (m => m.Right != null))));
                }
            }
            // Unlike the lists, the else-if checks the ID only when both directories are present,
            // so a null side produces the IsNull entry alone.
            if (x1.UserDirectory == null && x2.UserDirectory != null || x1.UserDirectory != null && x2.UserDirectory == null)
                diff.Add(propertyNamePath + "UserDirectory.IsNull", new PropertyValues<bool>(x1.UserDirectory == null, x2.UserDirectory == null));
            else if (x1.UserDirectory != null && x2.UserDirectory != null)
            {
                if (!x1.UserDirectory.ID.Equals(x2.UserDirectory.ID))
                    diff.Add(propertyNamePath + "UserDirectory.ID", new PropertyValues<Guid>(x1.UserDirectory.ID, x2.UserDirectory.ID));
            }
            // Same pattern as UserDirectory: an IsNull entry when exactly one side is null,
            // otherwise an ID comparison.
            if (x1.Operational == null && x2.Operational != null || x1.Operational != null && x2.Operational == null)
                diff.Add(propertyNamePath + "Operational.IsNull", new PropertyValues<bool>(x1.Operational == null, x2.Operational == null));
            else if (x1.Operational != null && x2.Operational != null)
            {
                if (!x1.Operational.ID.Equals(x2.Operational.ID))
                    diff.Add(propertyNamePath + "Operational.ID", new PropertyValues<Guid>(x1.Operational.ID, x2.Operational.ID));
            }
            // Name uses the same null-aware comparison as ModifiedByUserName; the value-typed
            // properties that follow compare with Equals directly.
            if (!((object) x1.Name == null ? (object) x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            if (!x1.TaskType.Equals(x2.TaskType))
                diff.Add(propertyNamePath + "TaskType", new PropertyValues<TaskTypeEnum>(x1.TaskType, x2.TaskType));
            if (!x1.Enabled.Equals(x2.Enabled))
                diff.Add(propertyNamePath + "Enabled", new PropertyValues<bool>(x1.Enabled, x2.Enabled));
            if (!x1.TaskSessionTimeout.Equals(x2.TaskSessionTimeout))
                diff.Add(propertyNamePath + "TaskSessionTimeout", new PropertyValues<int>(x1.TaskSessionTimeout, x2.TaskSessionTimeout));
            if (!x1.MaxRetries.Equals(x2.MaxRetries))
                diff.Add(propertyNamePath + "MaxRetries", new PropertyValues<int>(x1.MaxRetries, x2.MaxRetries));
            if (x1.Tags == null && x2.Tags != null || x1.Tags != null && x2.Tags == null)
                diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
            if (x1.Tags != null && x2.Tags != null)
            {
                // Keeps only the tags whose ID appears on one side. Tags present on both sides
                // produce no entry even if their other fields differ. Example: x1 {A, B} against
                // x2 {B, C} keeps A (left only) and C (right only).
                List<JoinPair<Tag, Tag>> list = x1.Tags.FullOuterJoin(x2.Tags, (Func<Tag, System.Guid>) (x => x.ID)).Where<JoinPair<Tag, Tag>>((Func<JoinPair<Tag, Tag>, bool>) (x => x.Left == null || x.Right == null)).ToList<JoinPair<Tag, Tag>>();
                // When both sides hold the same IDs, no Tags key is written; in the example above
                // the entry is (1, 1).
                if (list.Count > 0)
                    diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(list.Count<JoinPair<Tag, Tag>>((Func<JoinPair<Tag, Tag>, bool>) (m => m.Left != null)), list.Count<JoinPair<Tag, Tag>>((Func<JoinPair<Tag, Tag>, bool>) (m => m.Right != null))));
            }
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!((object) x1.ModifiedByUserName == null ? (object) x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!((object) x1.Name == null ? (object) x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            if (!x1.TaskType.Equals(x2.TaskType))
                diff.Add(propertyNamePath + "TaskType", new PropertyValues<TaskTypeEnum>(x1.TaskType, x2.TaskType));
            if (!x1.Enabled.Equals(x2.Enabled))
                diff.Add(propertyNamePath + "Enabled", new PropertyValues<bool>(x1.Enabled, x2.Enabled));
            if (!x1.TaskSessionTimeout.Equals(x2.TaskSessionTimeout))
                diff.Add(propertyNamePath + "TaskSessionTimeout", new PropertyValues<int>(x1.TaskSessionTimeout, x2.TaskSessionTimeout));
            if (!x1.MaxRetries.Equals(x2.MaxRetries))
                diff.Add(propertyNamePath + "MaxRetries", new PropertyValues<int>(x1.MaxRetries, x2.MaxRetries));
            if (x1.Tags == null && x2.Tags != null || x1.Tags != null && x2.Tags == null)
                diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
            if (x1.Tags != null && x2.Tags != null)
            {
                var list = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
                if (list.Count > 0)
                    diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(list.Count(m => m.Left != null), list.Count(m => m.Right != null)));
            }
            // Returns the same instance that was passed in, so nested calls add their entries to
            // one shared collection.
            return diff;
		}
    }
}
