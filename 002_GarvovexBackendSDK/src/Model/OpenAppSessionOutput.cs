/*
 * Output of opening an app session: a temporary file name that starts empty, and a session Guid
 * that starts as Guid.Empty.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class OpenAppSessionOutput : AbstractSchemaPathObject
  {
    [DataMember(Name = "temporaryFileName")]
    public string TemporaryFileName { get; set; }

    [DataMember(Name = "sessionID")] public System.Guid SessionID { get; set; }

    public OpenAppSessionOutput()
    {
      this.TemporaryFileName = "";
    }
  }
}
