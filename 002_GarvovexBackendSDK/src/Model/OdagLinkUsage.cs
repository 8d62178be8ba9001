/*
 * Defines a serializable object that refers to an OdagLink and to a selection app, and carries the
 * app's original name, an OriginalApp flag and a load script hash. It provides equality, hashing
 * and a diff over these properties. All three reduce Link and SelectionApp to their IDs, so two
 * usages whose Link instances differ in anything but ID still compare equal. GetDiff also covers
 * the ID, both dates and ModifiedByUserName, and records each difference under a key prefixed by
 * the given path.
 */
using System;
using System.Runtime.Serialization;

using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract]
  public class OdagLinkUsage : AbstractRepositoryRootObject
  {
    [InCondensed]
    [DataMember(Name = "id")]
    public override Guid ID { get; set; }

    [DataMember(Name = "createdDate")]
    public override DateTime CreatedDate { get; set; }

    [DataMember(Name = "modifiedDate")]
    public override DateTime ModifiedDate { get; set; }

    [DataMember(Name = "modifiedByUserName")]
    public override string ModifiedByUserName { get; set; }

    [DataMember(Name = "link")]
    public OdagLink Link { get; set; }

    [InCondensed]
    [DataMember(Name = "selectionApp")]
    public App SelectionApp { get; set; }

    [InCondensed]
    [DataMember(Name = "selectionAppOrigName")]
    public string SelectionAppOrigName { get; set; }

    [InCondensed]
    [DataMember(Name = "originalApp")]
    public bool OriginalApp { get; set; }

    [DataMember(Name = "loadScriptHash")]
    public long LoadScriptHash { get; set; }

    /// <summary>
    /// SelectionAppOrigName starts empty, OriginalApp false and LoadScriptHash 0. Link and
    /// SelectionApp stay null, so they take the null branches until they are assigned.
    /// </summary>
    public OdagLinkUsage()
    {
      ID = default(Guid);
      CreatedDate = DateTimeUtilities.SQLMinValue;
      ModifiedDate = DateTimeUtilities.SQLMinValue;
      ModifiedByUserName = "";

      SelectionAppOrigName = "";
      OriginalApp = false;
      LoadScriptHash = 0;
    }

    /// <summary>
    /// Needs base.Equals and matching Link and SelectionApp IDs, or both null on each side. It also
    /// needs an ordinal match of SelectionAppOrigName and equal OriginalApp and LoadScriptHash
    /// values.
    /// </summary>
    public override bool Equals(object obj)
    {
      var other = obj as OdagLinkUsage;
      return other != null && (base.Equals(other))
                           && ((Link == null && other.Link == null) || (Link != null && other.Link != null && Link.ID.Equals(other.Link.ID)))
                           && ((SelectionApp == null && other.SelectionApp == null) || (SelectionApp != null && other.SelectionApp != null && SelectionApp.ID.Equals(other.SelectionApp.ID)))
                           && ((SelectionAppOrigName == null && other.SelectionAppOrigName == null) || (SelectionAppOrigName != null && SelectionAppOrigName.Equals(other.SelectionAppOrigName)))
                           && (OriginalApp.Equals(other.OriginalApp))
                           && (LoadScriptHash.Equals(other.LoadScriptHash));
    }

    /// <summary>
    /// XORs each term multiplied by 397. The bool and long terms use their own GetHashCode. Link
    /// and SelectionApp add the hash of their ID, or 0 when null, in line with Equals.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode()
             ^ ((Link != null ? Link.ID.GetHashCode() : 0) * 397)
             ^ ((SelectionApp != null ? SelectionApp.ID.GetHashCode() : 0) * 397)
             ^ ((SelectionAppOrigName != null ? SelectionAppOrigName.GetHashCode() : 0) * 397)
             ^ (OriginalApp.GetHashCode() * 397)
             ^ (LoadScriptHash.GetHashCode() * 397);
    }

    /// <summary>
    /// Builds a fresh diff with an empty prefix. Both arguments must be non-null.
    /// </summary>
    public static ModelObjectDiff GetDiff(OdagLinkUsage x1, OdagLinkUsage x2)
    {
      return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
    }

    /// <summary>
    /// Adds differences to the given diff under propertyNamePath and returns it. Link is compared
    /// by ID only and not through OdagLink.GetDiff, so changes inside the linked object are not
    /// reported here.
    /// </summary>
    internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, OdagLinkUsage x1, OdagLinkUsage x2)
    {
      if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
      if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
      if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
      if (!((x1.ModifiedByUserName == null && x2.ModifiedByUserName == null) || (x1.ModifiedByUserName != null && x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
      // When only one side has a Link, the entry is Link.IsNull with both null flags, e.g. (true,
      // false) if x1's is missing. The ID comparison in the else branch runs only when both exist.
      if (((x1.Link == null && x2.Link != null) || (x1.Link != null && x2.Link == null))) diff.Add(propertyNamePath + "Link.IsNull", new PropertyValues<bool>(x1.Link == null, x2.Link == null)); else
        if ((x1.Link != null && x2.Link != null) && !x1.Link.ID.Equals(x2.Link.ID)) diff.Add(propertyNamePath + "Link.ID", new PropertyValues<Guid>(x1.Link.ID, x2.Link.ID));
      if (((x1.SelectionApp == null && x2.SelectionApp != null) || (x1.SelectionApp != null && x2.SelectionApp == null))) diff.Add(propertyNamePath + "SelectionApp.IsNull", new PropertyValues<bool>(x1.SelectionApp == null, x2.SelectionApp == null)); else
        if ((x1.SelectionApp != null && x2.SelectionApp != null) && !x1.SelectionApp.ID.Equals(x2.SelectionApp.ID)) diff.Add(propertyNamePath + "SelectionApp.ID", new PropertyValues<Guid>(x1.SelectionApp.ID, x2.SelectionApp.ID));
      if (!((x1.SelectionAppOrigName == null && x2.SelectionAppOrigName == null) || (x1.SelectionAppOrigName != null && x1.SelectionAppOrigName.Equals(x2.SelectionAppOrigName)))) diff.Add(propertyNamePath + "SelectionAppOrigName", new PropertyValues<string>(x1.SelectionAppOrigName, x2.SelectionAppOrigName));
      if (!x1.OriginalApp.Equals(x2.OriginalApp)) diff.Add(propertyNamePath + "OriginalApp", new PropertyValues<bool>(x1.OriginalApp, x2.OriginalApp));
      if (!x1.LoadScriptHash.Equals(x2.LoadScriptHash)) diff.Add(propertyNamePath + "LoadScriptHash", new PropertyValues<long>(x1.LoadScriptHash, x2.LoadScriptHash));
      return diff;
    }
  }
}
