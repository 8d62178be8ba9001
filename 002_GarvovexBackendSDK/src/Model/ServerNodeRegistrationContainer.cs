/*
 * Bundles the data for a node registration. It holds rim and central node configurations, a list
 * of further node configurations, tags and custom property definitions. It also holds five service
 * objects, virtual proxies, system rules, and service accounts given as User objects.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class ServerNodeRegistrationContainer : AbstractSchemaPathObject
  {
    /// <summary>
    /// The rim and central configurations are single objects held apart from the
    /// ServerNodeConfigurations list, and both start null.
    /// </summary>
    [DataMember(Name = "rimNodeConfiguration")]
    public ServerNodeConfiguration RimNodeConfiguration { get; set; }

    [DataMember(Name = "centralNodeConfiguration")]
    public ServerNodeConfiguration CentralNodeConfiguration { get; set; }

    [DataMember(Name = "serverNodeConfigurations")]
    public List<ServerNodeConfiguration> ServerNodeConfigurations { get; set; }

    [DataMember(Name = "tags")] public List<Tag> Tags { get; set; }

    [DataMember(Name = "customPropertyDefinitions")]
    public List<CustomPropertyDefinition> CustomPropertyDefinitions { get; set; }

    /// <summary>
    /// Like the other four service members, RepositoryService has no default, so it stays null
    /// until set.
    /// </summary>
    [DataMember(Name = "repositoryService")]
    public RepositoryService RepositoryService { get; set; }

    [DataMember(Name = "engineService")] public EngineService EngineService { get; set; }

    [DataMember(Name = "proxyService")] public ProxyService ProxyService { get; set; }

    [DataMember(Name = "printingService")] public PrintingService PrintingService { get; set; }

    [DataMember(Name = "schedulerService")]
    public SchedulerService SchedulerService { get; set; }

    [DataMember(Name = "virtualProxies")] public List<VirtualProxyConfig> VirtualProxies { get; set; }

    [DataMember(Name = "systemRules")] public List<SystemRule> SystemRules { get; set; }

    [DataMember(Name = "serviceAccounts")] public List<User> ServiceAccounts { get; set; }

    /// <summary>
    /// Each of the six lists starts empty, not null, so callers can add items without first
    /// creating the list.
    /// </summary>
    public ServerNodeRegistrationContainer()
    {
      this.ServerNodeConfigurations = new List<ServerNodeConfiguration>();
      this.Tags = new List<Tag>();
      this.CustomPropertyDefinitions = new List<CustomPropertyDefinition>();
      this.VirtualProxies = new List<VirtualProxyConfig>();
      this.SystemRules = new List<SystemRule>();
      this.ServiceAccounts = new List<User>();
    }
  }
}
