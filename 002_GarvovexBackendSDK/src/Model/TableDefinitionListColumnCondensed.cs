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
	public class TableDefinitionListColumnCondensed : AbstractCondensedRepositoryObject, ITableDefinitionColumnBaseCondensed
    {
		#region Properties
		/// <summary>
		/// Unique ID for the object.
		/// </summary> 
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
        #endregion // Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TableDefinitionListColumnCondensed"/> class.
        /// </summary>
		public TableDefinitionListColumnCondensed()
        {
			// Only the ID is carried, so a default instance holds the empty Guid.
			ID = default(Guid);
		}
        #endregion // Constructors

        #region Methods

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current <see cref="TableDefinitionListColumnCondensed"/>.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with the current <see cref="TableDefinitionListColumnCondensed"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="object"/> is equal to the current
        /// <see cref="TableDefinitionListColumnCondensed"/>; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
			var other = obj as TableDefinitionListColumnCondensed;

			// Equality comes entirely from the base class, since no extra fields are compared
			// here.
			return other != null && base.Equals(other);
        }

        /// <summary>
        /// Serves as a hash function for a <see cref="TableDefinitionListColumnCondensed"/> object.
        /// </summary>
        /// <returns>A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a hash table.</returns>
        public override int GetHashCode()
        {
            // Kept identical to the base so that it stays consistent with Equals.
            return base.GetHashCode();
        }

		/// <summary>
		/// Starts a fresh diff with an empty path, so the key is the bare "ID".
		/// </summary>
		public static ModelObjectDiff GetDiff(TableDefinitionListColumnCondensed x1, TableDefinitionListColumnCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Both arguments must be non-null. Only the ID is compared, and a mismatch is added under
		/// the propertyNamePath prefix.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, TableDefinitionListColumnCondensed x1, TableDefinitionListColumnCondensed x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

			return diff;
		}
        #endregion // Methods
    }
}
