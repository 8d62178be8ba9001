using System;
using Garvovex.Backend.SDK.Model.Common;
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Contains data regarding the time to be able to determine whether or not we can grant access to an app without having to rebuild a session cookie 
    /// </summary>
    [DataContract] 
    public class AccessTypeRequest : AbstractSchemaPathObject
    {
        #region Properties

        /// <summary>
        /// Opaque string containing information about the client session.  Used to determine whether or not we can pick up a pending session
        /// </summary>
        [DataMember(Name = "sessionID")]
        public String SessionID { get; set; }

        /// <summary>
        /// Client hostname.
        /// </summary>
        [DataMember(Name = "hostname")]
        public String Hostname { get; set; }

        /// <summary>
        /// Context for the access.
        /// </summary>
        [DataMember(Name = "accessContext")]
        public AccessContextEnum AccessContext { get; set; }

        ///<summary>
        /// The application to access.
        /// </summary>
        [DataMember(Name = "appID")]
        public Guid AppID { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor AccessTypeRequest
        /// </summary>
        public AccessTypeRequest() : base()
        {
            // Strings start empty rather than null so that a request built in code serializes with
            // concrete values.
            SessionID = "";
            Hostname = "";
            // The access context defaults to Default unless the caller sets it; AppID keeps the
            // all-zero Guid.
            AccessContext = AccessContextEnum.Default;
        }

        #endregion
    }
}
