/*
 * Holds a subset of OdagLink's properties: ID, owner, name, template app, its original name,
 * RowEstExpr and status. It uses the same equality, hashing and diff pattern. Owner and
 * TemplateApp are compared, hashed and diffed by ID only, and strings are compared ordinally.
 * Unlike OdagLink, GetDiff here covers no dates, ModifiedByUserName, load script hash, bindings,
 * properties or model groups.
 */
using System;
using System.Runtime.Serialization;

using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract]
  public class OdagLinkCondensed : AbstractCondensedRepositoryRootObject
  {
    [DataMember(Name = "id")]
    public override Guid ID { get; set; }

    [DataMember(Name = "owner")]
    public User Owner { get; set; }

    [DataMember(Name = "name")]
    public string Name { get; set; }
    
    [DataMember(Name = "templateApp")]
    public App TemplateApp { get; set; }

    [DataMember(Name = "templateAppOrigName")]
    public string TemplateAppOrigName { get; set; }

    [DataMember(Name = "rowEstExpr")]
    public string RowEstExpr { get; set; }

    [DataMember(Name = "odagLinkStatus")]
    public OdagLinkStatusEnum OdagLinkStatus { get; set; }

    /// <summary>
    /// Strings start empty and the status starts as active. Owner and TemplateApp stay null.
    /// </summary>
    public OdagLinkCondensed()
    {
      ID = default(Guid);
      Name = "";
      TemplateAppOrigName = "";
      RowEstExpr = "";
      OdagLinkStatus = OdagLinkStatusEnum.active;
    }

    /// <summary>
    /// Requires base.Equals plus a match on each listed property. A reference property matches when
    /// both sides are null or both carry equal IDs, so a null owner against a non-null one is
    /// unequal.
    /// </summary>
    public override bool Equals(object obj)
    {
      var other = obj as OdagLinkCondensed;
      return other != null && (base.Equals(other))
                           && ((Owner == null && other.Owner == null) || (Owner != null && other.Owner != null && Owner.ID.Equals(other.Owner.ID)))
                           && ((Name == null && other.Name == null) || (Name != null && Name.Equals(other.Name)))
                           && ((TemplateApp == null && other.TemplateApp == null) || (TemplateApp != null && other.TemplateApp != null && TemplateApp.ID.Equals(other.TemplateApp.ID)))
                           && ((TemplateAppOrigName == null && other.TemplateAppOrigName == null) || (TemplateAppOrigName != null && TemplateAppOrigName.Equals(other.TemplateAppOrigName)))
                           && ((RowEstExpr == null && other.RowEstExpr == null) || (RowEstExpr != null && RowEstExpr.Equals(other.RowEstExpr)))
                           && (OdagLinkStatus.Equals(other.OdagLinkStatus));
    }

    /// <summary>
    /// Combines each property's hash, multiplied by 397, by XOR, with 0 for null references and
    /// strings. Owner and TemplateApp are hashed by ID, so objects that Equals treats as equal get
    /// the same hash.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode()
             ^ ((Owner != null ? Owner.ID.GetHashCode() : 0) * 397)
             ^ ((Name != null ? Name.GetHashCode() : 0) * 397)
             ^ ((TemplateApp != null ? TemplateApp.ID.GetHashCode() : 0) * 397)
             ^ ((TemplateAppOrigName != null ? TemplateAppOrigName.GetHashCode() : 0) * 397)
             ^ ((RowEstExpr != null ? RowEstExpr.GetHashCode() : 0) * 397)
             ^ (OdagLinkStatus.GetHashCode() * 397);
    }

    /// <summary>
    /// Starts from an empty diff with no prefix. x1 and x2 must both be non-null, since their
    /// properties are read directly.
    /// </summary>
    public static ModelObjectDiff GetDiff(OdagLinkCondensed x1, OdagLinkCondensed x2)
    {
      return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
    }

    /// <summary>
    /// Adds one entry per differing property under propertyNamePath plus the property name, and
    /// returns the diff it was given. If Owner is null on only one side, the entry is Owner.IsNull
    /// with the null flags, e.g. (false, true) when only x2 lacks it. Otherwise differing IDs give
    /// Owner.ID, and TemplateApp follows the same rule.
    /// </summary>
    internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, OdagLinkCondensed x1, OdagLinkCondensed x2)
    {
      if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
      if (((x1.Owner == null && x2.Owner != null) || (x1.Owner != null && x2.Owner == null))) diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<bool>(x1.Owner == null, x2.Owner == null)); else
        if ((x1.Owner != null && x2.Owner != null) && !x1.Owner.ID.Equals(x2.Owner.ID)) diff.Add(propertyNamePath + "Owner.ID", new PropertyValues<Guid>(x1.Owner.ID, x2.Owner.ID));
      if (!((x1.Name == null && x2.Name == null) || (x1.Name != null && x1.Name.Equals(x2.Name)))) diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
      if (((x1.TemplateApp == null && x2.TemplateApp != null) || (x1.TemplateApp != null && x2.TemplateApp == null))) diff.Add(propertyNamePath + "TemplateApp.IsNull", new PropertyValues<bool>(x1.TemplateApp == null, x2.TemplateApp == null)); else
        if ((x1.TemplateApp != null && x2.TemplateApp != null) && !x1.TemplateApp.ID.Equals(x2.TemplateApp.ID)) diff.Add(propertyNamePath + "TemplateApp.ID", new PropertyValues<Guid>(x1.TemplateApp.ID, x2.TemplateApp.ID));
      if (!((x1.TemplateAppOrigName == null && x2.TemplateAppOrigName == null) || (x1.TemplateAppOrigName != null && x1.TemplateAppOrigName.Equals(x2.TemplateAppOrigName)))) diff.Add(propertyNamePath + "TemplateAppOrigName", new PropertyValues<string>(x1.TemplateAppOrigName, x2.TemplateAppOrigName));
      if (!((x1.RowEstExpr == null && x2.RowEstExpr == null) || (x1.RowEstExpr != null && x1.RowEstExpr.Equals(x2.RowEstExpr)))) diff.Add(propertyNamePath + "RowEstExpr", new PropertyValues<string>(x1.RowEstExpr, x2.RowEstExpr));
      if (!x1.OdagLinkStatus.Equals(x2.OdagLinkStatus)) diff.Add(propertyNamePath + "OdagLinkStatus", new PropertyValues<OdagLinkStatusEnum>(x1.OdagLinkStatus, x2.OdagLinkStatus));
      return diff;
    }
  }
}
