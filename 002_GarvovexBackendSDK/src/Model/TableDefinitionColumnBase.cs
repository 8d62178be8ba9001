using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// A embed table definition column base.  The embed can only show database column information regarding
    /// the segregation of information.
    /// </summary>
    [DataContract]
	public class TableDefinitionColumnBase : AbstractRepositoryRootObject, ITableDefinitionColumnBase
    {
		#region Properties

		/// <summary>
		/// Unique ID for the object.
		/// </summary> 
		[InCondensed]
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }

		/// <summary>
		/// Created date of the object.
		/// </summary>
		[DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }

		/// <summary>
		/// Modified date of the object.
		/// </summary>
		[DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }

		/// <summary>
		/// Modified user name of the object.
		/// </summary>
		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

		/// <summary>
		/// The name of the table displayed as an embed result.
		/// </summary>
		[DataMember(Name = "name")]
		public string Name { get; set; }

		/// <summary>
		/// The type of the column for the embed result.
		/// </summary>
		[DataMember(Name = "columnType")]
		public ColumnTypeEnum ColumnType { get; set; }

		/// <summary>
		/// The type of the definition for the embed result.
		/// </summary>
		[DataMember(Name = "definition")]
		public string Definition { get; set; }
        #endregion // Properties

    }
}
