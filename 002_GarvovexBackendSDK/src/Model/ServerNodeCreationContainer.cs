/*
 * Wraps a single ServerNodeConfiguration, which starts null because there is no constructor.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class ServerNodeCreationContainer : AbstractSchemaPathObject
  {
    [DataMember(Name = "configuration")] public ServerNodeConfiguration Configuration { get; set; }
  }
}
