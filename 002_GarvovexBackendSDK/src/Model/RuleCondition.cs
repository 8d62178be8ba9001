/*
 * One condition held as three strings: property, operator and value. Their wire names are
 * capitalised, unlike the camelCase names in the other contracts.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class RuleCondition : AbstractSchemaPathObject
  {
    [DataMember(Name = "Property")] public string Property { get; set; }
    [DataMember(Name = "Operator")] public string Operator { get; set; }
    [DataMember(Name = "Value")] public string Value { get; set; }

    public RuleCondition()
    {
      this.Property = "";
      this.Operator = "";
      this.Value = "";
    }
  }
}
