/*
 * Data contract for one rule in an audit: a Guid id, a name, a long Actions value and a Disabled
 * flag.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class AuditRule : AbstractSchemaPathObject
  {
    [DataMember(Name = "id")] public System.Guid Id { get; set; }
    [DataMember(Name = "name")] public string Name { get; set; }
    [DataMember(Name = "actions")] public long Actions { get; set; }
    [DataMember(Name = "disabled")] public bool Disabled { get; set; }

    /// <summary>
    /// Id becomes Guid.Empty and Name null, while Actions and Disabled keep their defaults of 0 and
    /// false.
    /// </summary>
    public AuditRule()
    {
      this.Id = default(System.Guid);
      this.Name = null;
    }
  }
}
