/*
 * Holds the settings for an audit request as a data contract. It has four strings for resource
 * type, resource filter, user filter and environment attributes. It has separate skip and take
 * pairs for users and for resources, and a flag for non-granting rules. An instance made with new
 * starts with empty strings rather than null ones.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class AuditParameters : AbstractSchemaPathObject
  {
    [DataMember(Name = "resourceType")] public string ResourceType { get; set; }
    [DataMember(Name = "resourceFilter")] public string ResourceFilter { get; set; }
    [DataMember(Name = "userFilter")] public string UserFilter { get; set; }

    [DataMember(Name = "environmentAttributes")]
    public string EnvironmentAttributes { get; set; }

    [DataMember(Name = "userSkip")] public int UserSkip { get; set; }
    [DataMember(Name = "userTake")] public int UserTake { get; set; }
    [DataMember(Name = "resourceSkip")] public int ResourceSkip { get; set; }
    [DataMember(Name = "resourceTake")] public int ResourceTake { get; set; }

    [DataMember(Name = "includeNonGrantingRules")]
    public bool IncludeNonGrantingRules { get; set; }

    /// <summary>
    /// Every member is set here: the strings become empty, the four counts become 0 and the flag
    /// becomes false.
    /// </summary>
    public AuditParameters()
    {
      this.ResourceType = "";
      this.ResourceFilter = "";
      this.UserFilter = "";
      this.EnvironmentAttributes = "";
      this.UserSkip = 0;
      this.UserTake = 0;
      this.ResourceSkip = 0;
      this.ResourceTake = 0;
      this.IncludeNonGrantingRules = false;
    }
  }
}
