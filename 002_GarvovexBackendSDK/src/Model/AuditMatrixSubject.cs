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
    /// AuditMatrixSubject
    /// </summary>
    [DataContract]
    public class AuditMatrixSubject:AbstractSchemaPathObject
    {
      /// <summary>
      /// Gets or sets the requested subject properties
      /// </summary>
      [DataMember(Name="subjectProperties")]
      public Dictionary<string,string> SubjectProperties { get; set; }

      /// <summary>
      /// Gets or sets SecurityObjectsPrivileges names to return
      /// </summary>
      [DataMember(Name="privileges")]
      public string[] Privileges { get; set; }
        /// <summary>
        /// Both members start empty, so a subject with no requested properties or privileges
        /// serializes as empty collections rather than null.
        /// </summary>
        public AuditMatrixSubject()
        {
            SubjectProperties = new Dictionary<string, string>();
            Privileges = new string[] { };
        }
      
    }
}
