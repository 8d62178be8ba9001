using System;
using System.Collections.Generic;
using System.Linq;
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
	public class TableDefinitionColumn : AbstractRepositoryObject, ITableDefinitionColumnBase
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
		/// The objects contained in the <see cref="TableDefinitionListColumn"/>.
		/// </summary>
		[DataMember(Name = "list")]
        public List<TableDefinitionListColumn> List { get; set; }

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
        /// Initializes a new instance of the <see cref="TableDefinitionColumn"/> class.
        /// </summary>
		public TableDefinitionColumn()
		{
			// Dates start at DateTimeUtilities.SQLMinValue and strings at empty. Two freshly built
			// instances therefore match on these fields in Equals and produce no entries for them
			// in GetDiff.
			ID = default(Guid);
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = string.Empty;

			// List starts empty rather than null. Equals then takes the count-and-join branch, and
			// GetDiff compares members instead of reporting "List.IsNull".
			List = new List<TableDefinitionListColumn>();
			Name = string.Empty;
			Definition = string.Empty;
		}
        #endregion // Constructors

        #region Methods

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current <see cref="TableDefinitionColumn"/>.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with the current <see cref="TableDefinitionColumn"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="object"/> is equal to the current
        /// <see cref="TableDefinitionColumn"/>; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
			var other = obj as TableDefinitionColumn;

			// Lists compare by content, not order. Two null lists are equal, and a null list never
			// equals a non-null one. Otherwise the counts must match, and every ID from the full
			// outer join must be present on both sides with equal elements.
			return (other != null) &&
				base.Equals(other) &&
				((List == null && other.List == null) || 
					(List != null && other.List != null && List.Count == other.List.Count &&
 List.FullOuterJoin(other.List, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right)))) &&
 				(Name != null ? Name.Equals(other.Name) : other.Name == null) &&
 				ColumnType.Equals(other.ColumnType) &&
 				(Definition != null ? Definition.Equals(other.Definition) : other.Definition == null) &&
				(Name != null ? Name.Equals(other.Name) : other.Name == null) &&
				ColumnType.Equals(other.ColumnType) &&
				(Definition != null ? Definition.Equals(other.Definition) : other.Definition == null);
        }

        /// <summary>
        /// Serves as a hash function for a <see cref="TableDefinitionColumn"/> object.
        /// </summary>
        /// <returns>A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a hash table.</returns>
        public override int GetHashCode()
        {
            // Each list element's hash is multiplied by 397 and XORed in, so element order does
            // not change the result, as in Equals. A null list and an empty list both contribute
            // 0.
            return  base.GetHashCode()
				^ (List != null ? List.Aggregate(0, (y, z) => y^z.GetHashCode()*397) : 0)
 				^(Name != null ? Name.GetHashCode() : 0)*397
 				^ColumnType.GetHashCode()*397
 				^(Definition != null ? Definition.GetHashCode() : 0)*397
				^ (Name != null ? Name.GetHashCode() : 0) * 397
				^ ColumnType.GetHashCode() * 397
				^ (Definition != null ? Definition.GetHashCode() : 0) * 397;
        }

		/// <summary>
		/// Starts a fresh diff with an empty path, so keys come out bare, such as "Name" or
		/// "List.DiffCount".
		/// </summary>
		public static ModelObjectDiff GetDiff(TableDefinitionColumn x1, TableDefinitionColumn x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Both x1 and x2 must be non-null because they are dereferenced without checks. Entries
		/// are added to the given diff, with each key prefixed by propertyNamePath, which a caller
		/// passes ending in a dot.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, TableDefinitionColumn x1, TableDefinitionColumn x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

			if (!(x1.ModifiedByUserName != null ? x1.ModifiedByUserName.Equals(x2.ModifiedByUserName) : x2.ModifiedByUserName == null))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

			// This fires only when exactly one side is null, and member-level comparison is then
			// skipped.
			if ((x1.List == null && x2.List != null) || (x1.List != null && x2.List == null))
				diff.Add(propertyNamePath + "List.IsNull", new PropertyValues<bool>(x1.List == null, x2.List == null));

			if (x1.List != null && x2.List != null)
			{
				// Members are paired by ID and split into matched and unmatched groups. Each
				// matched pair recurses under the path "List[<id>].". All unmatched members
				// together add one "List.DiffCount" entry holding the left-only and right-only
				// counts. For example, IDs A,B,C against B,C,D recurse for B and C and record
				// DiffCount (1, 1).
				foreach (var x in from x in x1.List.FullOuterJoin(x2.List, x => x.ID)
								  group x by x.Left != null && x.Right != null)
				{
					if (x.Key)
						x.ToList().ForEach(match => TableDefinitionListColumn.GetDiff(diff, propertyNamePath + "List[" + match.Left.ID + "].", match.Left, match.Right));
					else
						diff.Add(propertyNamePath + "List.DiffCount", new PropertyValues<int>(x.Count(m => m.Left != null), x.Count(m => m.Right != null)));
				}
			}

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
