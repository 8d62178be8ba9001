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
    /// Tag data structure.
    /// </summary>
    [DataContract]
	public class Tag : AbstractRepositoryRootObject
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
		/// The name of the Tag.
		/// </summary>
		[InCondensed]
		[DataMember(Name = "name")]
		public string Name { get; set; }
        #endregion // Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Tag"/> class.
        /// </summary>
		public Tag()
		{
			// Dates start at DateTimeUtilities.SQLMinValue and Name starts empty, so two new tags
			// are equal and show no differences.
			ID = default(Guid);
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = string.Empty;

			Name = string.Empty;
		}
        #endregion // Constructors

        #region Methods

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current <see cref="Tag"/>.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with the current <see cref="Tag"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="object"/> is equal to the current
        /// <see cref="Tag"/>; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
			var other = obj as Tag;

			// Beyond the base comparison, only Name is checked, with ordinal string Equals. A null
			// Name matches only a null Name.
			return (other != null) &&
				base.Equals(other) &&
 				(Name != null ? Name.Equals(other.Name) : other.Name == null);
        }

        /// <summary>
        /// Serves as a hash function for a <see cref="Tag"/> object.
        /// </summary>
        /// <returns>A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a hash table.</returns>
        public override int GetHashCode()
        {
            // A null Name contributes 0. The Name hash is multiplied by 397 before the XOR with
            // the base hash.
            return  base.GetHashCode()
				^(Name != null ? Name.GetHashCode() : 0)*397;
        }

		public static ModelObjectDiff GetDiff(Tag x1, Tag x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Both tags must be non-null because they are dereferenced without checks. Each differing
		/// property adds an entry holding the old and new values, keyed by propertyNamePath plus
		/// the property name.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, Tag x1, Tag x2)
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

			return diff;
		}

        #endregion // Methods
    }
}
