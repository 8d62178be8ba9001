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
    /// A embed table definition column.  The embed can only show database column information regarding
    /// the segregation of information.
    /// </summary>
    [DataContract]
	public class TableDefinitionListColumn : AbstractRepositoryObject, ITableDefinitionColumnBase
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

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TableDefinitionListColumn"/> class.
        /// </summary>
		public TableDefinitionListColumn()
		{
			// Dates start at DateTimeUtilities.SQLMinValue and strings at empty, so new instances
			// match field by field in Equals and GetDiff.
			ID = default(Guid);
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = string.Empty;

			Name = string.Empty;
			Definition = string.Empty;
		}
        #endregion // Constructors

        #region Methods

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current <see cref="TableDefinitionListColumn"/>.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with the current <see cref="TableDefinitionListColumn"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="object"/> is equal to the current
        /// <see cref="TableDefinitionListColumn"/>; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
			var other = obj as TableDefinitionListColumn;

			// Name and Definition are compared with ordinal string Equals, where a null only
			// matches a null. ColumnType is compared by enum value.
			return (other != null) &&
				base.Equals(other) &&
 				(Name != null ? Name.Equals(other.Name) : other.Name == null) &&
 				ColumnType.Equals(other.ColumnType) &&
 				(Definition != null ? Definition.Equals(other.Definition) : other.Definition == null) &&
				(Name != null ? Name.Equals(other.Name) : other.Name == null) &&
				ColumnType.Equals(other.ColumnType) &&
				(Definition != null ? Definition.Equals(other.Definition) : other.Definition == null);
        }

        /// <summary>
        /// Serves as a hash function for a <see cref="TableDefinitionListColumn"/> object.
        /// </summary>
        /// <returns>A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a hash table.</returns>
        public override int GetHashCode()
        {
            // Null strings contribute 0. Each field hash is multiplied by 397 before the XOR.
            return  base.GetHashCode()
				^(Name != null ? Name.GetHashCode() : 0)*397
 				^ColumnType.GetHashCode()*397
 				^(Definition != null ? Definition.GetHashCode() : 0)*397
				^ (Name != null ? Name.GetHashCode() : 0) * 397
				^ ColumnType.GetHashCode() * 397
				^ (Definition != null ? Definition.GetHashCode() : 0) * 397;
        }

		/// <summary>
		/// Starts a fresh diff with an empty path. When it is called from TableDefinitionColumn,
		/// the path is "List[&lt;id&gt;]." instead.
		/// </summary>
		public static ModelObjectDiff GetDiff(TableDefinitionListColumn x1, TableDefinitionListColumn x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Both arguments must be non-null. Entries accumulate in the given diff, and each key is
		/// propertyNamePath plus the property name.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, TableDefinitionListColumn x1, TableDefinitionListColumn x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

			if (!(x1.ModifiedByUserName != null ? x1.ModifiedByUserName.Equals(x2.ModifiedByUserName) : x2.ModifiedByUserName == null))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

			if (!(x1.Name != null ? x1.Name.Equals(x2.Name) : x2.Name == null))
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));

			if (!x1.ColumnType.Equals(x2.ColumnType))
				diff.Add(propertyNamePath + "ColumnType", new PropertyValues<ColumnTypeEnum>(x1.ColumnType, x2.ColumnType));

			if (!(x1.Definition != null ? x1.Definition.Equals(x2.Definition) : x2.Definition == null))
				diff.Add(propertyNamePath + "Definition", new PropertyValues<string>(x1.Definition, x2.Definition));
 
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

			if (!(x1.ModifiedByUserName != null ? x1.ModifiedByUserName.Equals(x2.ModifiedByUserName) : x2.ModifiedByUserName == null))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

			if (!(x1.Name != null ? x1.Name.Equals(x2.Name) : x2.Name == null))
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));

			if (!x1.ColumnType.Equals(x2.ColumnType))
				diff.Add(propertyNamePath + "ColumnType", new PropertyValues<ColumnTypeEnum>(x1.ColumnType, x2.ColumnType));

			if (!(x1.Definition != null ? x1.Definition.Equals(x2.Definition) : x2.Definition == null))
				diff.Add(propertyNamePath + "Definition", new PropertyValues<string>(x1.Definition, x2.Definition));

			return diff;
		}

        #endregion // Methods
    }
}
