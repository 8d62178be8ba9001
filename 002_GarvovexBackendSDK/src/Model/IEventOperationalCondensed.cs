/*
 * Condensed form of IEventOperational with just ID and TimesTriggered.
 */
using System;

namespace Garvovex.Backend.SDK.Model
{
  public interface IEventOperationalCondensed
  {
    System.Guid ID { get; set; }

    int TimesTriggered { get; set; }
  }
}
