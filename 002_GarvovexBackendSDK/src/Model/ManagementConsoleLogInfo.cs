/*
 * Carries a management console log entry as three strings: log level, browser and message. All
 * three start empty, not null.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class ManagementConsoleLogInfo : AbstractSchemaPathObject
  {
    [DataMember(Name = "logLevel")] public string LogLevel { get; set; }
    [DataMember(Name = "browser")] public string Browser { get; set; }
    [DataMember(Name = "message")] public string Message { get; set; }

    public ManagementConsoleLogInfo()
    {
      this.LogLevel = "";
      this.Browser = "";
      this.Message = "";
    }
  }
}
