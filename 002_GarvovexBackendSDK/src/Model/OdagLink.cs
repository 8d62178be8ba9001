/*
 * Defines a serializable model whose DataMember names set the wire keys, along with value
 * equality, a matching hash and a diff that compares one property at a time. The constructor fills
 * the strings with empty text and ModelGroups with an empty list, and leaves Owner and TemplateApp
 * null. Equals and GetHashCode both reduce Owner, TemplateApp and each model group to its ID. So
 * two objects that hold different instances with the same IDs compare equal and hash alike.
 * GetDiff walks the same properties plus the ID, the dates and ModifiedByUserName, and records
 * each mismatch in a ModelObjectDiff under a key that starts with the given path.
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
  [DataContract]
  public class OdagLink : AbstractRepositoryRootObject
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

    [InCondensed]
    [DataMember(Name = "owner")]
    public User Owner { get; set; }

    [InCondensed]
    [DataMember(Name = "name")]
    public string Name { get; set; }

    [InCondensed]
    [DataMember(Name = "templateApp")]
    public App TemplateApp { get; set; }

    [InCondensed]
    [DataMember(Name = "templateAppOrigName")]
    public string TemplateAppOrigName { get; set; }

    [DataMember(Name = "loadScriptHash")]
    public long LoadScriptHash { get; set; }

    [InCondensed]
    [DataMember(Name = "rowEstExpr")]
    public string RowEstExpr { get; set; }

    [InCondensed]
    [DataMember(Name = "odagLinkStatus")]
    public OdagLinkStatusEnum OdagLinkStatus { get; set; }

    [DataMember(Name = "bindings")]
    public string Bindings { get; set; }

    [DataMember(Name = "properties")]
    public string Properties { get; set; }

    /// <summary>
    /// Equals, GetHashCode and GetDiff look only at the IDs of the elements, so no other property
    /// of an element affects them.
    /// </summary>
    [DataMember(Name = "modelGroups")]
    public List<OdagModelGroup> ModelGroups { get; set; }

    /// <summary>
    /// Every string starts as empty text and ModelGroups as an empty list, so a fresh instance
    /// compares and diffs without taking the null branches. Owner and TemplateApp are not set and
    /// stay null.
    /// </summary>
    public OdagLink()
    {
      ID = default(Guid);
      CreatedDate = DateTimeUtilities.SQLMinValue;
      ModifiedDate = DateTimeUtilities.SQLMinValue;
      ModifiedByUserName = "";

      Name = "";
      TemplateAppOrigName = "";
      LoadScriptHash = 0;
      RowEstExpr = "";
      OdagLinkStatus = OdagLinkStatusEnum.active;
      Bindings = "";
      Properties = "";
      ModelGroups = new List<OdagModelGroup>();
    }

    /// <summary>
    /// Returns false for null or another type, then requires base.Equals and a match on every
    /// listed property. Reference properties match when both are null or both have equal IDs.
    /// Strings use string.Equals, which is ordinal and case-sensitive.
    /// </summary>
    public override bool Equals(object obj)
    {
      var other = obj as OdagLink;
      // The ModelGroups clause ignores order and needs equal counts plus every joined pair to have
      // both a Left and a Right. For example, [A,B] and [B,A] are equal, while [A,B] and [A,C]
      // leave A and C unpaired and fail.
      return other != null && (base.Equals(other))
                           && ((Owner == null && other.Owner == null) || (Owner != null && other.Owner != null && Owner.ID.Equals(other.Owner.ID)))
                           && ((Name == null && other.Name == null) || (Name != null && Name.Equals(other.Name)))
                           && ((TemplateApp == null && other.TemplateApp == null) || (TemplateApp != null && other.TemplateApp != null && TemplateApp.ID.Equals(other.TemplateApp.ID)))
                           && ((TemplateAppOrigName == null && other.TemplateAppOrigName == null) || (TemplateAppOrigName != null && TemplateAppOrigName.Equals(other.TemplateAppOrigName)))
                           && (LoadScriptHash.Equals(other.LoadScriptHash))
                           && ((RowEstExpr == null && other.RowEstExpr == null) || (RowEstExpr != null && RowEstExpr.Equals(other.RowEstExpr)))
                           && (OdagLinkStatus.Equals(other.OdagLinkStatus))
                           && ((Bindings == null && other.Bindings == null) || (Bindings != null && Bindings.Equals(other.Bindings)))
                           && ((Properties == null && other.Properties == null) || (Properties != null && Properties.Equals(other.Properties)))
                           && (ModelGroups != null ? other.ModelGroups != null && ModelGroups.Count == other.ModelGroups.Count && ModelGroups.FullOuterJoin(other.ModelGroups, y => y.ID).All(y => y.Left != null && y.Right != null) : other.ModelGroups == null);
    }

    /// <summary>
    /// Each term is multiplied by 397 and combined by XOR, and a null reference adds 0. Owner,
    /// TemplateApp and the groups are hashed by ID, as Equals compares them. The ModelGroups term
    /// XORs the element hashes, so [A,B] and [B,A] hash alike, which matches the order-free Equals.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode()
             ^ ((Owner != null ? Owner.ID.GetHashCode() : 0) * 397)
             ^ ((Name != null ? Name.GetHashCode() : 0) * 397)
             ^ ((TemplateApp != null ? TemplateApp.ID.GetHashCode() : 0) * 397)
             ^ ((TemplateAppOrigName != null ? TemplateAppOrigName.GetHashCode() : 0) * 397)
             ^ (LoadScriptHash.GetHashCode() * 397)
             ^ ((RowEstExpr != null ? RowEstExpr.GetHashCode() : 0) * 397)
             ^ (OdagLinkStatus.GetHashCode() * 397)
             ^ ((Bindings != null ? Bindings.GetHashCode() : 0) * 397)
             ^ ((Properties != null ? Properties.GetHashCode() : 0) * 397)
             ^ ((ModelGroups != null ? ModelGroups.Aggregate(0, (y, z) => y ^ ((z.ID.GetHashCode() * 397))) : 0));
    }

    /// <summary>
    /// Starts from an empty diff with no key prefix, so keys come out as bare names such as "Name"
    /// or "Owner.ID". Both arguments must be non-null, because their properties are read without
    /// checks.
    /// </summary>
    public static ModelObjectDiff GetDiff(OdagLink x1, OdagLink x2)
    {
      return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
    }

    /// <summary>
    /// Adds to the diff it is given instead of creating one, and returns that same instance. Each
    /// key is prefixed with propertyNamePath, so a caller can nest this object's differences under
    /// its own path.
    /// </summary>
    internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, OdagLink x1, OdagLink x2)
    {
      if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
      if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
      if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
      if (!((x1.ModifiedByUserName == null && x2.ModifiedByUserName == null) || (x1.ModifiedByUserName != null && x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
      // When only one side has an Owner, the entry is "Owner.IsNull" with both null flags, e.g.
      // (true, false) when only x1 lacks it. The IDs are compared only when both exist, and both
      // null records nothing.
      if (((x1.Owner == null && x2.Owner != null) || (x1.Owner != null && x2.Owner == null))) diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<bool>(x1.Owner == null, x2.Owner == null)); else
        if ((x1.Owner != null && x2.Owner != null) && !x1.Owner.ID.Equals(x2.Owner.ID)) diff.Add(propertyNamePath + "Owner.ID", new PropertyValues<Guid>(x1.Owner.ID, x2.Owner.ID));
      if (!((x1.Name == null && x2.Name == null) || (x1.Name != null && x1.Name.Equals(x2.Name)))) diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
      if (((x1.TemplateApp == null && x2.TemplateApp != null) || (x1.TemplateApp != null && x2.TemplateApp == null))) diff.Add(propertyNamePath + "TemplateApp.IsNull", new PropertyValues<bool>(x1.TemplateApp == null, x2.TemplateApp == null)); else
        if ((x1.TemplateApp != null && x2.TemplateApp != null) && !x1.TemplateApp.ID.Equals(x2.TemplateApp.ID)) diff.Add(propertyNamePath + "TemplateApp.ID", new PropertyValues<Guid>(x1.TemplateApp.ID, x2.TemplateApp.ID));
      if (!((x1.TemplateAppOrigName == null && x2.TemplateAppOrigName == null) || (x1.TemplateAppOrigName != null && x1.TemplateAppOrigName.Equals(x2.TemplateAppOrigName)))) diff.Add(propertyNamePath + "TemplateAppOrigName", new PropertyValues<string>(x1.TemplateAppOrigName, x2.TemplateAppOrigName));
      if (!x1.LoadScriptHash.Equals(x2.LoadScriptHash)) diff.Add(propertyNamePath + "LoadScriptHash", new PropertyValues<long>(x1.LoadScriptHash, x2.LoadScriptHash));
      if (!((x1.RowEstExpr == null && x2.RowEstExpr == null) || (x1.RowEstExpr != null && x1.RowEstExpr.Equals(x2.RowEstExpr)))) diff.Add(propertyNamePath + "RowEstExpr", new PropertyValues<string>(x1.RowEstExpr, x2.RowEstExpr));
      if (!x1.OdagLinkStatus.Equals(x2.OdagLinkStatus)) diff.Add(propertyNamePath + "OdagLinkStatus", new PropertyValues<OdagLinkStatusEnum>(x1.OdagLinkStatus, x2.OdagLinkStatus));
      if (!((x1.Bindings == null && x2.Bindings == null) || (x1.Bindings != null && x1.Bindings.Equals(x2.Bindings)))) diff.Add(propertyNamePath + "Bindings", new PropertyValues<string>(x1.Bindings, x2.Bindings));
      if (!((x1.Properties == null && x2.Properties == null) || (x1.Properties != null && x1.Properties.Equals(x2.Properties)))) diff.Add(propertyNamePath + "Properties", new PropertyValues<string>(x1.Properties, x2.Properties));

      // A list that is null on only one side is reported as ModelGroups.IsNull. The element check
      // below runs only when both lists exist.
      if (((x1.ModelGroups == null && x2.ModelGroups != null) || (x1.ModelGroups != null && x2.ModelGroups == null))) diff.Add(propertyNamePath + "ModelGroups.IsNull", new PropertyValues<bool>(x1.ModelGroups == null, x2.ModelGroups == null));

      if (x1.ModelGroups != null && x2.ModelGroups != null)
      {
        // Keeps only the joined pairs that lack one side, which are the group IDs found in just
        // one of the lists.
        var diffElems = x1.ModelGroups.FullOuterJoin(x2.ModelGroups, x => x.ID).Where(x => x.Left == null || x.Right == null)
                                                                                            .ToList();
        // Counts the unmatched groups on each side. For x1 IDs {A,B} and x2 IDs {B,C}, A is
        // left-only and C is right-only, which gives DiffCount (1, 1). Unlike Equals, no count
        // check runs here, so lists whose IDs all pair up add no entry.
        if (diffElems.Count > 0) diff.Add(propertyNamePath + "ModelGroups.DiffCount", new PropertyValues<int>(diffElems.Count(m => m.Left != null), diffElems.Count(m => m.Right != null)));
      }
      return diff;
    }
  }
}
