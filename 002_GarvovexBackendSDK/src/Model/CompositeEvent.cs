/*
 * Models a composite event as a serializable record: identity and audit fields, a time constraint,
 * a list of rules, an optional operational link and three optional task links, each mapped to a
 * wire name by DataMember. The constructor gives a new instance non-null strings, an empty rule
 * list and a fresh time constraint, leaving the links null. Equals compares rules and the time
 * constraint by value, but linked objects only by their ID. GetDiff walks the same members and
 * records each difference in a ModelObjectDiff under a dotted path, handing the time constraint
 * and each matched rule to their own GetDiff with an extended prefix.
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

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Only members marked DataMember are part of the data contract, and their Name values are the
    /// serialized keys, so renaming a C# property keeps the payload shape while changing a Name
    /// changes it.
    /// </summary>
    [DataContract]
    public class CompositeEvent : AbstractRepositoryRootObject, IEvent
    {
        [DataMember(Name = "id"), InCondensed]
        public override Guid ID { get; set; }
        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }
        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        /// <summary>
        /// Compared in full through its own Equals and GetHashCode, and diffed field by field
        /// through CompositeEventTimeConstraint.GetDiff.
        /// </summary>
        [DataMember(Name = "timeConstraint")]
        public CompositeEventTimeConstraint TimeConstraint { get; set; }
        /// <summary>
        /// Treated as a collection keyed by rule ID: Equals, GetHashCode and GetDiff all pair rules
        /// by ID, so the list order does not affect any of them.
        /// </summary>
        [DataMember(Name = "compositeRules")]
        public List<CompositeEventRule> CompositeRules { get; set; }
        /// <summary>
        /// Only the ID of this link is read by Equals, GetHashCode and GetDiff, so a change inside
        /// the linked object with the same ID is not reported here.
        /// </summary>
        [DataMember(Name = "operational"), InCondensed]
        public CompositeEventOperational Operational { get; set; }
        [DataMember(Name = "name"), InCondensed]
        public string Name { get; set; }
        [DataMember(Name = "enabled"), InCondensed]
        public bool Enabled { get; set; }
        [DataMember(Name = "eventType"), InCondensed]
        public EventTypeEnum EventType { get; set; }

        /// <summary>
        /// The three task links follow the same rule as Operational: each is compared and diffed by
        /// ID alone, and each may be null.
        /// </summary>
        [DataMember(Name = "reloadTask")]
        public ReloadTask ReloadTask { get; set; }
        [DataMember(Name = "userSyncTask")]
        public UserSyncTask UserSyncTask { get; set; }
        [DataMember(Name = "externalProgramTask")]
        public ExternalProgramTask ExternalProgramTask { get; set; }

        /// <summary>
        /// Leaves Operational and the three task links null and EventType at its enum default, so
        /// code reading them must handle null.
        /// </summary>
        public CompositeEvent()
        {
            ID = default(Guid);
            // Both dates start at DateTimeUtilities.SQLMinValue rather than DateTime.MinValue.
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = string.Empty;

            // Creating these here means a new event never has a null TimeConstraint or
            // CompositeRules, though a setter or deserialization can still set them to null.
            TimeConstraint = new CompositeEventTimeConstraint();
            CompositeRules = new List<CompositeEventRule>();
            Name = string.Empty;
            Enabled = true;
        }
        /// <summary>
        /// Base-class equality is checked first, then each member; for rules the counts must match
        /// and every pair from the ID join must have both sides present and equal, so rules {A,B}
        /// and {B,A} match but {A,B} and {A,C} do not.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The as-cast yields null for a null argument or any object that is not a
            // CompositeEvent, which makes the result false.
            CompositeEvent x = obj as CompositeEvent;
            // Each reference is checked for null on both sides before its members are read.
            return x != null && base.Equals(x)
                && (TimeConstraint == null ? x.TimeConstraint == null : TimeConstraint.Equals(x.TimeConstraint))
                && (CompositeRules == null ? x.CompositeRules == null : x.CompositeRules != null && CompositeRules.Count == x.CompositeRules.Count && CompositeRules.FullOuterJoin(x.CompositeRules, xx => xx.ID).All(i => i.Left != null && i.Right != null && i.Left.Equals(i.Right)))
                && (Operational == null ? x.Operational == null : x.Operational != null && Operational.ID.Equals(x.Operational.ID))
                && (Name == null ? x.Name == null : Name.Equals(x.Name))
                && Enabled.Equals(x.Enabled)
                && EventType.Equals(x.EventType)
                && (ReloadTask == null ? x.ReloadTask == null : x.ReloadTask != null && ReloadTask.ID.Equals(x.ReloadTask.ID))
                && (UserSyncTask == null ? x.UserSyncTask == null : x.UserSyncTask != null && UserSyncTask.ID.Equals(x.UserSyncTask.ID))
                && (ExternalProgramTask == null ? x.ExternalProgramTask == null : x.ExternalProgramTask != null && ExternalProgramTask.ID.Equals(x.ExternalProgramTask.ID))
                && (Name == null ? x.Name == null : Name.Equals(x.Name))
                && Enabled.Equals(x.Enabled)
                && EventType.Equals(x.EventType)
                && (ReloadTask == null ? x.ReloadTask == null : x.ReloadTask != null && ReloadTask.ID.Equals(x.ReloadTask.ID))
                && (UserSyncTask == null ? x.UserSyncTask == null : x.UserSyncTask != null && UserSyncTask.ID.Equals(x.UserSyncTask.ID))
                && (ExternalProgramTask == null ? x.ExternalProgramTask == null : x.ExternalProgramTask != null && ExternalProgramTask.ID.Equals(x.ExternalProgramTask.ID))
                ;
        }
        /// <summary>
        /// Multiplication binds tighter than XOR, so each term is scaled by 397 before being
        /// combined; the rules are folded with XOR, which makes their hash independent of list
        /// order, matching Equals. A null entry in CompositeRules throws here.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode()
                 ^ (TimeConstraint != null ? TimeConstraint.GetHashCode() : 0) * 397
                 ^ (CompositeRules != null ? CompositeRules.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)
                 ^ (Operational != null ? Operational.ID.GetHashCode() : 0) * 397
                 ^ (Name != null ? Name.GetHashCode() : 0) * 397
                 ^ Enabled.GetHashCode() * 397
                 ^ EventType.GetHashCode() * 397
                 ^ (ReloadTask != null ? ReloadTask.ID.GetHashCode() : 0) * 397
                 ^ (UserSyncTask != null ? UserSyncTask.ID.GetHashCode() : 0) * 397
                 ^ (ExternalProgramTask != null ? ExternalProgramTask.ID.GetHashCode() : 0) * 397
                 ^ (Name != null ? Name.GetHashCode() : 0) * 397
                 ^ Enabled.GetHashCode() * 397
                 ^ EventType.GetHashCode() * 397
                 ^ (ReloadTask != null ? ReloadTask.ID.GetHashCode() : 0) * 397
                 ^ (UserSyncTask != null ? UserSyncTask.ID.GetHashCode() : 0) * 397
                 ^ (ExternalProgramTask != null ? ExternalProgramTask.ID.GetHashCode() : 0) * 397
                ;
        }
        /// <summary>
        /// Entry point with a fresh diff and an empty prefix; both arguments must be non-null
        /// because their IDs are read at once.
        /// </summary>
        public static ModelObjectDiff GetDiff(CompositeEvent x1, CompositeEvent x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }
        /// <summary>
        /// Appends to the given diff and returns that same instance, so parents can pass a shared
        /// diff and a prefix such as "TimeConstraint." and children add keys like
        /// "TimeConstraint.X" to it.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, CompositeEvent x1, CompositeEvent x2)
        {
            if (!x1.ID.Equals(x2.ID)) { diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID)); }
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) { diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate)); }
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) { diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate)); }
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) { diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName)); }

            // When exactly one side is null an IsNull entry records both null flags, for example
            // (false, true) when only x2 lacks a constraint; when both are null nothing is
            // recorded.
            if ((x1.TimeConstraint == null && x2.TimeConstraint != null) || (x1.TimeConstraint != null && x2.TimeConstraint == null)) { diff.Add(propertyNamePath + "TimeConstraint.IsNull", new PropertyValues<bool>(x1.TimeConstraint == null, x2.TimeConstraint == null)); }
            // The nested diff runs only when both constraints are present.
            if (x1.TimeConstraint != null && x2.TimeConstraint != null) { CompositeEventTimeConstraint.GetDiff(diff, propertyNamePath + "TimeConstraint.", x1.TimeConstraint, x2.TimeConstraint); }
            // The rule list uses the same one-sided null check as the time constraint.
            if ((x1.CompositeRules == null && x2.CompositeRules != null) || (x1.CompositeRules != null && x2.CompositeRules == null)) { diff.Add(propertyNamePath + "CompositeRules.IsNull", new PropertyValues<bool>(x1.CompositeRules == null, x2.CompositeRules == null)); }
            if (x1.CompositeRules != null && x2.CompositeRules != null)
            {
                // Rules are joined by ID and split into two groups: pairs present on both sides,
                // and entries found on only one side.
                foreach (var i in x1.CompositeRules.FullOuterJoin(x2.CompositeRules, x => x.ID).GroupBy(xx => xx.Left != null && xx.Right != null))
                {
                    if (i.Key)
                    {
                        // Each matched rule is diffed under a key that carries its ID, for example
                        // "CompositeRules[<id>].", so changes in different rules never share a
                        // path.
                        i.ToList().ForEach(match => CompositeEventRule.GetDiff(diff, propertyNamePath + "CompositeRules[" + match.Left.ID + "].", match.Left, match.Right));
                    }
                    else
                    {
                        // Unmatched rules yield one count entry: if x1 holds rules A,B and x2
                        // holds B,C, then B is diffed above and this records (1, 1) for A on the
                        // left and C on the right.
                        diff.Add(propertyNamePath + "CompositeRules.DiffCount", new PropertyValues<int>(i.Count(m => m.Left != null), i.Count(m => m.Right != null)));
                    }
                }
            }
            // The else-if compares IDs only when both links exist; a one-sided null records
            // IsNull, and two nulls record nothing.
            if ((x1.Operational == null && x2.Operational != null) || (x1.Operational != null && x2.Operational == null)) { diff.Add(propertyNamePath + "Operational.IsNull", new PropertyValues<bool>(x1.Operational == null, x2.Operational == null)); }
            else if (x1.Operational != null && x2.Operational != null && !x1.Operational.ID.Equals(x2.Operational.ID)) { diff.Add(propertyNamePath + "Operational.ID", new PropertyValues<Guid>(x1.Operational.ID, x2.Operational.ID)); }

            // Strings are compared with string.Equals, which is ordinal and case-sensitive, and
            // null matches only null.
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name))) { diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name)); }
            if (!x1.Enabled.Equals(x2.Enabled)) { diff.Add(propertyNamePath + "Enabled", new PropertyValues<bool>(x1.Enabled, x2.Enabled)); }
            if (!x1.EventType.Equals(x2.EventType)) { diff.Add(propertyNamePath + "EventType", new PropertyValues<EventTypeEnum>(x1.EventType, x2.EventType)); }
            if ((x1.ReloadTask == null && x2.ReloadTask != null) || (x1.ReloadTask != null && x2.ReloadTask == null)) { diff.Add(propertyNamePath + "ReloadTask.IsNull", new PropertyValues<bool>(x1.ReloadTask == null, x2.ReloadTask == null)); }
            else if (x1.ReloadTask != null && x2.ReloadTask != null && !x1.ReloadTask.ID.Equals(x2.ReloadTask.ID)) { diff.Add(propertyNamePath + "ReloadTask.ID", new PropertyValues<Guid>(x1.ReloadTask.ID, x2.ReloadTask.ID)); }
            if ((x1.UserSyncTask == null && x2.UserSyncTask != null) || (x1.UserSyncTask != null && x2.UserSyncTask == null)) { diff.Add(propertyNamePath + "UserSyncTask.IsNull", new PropertyValues<bool>(x1.UserSyncTask == null, x2.UserSyncTask == null)); }
            else if (x1.UserSyncTask != null && x2.UserSyncTask != null && !x1.UserSyncTask.ID.Equals(x2.UserSyncTask.ID)) { diff.Add(propertyNamePath + "UserSyncTask.ID", new PropertyValues<Guid>(x1.UserSyncTask.ID, x2.UserSyncTask.ID)); }
            if ((x1.ExternalProgramTask == null && x2.ExternalProgramTask != null) || (x1.ExternalProgramTask != null && x2.ExternalProgramTask == null)) { diff.Add(propertyNamePath + "ExternalProgramTask.IsNull", new PropertyValues<bool>(x1.ExternalProgramTask == null, x2.ExternalProgramTask == null)); }
            else if (x1.ExternalProgramTask != null && x2.ExternalProgramTask != null && !x1.ExternalProgramTask.ID.Equals(x2.ExternalProgramTask.ID)) { diff.Add(propertyNamePath + "ExternalProgramTask.ID", new PropertyValues<Guid>(x1.ExternalProgramTask.ID, x2.ExternalProgramTask.ID)); }

            if (!x1.ID.Equals(x2.ID)) { diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID)); }
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) { diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate)); }
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) { diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate)); }
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) { diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName)); }
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name))) { diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name)); }
            if (!x1.Enabled.Equals(x2.Enabled)) { diff.Add(propertyNamePath + "Enabled", new PropertyValues<bool>(x1.Enabled, x2.Enabled)); }
            if (!x1.EventType.Equals(x2.EventType)) { diff.Add(propertyNamePath + "EventType", new PropertyValues<EventTypeEnum>(x1.EventType, x2.EventType)); }
            if ((x1.ReloadTask == null && x2.ReloadTask != null) || (x1.ReloadTask != null && x2.ReloadTask == null)) { diff.Add(propertyNamePath + "ReloadTask.IsNull", new PropertyValues<bool>(x1.ReloadTask == null, x2.ReloadTask == null)); }
            else if (x1.ReloadTask != null && x2.ReloadTask != null && !x1.ReloadTask.ID.Equals(x2.ReloadTask.ID)) { diff.Add(propertyNamePath + "ReloadTask.ID", new PropertyValues<Guid>(x1.ReloadTask.ID, x2.ReloadTask.ID)); }
            if ((x1.UserSyncTask == null && x2.UserSyncTask != null) || (x1.UserSyncTask != null && x2.UserSyncTask == null)) { diff.Add(propertyNamePath + "UserSyncTask.IsNull", new PropertyValues<bool>(x1.UserSyncTask == null, x2.UserSyncTask == null)); }
            else if (x1.UserSyncTask != null && x2.UserSyncTask != null && !x1.UserSyncTask.ID.Equals(x2.UserSyncTask.ID)) { diff.Add(propertyNamePath + "UserSyncTask.ID", new PropertyValues<Guid>(x1.UserSyncTask.ID, x2.UserSyncTask.ID)); }
            if ((x1.ExternalProgramTask == null && x2.ExternalProgramTask != null) || (x1.ExternalProgramTask != null && x2.ExternalProgramTask == null)) { diff.Add(propertyNamePath + "ExternalProgramTask.IsNull", new PropertyValues<bool>(x1.ExternalProgramTask == null, x2.ExternalProgramTask == null)); }
            else if (x1.ExternalProgramTask != null && x2.ExternalProgramTask != null && !x1.ExternalProgramTask.ID.Equals(x2.ExternalProgramTask.ID)) { diff.Add(propertyNamePath + "ExternalProgramTask.ID", new PropertyValues<Guid>(x1.ExternalProgramTask.ID, x2.ExternalProgramTask.ID)); }

            // The returned object is the diff passed in, now holding any entries added by this
            // call and by nested GetDiff calls.
            return diff;
        }
    }
}
