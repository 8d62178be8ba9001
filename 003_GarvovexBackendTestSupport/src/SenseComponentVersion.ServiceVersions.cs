namespace Garvovex.Backend.Test.Support
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json.Linq;
    using ProxyMain = Garvovex.Backend.SDK.Interface.Proxy.Main;
    using SchedulerMaster = Garvovex.Backend.SDK.Interface.Scheduler.Master;

    public partial class SenseComponentVersion
    {
        /// <summary>
        /// The engine names its version in the reply to QvVersion on a service connection.
        /// </summary>
        private void ParseEngineVersion()
        {
            using (var connection = new WebSocketConnection(_hostName))
            {
                var openResult = connection.OpenServiceConnection(true);
                if (openResult != "OK")
                    throw new InvalidOperationException("No connection to the engine on " + _hostName + ": " + openResult);
                this.ParseVersion(connection.GetQvVersion());
            }
        }

        private void ParseProxyVersion()
        {
            var proxy = new ProxyMain(_hostName, 4243, "INTERNAL", "sa_repository");
            this.ParseOpenApiVersion(proxy.About.GetInterfaces(), name => proxy.About.GetOpenApiSpec(name));
        }

        private void ParseSchedulerVersion()
        {
            var scheduler = new SchedulerMaster(_hostName);
            this.ParseOpenApiVersion(scheduler.About.GetInterfaces(), scheduler.About.GetOpenApiSpec);
        }

        /// <summary>
        /// The proxy and the scheduler have no about data of their own; the OpenAPI description of
        /// their first interface carries the service's version as info.version.
        /// </summary>
        private void ParseOpenApiVersion(List<string> interfaces, Func<string, object> getOpenApiSpec)
        {
            var spec = (JToken)getOpenApiSpec(interfaces.First());
            this.ParseVersion((string)spec.SelectToken("info.version"));
        }
    }
}
