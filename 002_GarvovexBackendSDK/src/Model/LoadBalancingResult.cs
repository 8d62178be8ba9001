using System;
using Garvovex.Backend.SDK.Model.Common;
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework.Attributes; 
using ELG = Garvovex.Sense.ExtendedFramework.Logging;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Response object for Load Balancing, the valid hosts to load balance towards & the status of the request.
    /// </summary>
    [DataContract]
    public class LoadBalancingResult : AbstractSchemaPathObject
    {
        #region Properties
        /// <summary>
        /// The application to load balance to an engine service.
        /// </summary>
        [DataMember(Name = "appID")]
        public Guid AppID { get; set; }

        /// <summary>
        /// All valid engine information as defined by the engine service configurations that should be considered based on the specified criteria.
        /// </summary>
        [DataMember(Name = "validEngines")]
        public string[] ValidEngines { get; set; }

        /// <summary>
        /// What is the result of the call, either OK  if we can return valid engines or the reason why we might be unable to.
        /// </summary>
        [DataMember(Name = "loadBalancingResultCode")]
        public LoadBalancingResultCodeEnum LoadBalancingResultCode { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor LoadBalancingResult
        /// </summary>
        public LoadBalancingResult() : base()
        {
            // Starts as an empty array, not null, so consumers can enumerate ValidEngines without
            // a null check even when no engines qualify.
            ValidEngines = new string[]{};
            // The code starts as Ok; a failure reason has to be set explicitly along with an empty
            // engine list.
            LoadBalancingResultCode = LoadBalancingResultCodeEnum.Ok;
        }

        #endregion
    }
}
