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
    /// Audit result model
    /// </summary>
    [DataContract]
    public class Audit:AbstractSchemaPathObject
    {
      /// <summary>
      /// Gets or sets an array of users referenced by the matrix
      /// </summary>
      [DataMember(Name="users")]
      public Dictionary<Guid, AuditUser> Users { get; set; }

      /// <summary>
      /// Gets or sets an array of resources referenced by the matrix
      /// </summary>
      [DataMember(Name="resources")]
      public Dictionary<Guid, AuditResource> Resources { get; set; }

      /// <summary>
      /// Gets or sets an array of rules referenced by the matrix
      /// </summary>
      [DataMember(Name="rules")]
      public Dictionary<Guid, AuditRule> Rules { get; set; }

      /// <summary>
      /// Gets or sets an array of rule application elements
      /// </summary>
      [DataMember(Name="ruleApplication")]
      public List<SystemRuleApplicationItem> RuleApplication { get; set; }
        /// <summary>
        /// Every collection starts empty rather than null, so callers can add to or loop over them
        /// without a null check.
        /// </summary>
        public Audit()
        {
            Users = new Dictionary<Guid, AuditUser>();
            Resources = new Dictionary<Guid, AuditResource>();
            Rules = new Dictionary<Guid, AuditRule>();
            RuleApplication = new List<SystemRuleApplicationItem>();
        }
      
    }
}
