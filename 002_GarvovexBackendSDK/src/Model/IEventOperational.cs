/*
 * Carries an ID, audit fields and an int TimesTriggered count, separate from the event definition
 * in IEvent.
 */
using System;

namespace Garvovex.Backend.SDK.Model
{
  public interface IEventOperational
  {
    System.Guid ID { get; set; }

    System.DateTime CreatedDate { get; set; }

    System.DateTime ModifiedDate { get; set; }

    string ModifiedByUserName { get; set; }

    int TimesTriggered { get; set; }
  }
}
