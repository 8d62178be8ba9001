/*
 * Carries a server node's configuration together with the IDs of the repository, engine, proxy,
 * scheduler and printing services tied to it, as a serializable contract with no behaviour of its
 * own.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Diagnosing;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// There is no constructor, so Configuration starts null and every service ID keeps the default
    /// Guid until assigned.
    /// </summary>
    [DataContract]
    public class ServerNodeResultContainer : AbstractSchemaPathObject
    {
        [DataMember(Name = "configuration")]
        public ServerNodeConfiguration Configuration { get; set; }

        [DataMember(Name = "repositoryServiceID")]
        public Guid RepositoryServiceID { get; set; }

        [DataMember(Name = "engineServiceID")]
        public Guid EngineServiceID { get; set; }

        [DataMember(Name = "proxyServiceID")]
        public Guid ProxyServiceID { get; set; }

        [DataMember(Name = "schedulerServiceID")]
        public Guid SchedulerServiceID { get; set; }

        [DataMember(Name = "printingServiceID")]
        public Guid PrintingServiceID { get; set; }
    }
}
