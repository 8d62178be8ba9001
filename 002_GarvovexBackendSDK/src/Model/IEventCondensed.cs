/*
 * Reduced event view holding only ID, Name, Enabled and EventType, without audit fields or task
 * links.
 */
using System;

namespace Garvovex.Backend.SDK.Model
{
  public interface IEventCondensed
  {
    System.Guid ID { get; set; }

    string Name { get; set; }

    bool Enabled { get; set; }

    EventTypeEnum EventType { get; set; }
  }
}
