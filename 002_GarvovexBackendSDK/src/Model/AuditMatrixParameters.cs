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
    /// AuditMatrixParameters
    /// </summary>
    [DataContract]
    public class AuditMatrixParameters:AbstractSchemaPathObject
    {
      /// <summary>
      /// Gets or sets the reference to the resources to audit
      /// </summary>
      [DataMember(Name="resourceRef")]
      public AuditMatrixParametersResourceRef ResourceRef { get; set; }

      /// <summary>
      /// Gets or sets the reference to the subjects to audit
      /// </summary>
      [DataMember(Name="subjectRef")]
      public AuditMatrixParametersResourceRef SubjectRef { get; set; }

      /// <summary>
      /// Gets or sets string indicating which resource type to find
      /// </summary>
      [DataMember(Name="resourceType")]
      public string ResourceType { get; set; }

      /// <summary>
      /// Gets or sets actions to check
      /// </summary>
      [DataMember(Name="actions")]
      public long Actions { get; set; }

      /// <summary>
      /// Gets or sets environment attributes to apply
      /// </summary>
      [DataMember(Name="environmentAttributes")]
      public string EnvironmentAttributes { get; set; }

      /// <summary>
      /// Gets or sets hard audit limit to prevent DoS
      /// </summary>
      [DataMember(Name="auditLimit")]
      public int AuditLimit { get; set; }

      /// <summary>
      /// Gets or sets where to start (for paging, the first page should have Guid.Empty as SubjectStart)
      /// </summary>
      [DataMember(Name="subjectStart")]
      public Guid SubjectStart { get; set; }

      /// <summary>
      /// Gets or sets which subject attributes to return
      /// </summary>
      [DataMember(Name="subjectProperties")]
      public string[] SubjectProperties { get; set; }

      /// <summary>
      /// Gets or sets which resource attributes to return
      /// </summary>
      [DataMember(Name="resourceProperties")]
      public string[] ResourceProperties { get; set; }

      /// <summary>
      /// Gets or sets which output flags (SecurityObjectsPrivileges values) to return
      /// </summary>
      [DataMember(Name="outputObjectsPrivileges")]
      public long OutputObjectsPrivileges { get; set; }

      /// <summary>
      /// Gets or sets preview rule
      /// </summary>
      [DataMember(Name="previewRule")]
      public AuditMatrixParametersPreviewRule PreviewRule { get; set; }
        /// <summary>
        /// AuditLimit defaults to 1000 as a cap on the audit size. SubjectStart is Guid.Empty,
        /// which marks the first page. By default only the "name" property comes back for subjects
        /// and resources. Actions and OutputObjectsPrivileges are 0, so no flags are set.
        /// ResourceRef, SubjectRef and PreviewRule stay null.
        /// </summary>
        public AuditMatrixParameters()
        {
            ResourceType = "";
            Actions = 0;
            EnvironmentAttributes = "";
            AuditLimit = 1000;
            SubjectStart = Guid.Empty;
            SubjectProperties = new string[] { "name" };
            ResourceProperties = new string[] { "name" };
            OutputObjectsPrivileges = 0;
        }
      
    }
}
