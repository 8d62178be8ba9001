/*
 * A reduced execution session holding only its ID, scheduler node, result, abort time and reason,
 * and the three task links, serialized under the same camelCase names as the matching InCondensed
 * members of ExecutionSession. Equality, hashing and diffing follow the full class's rules over
 * this smaller set: links compare by presence and ID only, and the diff records path-keyed old/new
 * pairs. A field added to the condensed set needs matching members, Equals, GetHashCode and
 * GetDiff lines in both classes.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model {
  [DataContract]
  public class ExecutionSessionCondensed : AbstractCondensedRepositoryRootObject {

    [DataMember(Name = "id")]
    public override Guid ID { get; set; }

    [DataMember(Name = "executingNode")]
    public SchedulerService ExecutingNode { get; set; }

    [DataMember(Name = "executionResult")]
    public ExecutionResult ExecutionResult { get; set; }

    [DataMember(Name = "abortAt")]
    public DateTime AbortAt { get; set; }

    [DataMember(Name = "abortReason")]
    public AbortReasonEnum AbortReason { get; set; }

    [DataMember(Name = "reloadTask")]
    public ReloadTask ReloadTask { get; set; }

    [DataMember(Name = "userSyncTask")]
    public UserSyncTask UserSyncTask { get; set; }

    [DataMember(Name = "externalProgramTask")]
    public ExternalProgramTask ExternalProgramTask { get; set; }

    /// <summary>
    /// Only the ID and the two abort fields get defaults; the links start null, and new Guid() is
    /// not a generated ID, so fresh instances share it.
    /// </summary>
    public ExecutionSessionCondensed() {
      this.ID = new Guid();
      this.AbortAt = DateTimeUtilities.SQLMinValue;
      this.AbortReason = AbortReasonEnum.Undefined;
    }

    /// <summary>
    /// Checks the type, then base.Equals, then each link by presence and ID and each scalar by
    /// value. Retries, App and User are absent, so condensed copies of two sessions that differ
    /// only there compare equal.
    /// </summary>
    public override bool Equals(object obj) {
      ExecutionSessionCondensed i = obj as ExecutionSessionCondensed;
      return i != null
        && base.Equals(i)
        && (this.ExecutingNode == null ? i.ExecutingNode == null : i.ExecutingNode != null && this.ExecutingNode.ID.Equals(i.ExecutingNode.ID))
        && (this.ExecutionResult == null ? i.ExecutionResult == null : i.ExecutionResult != null && this.ExecutionResult.ID.Equals(i.ExecutionResult.ID))
        && (this.AbortAt.Equals(i.AbortAt))
        && (this.AbortReason.Equals(i.AbortReason))
        && (this.ReloadTask == null ? i.ReloadTask == null : i.ReloadTask != null && this.ReloadTask.ID.Equals(i.ReloadTask.ID))
        && (this.UserSyncTask == null ? i.UserSyncTask == null : i.UserSyncTask != null && this.UserSyncTask.ID.Equals(i.UserSyncTask.ID))
        && (this.ExternalProgramTask == null ? i.ExternalProgramTask == null : i.ExternalProgramTask != null && this.ExternalProgramTask.ID.Equals(i.ExternalProgramTask.ID));
    }

    /// <summary>
    /// Hashes exactly the fields Equals tests, each multiplied by 397 and XORed onto the base hash,
    /// with 0 for a null link, so equal objects keep equal hashes.
    /// </summary>
    public override int GetHashCode() {
      return base.GetHashCode()
        ^ ((this.ExecutingNode != null ? this.ExecutingNode.ID.GetHashCode() : 0) * 397)
        ^ ((this.ExecutionResult != null ? this.ExecutionResult.ID.GetHashCode() : 0) * 397)
        ^ (this.AbortAt.GetHashCode() * 397)
        ^ (this.AbortReason.GetHashCode() * 397)
        ^ ((this.ReloadTask != null ? this.ReloadTask.ID.GetHashCode() : 0) * 397)
        ^ ((this.UserSyncTask != null ? this.UserSyncTask.ID.GetHashCode() : 0) * 397)
        ^ ((this.ExternalProgramTask != null ? this.ExternalProgramTask.ID.GetHashCode() : 0) * 397)
        ;
    }

    /// <summary>
    /// Starts a fresh diff with an empty prefix, so keys are bare names like "AbortReason" or
    /// "ReloadTask.IsNull".
    /// </summary>
    static public ModelObjectDiff GetDiff(ExecutionSessionCondensed x1, ExecutionSessionCondensed x2) {
      return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
    }

    /// <summary>
    /// Adds an entry per differing field to the diff it is given and returns it, so it can nest
    /// under a caller's prefix. Both objects must be non-null. Unlike the full class, there are no
    /// dates, user name or retry count to compare.
    /// </summary>
    internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, ExecutionSessionCondensed x1, ExecutionSessionCondensed x2) {
      if (!x1.ID.Equals(x2.ID))
        diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
      // A one-sided link gives an IsNull entry with both null flags. Two set links with different
      // IDs give an ID entry with both GUIDs, and two null links give nothing; the remaining links
      // follow the same rule.
      if (x1.ExecutingNode == null && x2.ExecutingNode != null || x1.ExecutingNode != null && x2.ExecutingNode == null)
        diff.Add(propertyNamePath + "ExecutingNode.IsNull", new PropertyValues<bool>(x1.ExecutingNode == null, x2.ExecutingNode == null));
      else if (x1.ExecutingNode != null && x2.ExecutingNode != null && !x1.ExecutingNode.ID.Equals(x2.ExecutingNode.ID))
        diff.Add(propertyNamePath + "ExecutingNode.ID", new PropertyValues<Guid>(x1.ExecutingNode.ID, x2.ExecutingNode.ID));
      if (x1.ExecutionResult == null && x2.ExecutionResult != null || x1.ExecutionResult != null && x2.ExecutionResult == null)
        diff.Add(propertyNamePath + "ExecutionResult.IsNull", new PropertyValues<bool>(x1.ExecutionResult == null, x2.ExecutionResult == null));
      else if (x1.ExecutionResult != null && x2.ExecutionResult != null && !x1.ExecutionResult.ID.Equals(x2.ExecutionResult.ID))
        diff.Add(propertyNamePath + "ExecutionResult.ID", new PropertyValues<Guid>(x1.ExecutionResult.ID, x2.ExecutionResult.ID));
      if (!x1.AbortAt.Equals(x2.AbortAt))
        diff.Add(propertyNamePath + "AbortAt", new PropertyValues<DateTime>(x1.AbortAt, x2.AbortAt));
      if (!x1.AbortReason.Equals(x2.AbortReason))
        diff.Add(propertyNamePath + "AbortReason", new PropertyValues<AbortReasonEnum>(x1.AbortReason, x2.AbortReason));
      if (x1.ReloadTask == null && x2.ReloadTask != null || x1.ReloadTask != null && x2.ReloadTask == null)
        diff.Add(propertyNamePath + "ReloadTask.IsNull", new PropertyValues<bool>(x1.ReloadTask == null, x2.ReloadTask == null));
      else if (x1.ReloadTask != null && x2.ReloadTask != null && !x1.ReloadTask.ID.Equals(x2.ReloadTask.ID))
        diff.Add(propertyNamePath + "ReloadTask.ID", new PropertyValues<Guid>(x1.ReloadTask.ID, x2.ReloadTask.ID));
      if (x1.UserSyncTask == null && x2.UserSyncTask != null || x1.UserSyncTask != null && x2.UserSyncTask == null)
        diff.Add(propertyNamePath + "UserSyncTask.IsNull", new PropertyValues<bool>(x1.UserSyncTask == null, x2.UserSyncTask == null));
      else if (x1.UserSyncTask != null && x2.UserSyncTask != null && !x1.UserSyncTask.ID.Equals(x2.UserSyncTask.ID))
        diff.Add(propertyNamePath + "UserSyncTask.ID", new PropertyValues<Guid>(x1.UserSyncTask.ID, x2.UserSyncTask.ID));
      if (x1.ExternalProgramTask == null && x2.ExternalProgramTask != null || x1.ExternalProgramTask != null && x2.ExternalProgramTask == null)
        diff.Add(propertyNamePath + "ExternalProgramTask.IsNull", new PropertyValues<bool>(x1.ExternalProgramTask == null, x2.ExternalProgramTask == null));
      else if (x1.ExternalProgramTask != null && x2.ExternalProgramTask != null && !x1.ExternalProgramTask.ID.Equals(x2.ExternalProgramTask.ID))
        diff.Add(propertyNamePath + "ExternalProgramTask.ID", new PropertyValues<Guid>(x1.ExternalProgramTask.ID, x2.ExternalProgramTask.ID));
      return diff;
    }
  }
}
