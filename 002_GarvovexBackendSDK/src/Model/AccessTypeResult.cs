using System;
using Garvovex.Backend.SDK.Model.Common;
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework.Attributes;
using ELG = Garvovex.Sense.ExtendedFramework.Logging;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Response object stating whether or not access to an app will be granted.  
    /// </summary>
    [DataContract]
    public class AccessTypeResult : AbstractSchemaPathObject
    {
        #region Properties
        /// <summary>
        /// Whether or not we can open the app without having to rebuild a session
        /// </summary>
        [DataMember(Name = "accessGranted")]
        public Boolean AccessGranted { get; set; }

        /// <summary>
        /// What is the user's credential level to access the app
        /// </summary>
        [DataMember(Name = "accessType")]
        public AccessTypeEnum AccessType { get; set; }        

        /// <summary>
        /// What is the result of the call, an OK value if we were able to determine the access or a reason why we were unable to
        /// </summary>
        [DataMember(Name = "accessTypeResultCode")]
        public AccessTypeResultCodeEnum AccessTypeResultCode { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor AccessTypeResult
        /// </summary>
        public AccessTypeResult() : base()
        {
            // A new result reports no access type and an Ok code, with AccessGranted false, so
            // callers must set these explicitly to describe a real outcome.
            AccessType = AccessTypeEnum.None;
            AccessTypeResultCode = AccessTypeResultCodeEnum.Ok;
        }
        #endregion
    
    }
}
