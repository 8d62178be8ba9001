/*
 * Defines an event with identity, audit fields, name, enabled flag and EventTypeEnum kind, plus
 * separate references to a ReloadTask, a UserSyncTask and an ExternalProgramTask.
 */
using System;

namespace Garvovex.Backend.SDK.Model
{
  public interface IEvent
  {
    System.Guid ID { get; set; }

    System.DateTime CreatedDate { get; set; }

    System.DateTime ModifiedDate { get; set; }

    string ModifiedByUserName { get; set; }

    string Name { get; set; }

    bool Enabled { get; set; }

    EventTypeEnum EventType { get; set; }

    ReloadTask ReloadTask { get; set; }

    UserSyncTask UserSyncTask { get; set; }

    ExternalProgramTask ExternalProgramTask { get; set; }
  }
}
