/*
 * Carries a node configuration Guid and two host names, one for a rim node and one for a central
 * node. All three members are marked InCondensed and match ServerNodeActivationContainerCondensed.
 * Both host names start empty.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class ServerNodeActivationContainer : AbstractSchemaPathObject
  {
    [DataMember(Name = "rimNodeConfigurationId")]
    [InCondensed]
    public System.Guid RimNodeConfigurationId { get; set; }

    [DataMember(Name = "rimNodeHostName")]
    [InCondensed]
    public string RimNodeHostName { get; set; }

    [DataMember(Name = "centralNodeHostName")]
    [InCondensed]
    public string CentralNodeHostName { get; set; }

    public ServerNodeActivationContainer()
    {
      this.RimNodeHostName = "";
      this.CentralNodeHostName = "";
    }
  }
}
