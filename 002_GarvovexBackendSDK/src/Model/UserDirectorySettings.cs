/*
 * Holds one named, categorised setting as a data-contract object with camelCase member names,
 * keeping a plain Value alongside a SecretValue and a Secret flag. The constructor replaces nulls
 * with empty strings and sets both dates to DateTimeUtilities.SQLMinValue, so two fresh instances
 * hold identical values for every property it sets. Equals and GetHashCode add this class's own
 * fields on top of the base class's result. GetDiff walks every property, including the audit
 * fields, and records each mismatch in a ModelObjectDiff under a path-prefixed name.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class UserDirectorySettings : AbstractRepositoryObject
	{
		/// <summary>
		/// ID is the only property here marked InCondensed, which matches
		/// UserDirectorySettingsCondensed carrying nothing but ID.
		/// </summary>
		[InCondensed]
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }

		[DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }

		[DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }

		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

		[DataMember(Name = "name")]
		public string Name { get; set; }

		[DataMember(Name = "category")]
		public string Category { get; set; }

		[DataMember(Name = "userDirectorySettingType")]
		public UserDirectorySettingTypeEnum UserDirectorySettingType { get; set; }

		[DataMember(Name = "secret")]
		public bool Secret { get; set; }

		[DataMember(Name = "value")]
		public string Value { get; set; }

		[DataMember(Name = "secretValue")]
		public string SecretValue { get; set; }

		/// <summary>
		/// SecretValue is not assigned here, so it starts as null. The comparisons below treat null
		/// and "" as different values.
		/// </summary>
		public UserDirectorySettings()
		{
			this.ID = default(Guid);
			this.CreatedDate = DateTimeUtilities.SQLMinValue;
			this.ModifiedDate = DateTimeUtilities.SQLMinValue;
			this.ModifiedByUserName = "";
			this.Name = "";
			this.Category = "";
			this.UserDirectorySettingType = UserDirectorySettingTypeEnum.String;
			this.Secret = false;
			this.Value = "";
		}

		/// <summary>
		/// Strings compare ordinally and case-sensitively through string.Equals, and a null on one
		/// side matches only a null on the other. ID, the dates and ModifiedByUserName are not
		/// compared here; anything they contribute comes from base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			UserDirectorySettings other = obj as UserDirectorySettings;
			return other != null && base.Equals(other)
				&& (this.Name == null ? other.Name == null : this.Name.Equals(other.Name))
				&& (this.Category == null ? other.Category == null : this.Category.Equals(other.Category))
				&& this.UserDirectorySettingType.Equals(other.UserDirectorySettingType)
				&& this.Secret.Equals(other.Secret)
				&& (this.Value == null ? other.Value == null : this.Value.Equals(other.Value))
				&& (this.SecretValue == null ? other.SecretValue == null : this.SecretValue.Equals(other.SecretValue));
		}

		/// <summary>
		/// Because * binds tighter than ^, each field's hash is multiplied by 397 on its own before
		/// being XORed in, and null strings contribute 0. The fields are the same ones Equals
		/// checks, so objects that are equal here hash alike when their base hashes also agree.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode()
				^ (this.Name != null ? this.Name.GetHashCode() : 0) * 397
				^ (this.Category != null ? this.Category.GetHashCode() : 0) * 397
				^ this.UserDirectorySettingType.GetHashCode() * 397
				^ this.Secret.GetHashCode() * 397
				^ (this.Value != null ? this.Value.GetHashCode() : 0) * 397
				^ (this.SecretValue != null ? this.SecretValue.GetHashCode() : 0) * 397;
		}

		/// <summary>
		/// Starts a fresh diff with an empty path, so keys come out bare, such as "Name" or
		/// "Value".
		/// </summary>
		public static ModelObjectDiff GetDiff(UserDirectorySettings x1, UserDirectorySettings x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Both arguments must be non-null, because x1.ID and x2.ID are read at once. Unlike
		/// Equals, this also checks the audit fields. It appends one entry per differing property
		/// in declaration order, keyed by propertyNamePath plus the property name; a prefix of
		/// "Settings." gives "Settings.Value". The same diff instance is returned.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, UserDirectorySettings x1, UserDirectorySettings x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
			if (!(x1.Category == null ? x2.Category == null : x1.Category.Equals(x2.Category)))
				diff.Add(propertyNamePath + "Category", new PropertyValues<string>(x1.Category, x2.Category));
			if (!x1.UserDirectorySettingType.Equals(x2.UserDirectorySettingType))
				diff.Add(propertyNamePath + "UserDirectorySettingType", new PropertyValues<UserDirectorySettingTypeEnum>(x1.UserDirectorySettingType, x2.UserDirectorySettingType));
			if (!x1.Secret.Equals(x2.Secret))
				diff.Add(propertyNamePath + "Secret", new PropertyValues<bool>(x1.Secret, x2.Secret));
			if (!(x1.Value == null ? x2.Value == null : x1.Value.Equals(x2.Value)))
				diff.Add(propertyNamePath + "Value", new PropertyValues<string>(x1.Value, x2.Value));
			if (!(x1.SecretValue == null ? x2.SecretValue == null : x1.SecretValue.Equals(x2.SecretValue)))
				diff.Add(propertyNamePath + "SecretValue", new PropertyValues<string>(x1.SecretValue, x2.SecretValue));
			return diff;
		}
	}
}
