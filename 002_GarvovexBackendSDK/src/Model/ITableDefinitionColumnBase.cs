/*
 * Defines a table column by name, a ColumnTypeEnum kind and a definition string, together with
 * identity and audit fields.
 */
using System;

namespace Garvovex.Backend.SDK.Model
{
  public interface ITableDefinitionColumnBase
  {
    System.Guid ID { get; set; }

    System.DateTime CreatedDate { get; set; }

    System.DateTime ModifiedDate { get; set; }

    string ModifiedByUserName { get; set; }

    string Name { get; set; }

    ColumnTypeEnum ColumnType { get; set; }

    string Definition { get; set; }
  }
}
