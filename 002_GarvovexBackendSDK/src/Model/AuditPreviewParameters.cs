/*
 * Holds the settings for an audit preview request. It has the same resource type, filter,
 * environment and skip/take members as AuditParameters, plus a RuleConditions string and a long
 * Actions value. It has no non-granting flag.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class AuditPreviewParameters : AbstractSchemaPathObject
  {
    [DataMember(Name = "resourceType")] public string ResourceType { get; set; }
    [DataMember(Name = "resourceFilter")] public string ResourceFilter { get; set; }
    [DataMember(Name = "userFilter")] public string UserFilter { get; set; }

    [DataMember(Name = "environmentAttributes")]
    public string EnvironmentAttributes { get; set; }

    [DataMember(Name = "ruleConditions")] public string RuleConditions { get; set; }
    /// <summary>
    /// Actions is not set in the constructor, so it starts at 0.
    /// </summary>
    [DataMember(Name = "actions")] public long Actions { get; set; }
    [DataMember(Name = "userSkip")] public int UserSkip { get; set; }
    [DataMember(Name = "userTake")] public int UserTake { get; set; }
    [DataMember(Name = "resourceSkip")] public int ResourceSkip { get; set; }
    [DataMember(Name = "resourceTake")] public int ResourceTake { get; set; }

    /// <summary>
    /// The strings start empty rather than null, and the four skip and take counts start at 0.
    /// </summary>
    public AuditPreviewParameters()
    {
      this.ResourceType = "";
      this.ResourceFilter = "";
      this.UserFilter = "";
      this.EnvironmentAttributes = "";
      this.RuleConditions = "";
      this.UserSkip = 0;
      this.UserTake = 0;
      this.ResourceSkip = 0;
      this.ResourceTake = 0;
    }
  }
}
