/*
 * Shapes a table as a list of column names and a Matrix of object rows.
 */
using System.Collections.Generic;

namespace Garvovex.Backend.SDK.Model
{
  public interface ITableBase
  {
    System.Collections.Generic.List<string> ColumnNames { get; set; }

    Matrix<object> Rows { get; set; }
  }
}
