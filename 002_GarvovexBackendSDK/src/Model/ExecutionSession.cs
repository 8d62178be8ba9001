/*
 * Holds one execution session as a data-contract object, and each member serializes under the
 * camelCase name in its DataMember attribute. Related objects (scheduler node, result, app and the
 * three task kinds) are held by reference, but equality, hashing and diffing look only at their
 * ID. Two sessions that point at different instances with the same ID therefore count as equal.
 * Equals and GetHashCode add this type's fields on top of the base class's checks. GetDiff instead
 * lists every differing field, including the ID, dates and modifying user name, as path-keyed
 * old/new pairs in a ModelObjectDiff.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model {
  [DataContract]
  public class ExecutionSession : AbstractRepositoryRootObject {

    /// <summary>
    /// The members marked InCondensed are exactly the set that ExecutionSessionCondensed carries:
    /// ID, node, result, abort time and reason, and the three task links.
    /// </summary>
    [DataMember(Name = "id")]
    [InCondensed]
    public override Guid ID { get; set; }

    [DataMember(Name = "createdDate")]
    public override DateTime CreatedDate { get; set; }

    [DataMember(Name = "modifiedDate")]
    public override DateTime ModifiedDate { get; set; }

    [DataMember(Name = "modifiedByUserName")]
    public override String ModifiedByUserName { get; set; }

    [DataMember(Name = "executingNode")]
    [InCondensed]
    public SchedulerService ExecutingNode { get; set; }

    [DataMember(Name = "executionResult")]
    [InCondensed]
    public ExecutionResult ExecutionResult { get; set; }

    [DataMember(Name = "abortAt")]
    [InCondensed]
    public DateTime AbortAt { get; set; }

    [DataMember(Name = "retries")]
    public int Retries { get; set; }

    [DataMember(Name = "abortReason")]
    [InCondensed]
    public AbortReasonEnum AbortReason { get; set; }

    [DataMember(Name = "app")]
    public App App { get; set; }

    /// <summary>
    /// A plain string rather than a link; Equals and GetDiff compare it with string.Equals, so
    /// matching is ordinal and case-sensitive, and null only equals null.
    /// </summary>
    [DataMember(Name = "user")]
    public String User { get; set; }

    [DataMember(Name = "reloadTask")]
    [InCondensed]
    public ReloadTask ReloadTask { get; set; }

    [DataMember(Name = "userSyncTask")]
    [InCondensed]
    public UserSyncTask UserSyncTask { get; set; }

    [DataMember(Name = "externalProgramTask")]
    [InCondensed]
    public ExternalProgramTask ExternalProgramTask { get; set; }

    /// <summary>
    /// Gives the strings, dates, counter and enum non-null defaults so a fresh session can be
    /// compared, hashed and diffed at once; the node, result, app and task links stay null.
    /// </summary>
    public ExecutionSession() {
      // new Guid() is not a generated identifier, so every freshly constructed session shares the
      // same ID until one is assigned.
      this.ID = new Guid();
      this.CreatedDate = DateTimeUtilities.SQLMinValue;
      this.ModifiedDate = DateTimeUtilities.SQLMinValue;
      this.ModifiedByUserName = "";
      this.AbortAt = DateTimeUtilities.SQLMinValue;
      this.Retries = 0;
      this.AbortReason = AbortReasonEnum.Undefined;
      this.User = "";
    }

    /// <summary>
    /// Returns false for null or a non-ExecutionSession, then defers to base.Equals before checking
    /// this type's fields. Each link passes when both sides are null, fails when only one is, and
    /// otherwise needs equal IDs; the linked objects' other fields are never read. CreatedDate,
    /// ModifiedDate and ModifiedByUserName are not compared here.
    /// </summary>
    public override bool Equals(object obj) {
      ExecutionSession i = obj as ExecutionSession;
      return i != null
        && base.Equals(i)
        && (this.ExecutingNode == null ? i.ExecutingNode == null : i.ExecutingNode != null && this.ExecutingNode.ID.Equals(i.ExecutingNode.ID))
        && (this.ExecutionResult == null ? i.ExecutionResult == null : i.ExecutionResult != null && this.ExecutionResult.ID.Equals(i.ExecutionResult.ID))
        && (this.AbortAt.Equals(i.AbortAt))
        && (this.Retries.Equals(i.Retries))
        && (this.AbortReason.Equals(i.AbortReason))
        && (this.App == null ? i.App == null : i.App != null && this.App.ID.Equals(i.App.ID))
        && (this.User == null ? i.User == null : this.User.Equals(i.User))
        && (this.ReloadTask == null ? i.ReloadTask == null : i.ReloadTask != null && this.ReloadTask.ID.Equals(i.ReloadTask.ID))
        && (this.UserSyncTask == null ? i.UserSyncTask == null : i.UserSyncTask != null && this.UserSyncTask.ID.Equals(i.UserSyncTask.ID))
        && (this.ExternalProgramTask == null ? i.ExternalProgramTask == null : i.ExternalProgramTask != null && this.ExternalProgramTask.ID.Equals(i.ExternalProgramTask.ID));
    }

    /// <summary>
    /// Uses the same inputs as Equals, so equal sessions hash alike: each term is multiplied by 397
    /// and XORed onto the base hash, and a null link contributes 0, leaving the value unchanged.
    /// </summary>
    public override int GetHashCode() {
      return base.GetHashCode()
        ^ ((this.ExecutingNode != null ? this.ExecutingNode.ID.GetHashCode() : 0) * 397)
        ^ ((this.ExecutionResult != null ? this.ExecutionResult.ID.GetHashCode() : 0) * 397)
        ^ (this.AbortAt.GetHashCode() * 397)
        ^ (this.Retries.GetHashCode() * 397)
        ^ (this.AbortReason.GetHashCode() * 397)
        ^ ((this.App != null ? this.App.ID.GetHashCode() : 0) * 397)
        ^ ((this.User != null ? this.User.GetHashCode() : 0) * 397)
        ^ ((this.ReloadTask != null ? this.ReloadTask.ID.GetHashCode() : 0) * 397)
        ^ ((this.UserSyncTask != null ? this.UserSyncTask.ID.GetHashCode() : 0) * 397)
        ^ ((this.ExternalProgramTask != null ? this.ExternalProgramTask.ID.GetHashCode() : 0) * 397)
        ;
    }

    /// <summary>
    /// Starts an empty diff with no path prefix, so keys come out as bare names such as "Retries"
    /// or "App.ID".
    /// </summary>
    static public ModelObjectDiff GetDiff(ExecutionSession x1, ExecutionSession x2) {
      return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
    }

    /// <summary>
    /// Appends one entry per differing field to the given diff and returns that same object, so a
    /// caller diffing a larger object can pass its own diff and a prefix such as "Session." to get
    /// keys like "Session.AbortAt". Both arguments must be non-null because their properties are
    /// read unchecked.
    /// </summary>
    internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, ExecutionSession x1, ExecutionSession x2) {
      if (!x1.ID.Equals(x2.ID))
        diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
      if (!x1.CreatedDate.Equals(x2.CreatedDate))
        diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
      if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
        diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
      // Both null adds nothing; one null or unequal text records both values.
      if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
        diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<String>(x1.ModifiedByUserName, x2.ModifiedByUserName));
      // A link set on one side only is recorded as "X.IsNull" with each side's null flag, e.g.
      // (true, false) when only x2 has a node. IDs are compared only when both are set, and both
      // null adds nothing. Every link below follows this rule.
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
      if (!x1.Retries.Equals(x2.Retries))
        diff.Add(propertyNamePath + "Retries", new PropertyValues<int>(x1.Retries, x2.Retries));
      if (!x1.AbortReason.Equals(x2.AbortReason))
        diff.Add(propertyNamePath + "AbortReason", new PropertyValues<AbortReasonEnum>(x1.AbortReason, x2.AbortReason));
      if (x1.App == null && x2.App != null || x1.App != null && x2.App == null)
        diff.Add(propertyNamePath + "App.IsNull", new PropertyValues<bool>(x1.App == null, x2.App == null));
      else if (x1.App != null && x2.App != null && !x1.App.ID.Equals(x2.App.ID))
        diff.Add(propertyNamePath + "App.ID", new PropertyValues<Guid>(x1.App.ID, x2.App.ID));
      if (!(x1.User == null ? x2.User == null : x1.User.Equals(x2.User)))
        diff.Add(propertyNamePath + "User", new PropertyValues<String>(x1.User, x2.User));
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
