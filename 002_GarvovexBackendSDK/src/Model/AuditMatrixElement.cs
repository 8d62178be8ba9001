using System;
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
    /// AuditMatrixElement
    /// </summary>
    [DataContract]
    public class AuditMatrixElement:AbstractSchemaPathObject
    {
      /// <summary>
      /// Gets or sets the subject ID
      /// </summary>
      [DataMember(Name="subjectId")]
      public Guid SubjectId { get; set; }

      /// <summary>
      /// Gets or sets the resource ID
      /// </summary>
      [DataMember(Name="resourceId")]
      public Guid ResourceId { get; set; }

      /// <summary>
      /// Gets or sets an overview of the audit result
      /// </summary>
      [DataMember(Name="audit")]
      public Dictionary<AuditActionResult, long> Audit { get; set; }
        /// <summary>
        /// Starts empty, so a result with no audited actions serializes as an empty map rather than
        /// null.
        /// </summary>
        public AuditMatrixElement()
        {
            this.Audit = new Dictionary<AuditActionResult, long>();
        }
      
    }
}
