/*
 * Condensed form of ITaskOperational keeping ID, LastExecutionResult and NextExecution, without
 * audit fields.
 */
using System;

namespace Garvovex.Backend.SDK.Model
{
  public interface ITaskOperationalCondensed
  {
    System.Guid ID { get; set; }

    ExecutionResult LastExecutionResult { get; set; }

    System.DateTime NextExecution { get; set; }
  }
}
