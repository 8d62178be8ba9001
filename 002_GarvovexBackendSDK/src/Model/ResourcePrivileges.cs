/*
 * Records, through the CanCreate flag, whether one resource, named by a string that starts empty,
 * can be created.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class ResourcePrivileges : AbstractSchemaPathObject
  {
    [DataMember(Name = "resource")] public string Resource { get; set; }
    [DataMember(Name = "canCreate")] public bool CanCreate { get; set; }

    public ResourcePrivileges()
    {
      this.Resource = "";
    }
  }
}
