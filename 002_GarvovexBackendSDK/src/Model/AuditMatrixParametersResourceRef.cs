using System;
using System.Data.Common;
using Garvovex.Sense.ExtendedFramework;
using System.Security;
using Garvovex.Sense.Common;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{ 
    /// <summary>
    /// AuditMatrixParametersResourceRef
    /// </summary>
    [DataContract]
    public class AuditMatrixParametersResourceRef:AbstractSchemaPathObject
    {
      /// <summary>
      /// Gets or sets query string value obtained from Sense.Cloud.Engine.SecurityResourceFilter
      /// </summary>
      [DataMember(Name="resourceFilter")]
      public string ResourceFilter { get; set; }

      /// <summary>
      /// Gets or sets ID to match at root. May be empty
      /// </summary>
      [DataMember(Name="selection")]
      public Guid Selection { get; set; }
        /// <summary>
        /// Selection starts as Guid.Empty, which the member doc allows. The filter starts empty
        /// rather than null.
        /// </summary>
        public AuditMatrixParametersResourceRef()
        {
            ResourceFilter = "";
            Selection = Guid.Empty;
        }
      
    }
}
