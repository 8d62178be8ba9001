/*
 * Input for opening an app session: a file name, the app's Guid and a Write flag. FileName starts
 * empty, while AppID and Write stay Guid.Empty and false.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class OpenAppSessionInput : AbstractSchemaPathObject
  {
    [DataMember(Name = "fileName")] public string FileName { get; set; }
    [DataMember(Name = "appID")] public System.Guid AppID { get; set; }
    [DataMember(Name = "write")] public bool Write { get; set; }

    public OpenAppSessionInput()
    {
      this.FileName = "";
    }
  }
}
