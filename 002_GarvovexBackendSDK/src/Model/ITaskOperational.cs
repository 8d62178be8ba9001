/*
 * Holds a task's execution state: audit fields, the LastExecutionResult object and the
 * NextExecution time, kept apart from the task definition in ITask.
 */
using System;

namespace Garvovex.Backend.SDK.Model
{
  public interface ITaskOperational
  {
    System.Guid ID { get; set; }

    System.DateTime CreatedDate { get; set; }

    System.DateTime ModifiedDate { get; set; }

    string ModifiedByUserName { get; set; }

    ExecutionResult LastExecutionResult { get; set; }

    System.DateTime NextExecution { get; set; }
  }
}
