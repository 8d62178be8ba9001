/*
 * Groups one ReloadTask with its list of composite events and its list of schema events under a
 * single data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class ReloadTaskBundle : AbstractSchemaPathObject
  {
    [DataMember(Name = "task")] public ReloadTask Task { get; set; }

    [DataMember(Name = "compositeEvents")]
    public List<CompositeEvent> CompositeEvents { get; set; }

    [DataMember(Name = "schemaEvents")] public List<SchemaEvent> SchemaEvents { get; set; }

    /// <summary>
    /// Both event lists start empty, not null, and Task stays null until set.
    /// </summary>
    public ReloadTaskBundle()
    {
      this.CompositeEvents = new List<CompositeEvent>();
      this.SchemaEvents = new List<SchemaEvent>();
    }
  }
}
