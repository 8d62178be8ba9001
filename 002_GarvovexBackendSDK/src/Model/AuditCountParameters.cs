using System.Data.Common;
using Garvovex.Sense.ExtendedFramework;
using System.Security;
using Garvovex.Sense.Common;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{ 
    /// <summary>
    /// Count parameters model
    /// </summary>
    [DataContract]
    public class AuditCountParameters:AbstractSchemaPathObject
    {
      /// <summary>
      /// Gets or sets string indicating whiich resource type to find
      /// </summary>
      [DataMember(Name="resourceType")]
      public string ResourceType { get; set; }

      /// <summary>
      /// Gets or sets query string value obtained from Sense.Cloud.Engine.SecurityResourceFilter
      /// </summary>
      [DataMember(Name="resourceFilter")]
      public string ResourceFilter { get; set; }
        /// <summary>
        /// Both strings start empty, so an unset filter serializes as "" rather than null.
        /// </summary>
        public AuditCountParameters()
        {
            ResourceType = "";
            ResourceFilter = "";
        }
      
    }
}
