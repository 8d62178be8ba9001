/*
 * Data contract that pairs a resource type string with two Matrix<RuleCondition> values, one for
 * resource conditions and one for user conditions. It also has a message string and a Backtracked
 * flag.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class BacktrackedRule : AbstractSchemaPathObject
  {
    [DataMember(Name = "resourceType")] public string ResourceType { get; set; }

    [DataMember(Name = "resourceConditions")]
    public Matrix<RuleCondition> ResourceConditions { get; set; }

    [DataMember(Name = "userConditions")] public Matrix<RuleCondition> UserConditions { get; set; }
    [DataMember(Name = "message")] public string Message { get; set; }
    [DataMember(Name = "backtracked")] public bool Backtracked { get; set; }

    /// <summary>
    /// Each new instance creates its own two Matrix objects, so fresh instances do not share
    /// condition sets. Backtracked stays false.
    /// </summary>
    public BacktrackedRule()
    {
      this.ResourceType = "";
      this.ResourceConditions = new Matrix<RuleCondition>();
      this.UserConditions = new Matrix<RuleCondition>();
      this.Message = "";
    }
  }
}
