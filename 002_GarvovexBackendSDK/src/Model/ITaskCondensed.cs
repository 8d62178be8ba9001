/*
 * Condensed task view keeping the scalar settings of ITask but dropping audit fields and the Tags
 * list.
 */
using System;

namespace Garvovex.Backend.SDK.Model
{
  public interface ITaskCondensed
  {
    System.Guid ID { get; set; }

    string Name { get; set; }

    TaskTypeEnum TaskType { get; set; }

    bool Enabled { get; set; }

    int TaskSessionTimeout { get; set; }

    int MaxRetries { get; set; }
  }
}
