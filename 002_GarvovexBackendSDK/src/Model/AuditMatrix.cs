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
    /// AuditMatrix result model
    /// </summary>
    [DataContract]
    public class AuditMatrix:AbstractSchemaPathObject
    {
      /// <summary>
      /// Gets or sets an array of audit elements overview the requested matrix
      /// </summary>
      [DataMember(Name="matrix")]
      public List<AuditMatrixElement> Matrix { get; set; }

      /// <summary>
      /// Gets or sets resources referenced by audit matrix
      /// </summary>
      [DataMember(Name="resources")]
      public Dictionary<Guid, AuditMatrixResource> Resources { get; set; }

      /// <summary>
      /// Gets or sets subjects referenced by audit matrix
      /// </summary>
      [DataMember(Name="subjects")]
      public Dictionary<Guid, AuditMatrixSubject> Subjects { get; set; }
        /// <summary>
        /// The matrix and both lookups start empty. Each element's SubjectId and ResourceId are
        /// keys into Subjects and Resources.
        /// </summary>
        public AuditMatrix()
        {
            this.Matrix = new List<AuditMatrixElement>();
            Resources = new Dictionary<Guid, AuditMatrixResource>();
            Subjects = new Dictionary<Guid, AuditMatrixSubject>();
        }
      
    }
}
