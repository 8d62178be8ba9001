using System.Data.Common;
using Garvovex.Sense.ExtendedFramework;
using System.Collections.Generic;
using System.Security;
using Garvovex.Sense.Common;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{ 
    /// <summary>
    /// AuditMatrixResource
    /// </summary>
    [DataContract]
    public class AuditMatrixResource:AbstractSchemaPathObject
    {
      /// <summary>
      /// Gets or sets the requested resource properties
      /// </summary>
      [DataMember(Name="resourceProperties")]
      public Dictionary<string,string> ResourceProperties { get; set; }

      /// <summary>
      /// Gets or sets SecurityObjectsPrivileges names to return
      /// </summary>
      [DataMember(Name="privileges")]
      public string[] Privileges { get; set; }
        /// <summary>
        /// Both members start empty, so a resource with no requested properties or privileges
        /// serializes as empty collections rather than null.
        /// </summary>
        public AuditMatrixResource()
        {
            ResourceProperties = new Dictionary<string, string>();
            Privileges = new string[] { };
        }
      
    }
}
