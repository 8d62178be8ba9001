/*
 * Data contract for one resource in an audit, with a Guid id and a name.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class AuditResource : AbstractSchemaPathObject
  {
    [DataMember(Name = "id")] public System.Guid Id { get; set; }
    [DataMember(Name = "name")] public string Name { get; set; }

    /// <summary>
    /// Name starts null here, while AuditUser.Name starts as an empty string.
    /// </summary>
    public AuditResource()
    {
      this.Id = default(System.Guid);
      this.Name = null;
    }
  }
}
