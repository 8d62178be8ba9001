using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{ 
    /// <summary>
    /// Request and response for changing a logger level. Message carries the result back and may be
    /// empty when the change fails.
    /// </summary>
    [DataContract]
    public class ApplicationLogInfo : AbstractSchemaPathObject
    { 
      /// <summary>
      /// Gets or sets the loglevel to be applied to the log4net logger.
      /// 
      /// Non null. May be any of levels: ALL, DEBUG, ERROR, FATAL, INFO, OFF, WARN
      /// </summary>
      [DataMember(Name = "logLevel")]
      public string LogLevel { get; set; }
      
      /// <summary>
      /// Gets or sets the name of the application to which the log level should be applies
      /// </summary>
      [DataMember(Name = "applicationName")]
      public string ApplicationName { get; set; }
      
      /// <summary>
      /// Gets or sets the result of the logging operation. May be empty string in case of failure.
      /// </summary>
      [DataMember(Name = "message")]
      public string Message { get; set; }
      
        /// <summary>
        /// Every string starts empty, so an unset LogLevel is an empty string, which is not one of
        /// the allowed levels.
        /// </summary>
        public ApplicationLogInfo()
        {
            /// initalized to avoid null warning
            
            LogLevel = "";
            ApplicationName = "";
            Message = "";
        }
      
    }
}
