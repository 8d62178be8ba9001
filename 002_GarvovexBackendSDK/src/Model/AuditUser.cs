/*
 * Data contract for one user in an audit: a Guid id and three strings, user id, user directory and
 * name.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class AuditUser : AbstractSchemaPathObject
  {
    [DataMember(Name = "id")] public System.Guid Id { get; set; }
    [DataMember(Name = "userId")] public string UserId { get; set; }
    [DataMember(Name = "userDirectory")] public string UserDirectory { get; set; }
    [DataMember(Name = "name")] public string Name { get; set; }

    /// <summary>
    /// The three strings start empty, and Id stays at Guid.Empty.
    /// </summary>
    public AuditUser()
    {
      this.UserId = "";
      this.UserDirectory = "";
      this.Name = "";
    }
  }
}
