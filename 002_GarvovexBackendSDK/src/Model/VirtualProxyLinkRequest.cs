/*
 * Carries two arrays of Guids for a link request, one of proxy services and one of virtual proxy
 * configurations.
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
    [DataContract]
    public class VirtualProxyLinkRequest : AbstractSchemaPathObject
    {
        [DataMember(Name = "proxyServices")]
        public Guid[] ProxyServices { get; set; }

        [DataMember(Name = "virtualProxyConfigs")]
        public Guid[] VirtualProxyConfigs { get; set; }

        /// <summary>
        /// Both arrays start empty instead of null, so a new instance can be enumerated at once.
        /// Arrays have a fixed length, so adding IDs means assigning new arrays.
        /// </summary>
        public VirtualProxyLinkRequest()
        {
            ProxyServices = new Guid[] { };
            VirtualProxyConfigs = new Guid[] { };
        }
    }
}
