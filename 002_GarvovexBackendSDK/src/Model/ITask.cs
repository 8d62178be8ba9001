/*
 * Defines a task with identity, audit fields, name, TaskTypeEnum kind, enabled flag, session
 * timeout, retry limit and a list of Tag objects.
 */
using System;
using System.Collections.Generic;

namespace Garvovex.Backend.SDK.Model
{
  public interface ITask
  {
    System.Guid ID { get; set; }

    System.DateTime CreatedDate { get; set; }

    System.DateTime ModifiedDate { get; set; }

    string ModifiedByUserName { get; set; }

    string Name { get; set; }

    /// <summary>
    /// Selects among Reload, ExternalProgram and UserSync.
    /// </summary>
    TaskTypeEnum TaskType { get; set; }

    bool Enabled { get; set; }

    int TaskSessionTimeout { get; set; }

    int MaxRetries { get; set; }

    System.Collections.Generic.List<Tag> Tags { get; set; }
  }
}
