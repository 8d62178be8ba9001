/*
 * Carries column names and a row matrix like Table, but with no ID and no constructor, so both
 * properties start null until set or deserialized.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    #region TableBase
    [DataContract]
    public class TableBase : AbstractSchemaPathObject, ITableBase
    {
        [DataMember(Name = "columnNames")]
        public List<string> ColumnNames { get; set; }
        [DataMember(Name = "rows")]
        public Matrix<object> Rows { get; set; }
    }
    #endregion
}
