/*
 * Condensed form of ServerNodeActivationContainer, with the same three members and wire names, no
 * InCondensed markers, and the same empty defaults for the host names.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class ServerNodeActivationContainerCondensed : AbstractSchemaPathObject
  {
    [DataMember(Name = "rimNodeConfigurationId")]
    public System.Guid RimNodeConfigurationId { get; set; }

    [DataMember(Name = "rimNodeHostName")] public string RimNodeHostName { get; set; }

    [DataMember(Name = "centralNodeHostName")]
    public string CentralNodeHostName { get; set; }

    public ServerNodeActivationContainerCondensed()
    {
      this.RimNodeHostName = "";
      this.CentralNodeHostName = "";
    }
  }
}
