/*
 * Describes a change to a reload task. It carries the task, two Guid arrays of composite and
 * schema events to delete, and lists of composite and schema events.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class ReloadTaskChange : AbstractSchemaPathObject
  {
    [DataMember(Name = "task")] public ReloadTask Task { get; set; }

    [DataMember(Name = "compositeEventsToDelete")]
    public System.Guid[] CompositeEventsToDelete { get; set; }

    [DataMember(Name = "schemaEventsToDelete")]
    public System.Guid[] SchemaEventsToDelete { get; set; }

    [DataMember(Name = "compositeEvents")]
    public List<CompositeEvent> CompositeEvents { get; set; }

    [DataMember(Name = "schemaEvents")] public List<SchemaEvent> SchemaEvents { get; set; }

    /// <summary>
    /// The two delete arrays and the two event lists start empty, so a change that only edits the
    /// task carries empty collections rather than nulls.
    /// </summary>
    public ReloadTaskChange()
    {
      this.CompositeEventsToDelete = new System.Guid[0];
      this.SchemaEventsToDelete = new System.Guid[0];
      this.CompositeEvents = new List<CompositeEvent>();
      this.SchemaEvents = new List<SchemaEvent>();
    }
  }
}
