using System;
using Garvovex.Backend.SDK.Model.Common;
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Request object containing the information necessary for the proxy to perform load balancing.
    /// </summary>
    [DataContract]
    public class LoadBalancingRequest : AbstractSchemaPathObject
    {
        #region Properties
        /// <summary>
        /// This is the unique identifier for the Proxy making the request
        /// </summary>
        [DataMember(Name = "proxyID")]
        public Guid ProxyID { get; set; }

        /// <summary>
        /// This is the NginxPrefix for the Proxy making the request
        /// </summary>
        [DataMember(Name = "proxyPrefix")]
        public String ProxyPrefix { get; set; }

        ///<summary>
        /// The application to load balance to an engine service.
        /// </summary>
        [DataMember(Name = "appID")]
        public Guid AppID { get; set; }

        /// <summary>
        /// The purpose for this load blanacing request.  Will only use valid engines that specify the same purpose.
        /// </summary>
        [DataMember(Name = "loadBalancingPurpose")]
        public LoadBalancingPurposeEnum LoadBalancingPurpose { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor LoadBalancingRequest
        /// </summary>
        public LoadBalancingRequest() : base()
        {
            // The prefix starts empty rather than null, and ProxyID and AppID remain the all-zero
            // Guid until set.
            ProxyPrefix = "";
            // Production is the default purpose; engines are only considered when their purpose
            // matches this value.
            LoadBalancingPurpose = LoadBalancingPurposeEnum.Production;
        }

        #endregion

    }
}
