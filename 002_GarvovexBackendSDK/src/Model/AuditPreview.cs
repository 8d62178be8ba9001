/*
 * Carries an audit preview result: users, resources and rules in three dictionaries keyed by Guid,
 * and a list of SystemRuleApplicationItem entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class AuditPreview : AbstractSchemaPathObject
  {
    [DataMember(Name = "users")] public Dictionary<System.Guid, AuditUser> Users { get; set; }
    [DataMember(Name = "resources")] public Dictionary<System.Guid, AuditResource> Resources { get; set; }
    [DataMember(Name = "rules")] public Dictionary<System.Guid, SystemRule> Rules { get; set; }
    [DataMember(Name = "ruleApplication")] public List<SystemRuleApplicationItem> RuleApplication { get; set; }

    /// <summary>
    /// All four collections start empty, not null, so a preview can be filled directly.
    /// Dictionary.Add throws on a repeated Guid key, while the indexer overwrites the earlier
    /// entry.
    /// </summary>
    public AuditPreview()
    {
      this.Users = new Dictionary<System.Guid, AuditUser>();
      this.Resources = new Dictionary<System.Guid, AuditResource>();
      this.Rules = new Dictionary<System.Guid, SystemRule>();
      this.RuleApplication = new List<SystemRuleApplicationItem>();
    }
  }
}
