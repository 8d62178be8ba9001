/*
 * Carries a table's ID, column names and rows as a serializable schema-path object; the
 * constructor creates empty collections so neither starts null.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using System.Collections.Generic;
using System;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class Table : AbstractSchemaPathObject, ITableBase
    {
        [DataMember(Name = "id")]
        public Guid Id { get; set; }
        [DataMember(Name = "columnNames")]
        public List<string> ColumnNames { get; set; }
        [DataMember(Name = "rows")]
        public Matrix<object> Rows { get; set; }

        public Table()
        {
            Id = new Guid();
            ColumnNames = new List<string>();
            Rows = new Matrix<object>();
        }
    }
}
