/*
 * Models a named license user access group as a serializable repository object with value
 * equality, a matching hash and a field diff. Equals and GetHashCode both combine the base result
 * with Name. GetDiff lists each differing property with both of its values, under an optional key
 * prefix.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
	public class LicenseUserAccessGroup : AbstractRepositoryRootObject
	{
/// <summary>
/// ID and Name carry InCondensed, and they are also the only two properties of
/// LicenseUserAccessGroupCondensed.
/// </summary>
[InCondensed]
[DataMember(Name="id")]
		public override Guid ID { get; set; }

[DataMember(Name="createdDate")]
		public override DateTime CreatedDate { get; set; }

[DataMember(Name="modifiedDate")]
		public override DateTime ModifiedDate { get; set; }

[DataMember(Name="modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

[InCondensed]
[DataMember(Name="name")]
		public string Name { get; set; }

		/// <summary>
		/// Strings start empty and dates start at DateTimeUtilities.SQLMinValue, so a fresh
		/// instance has no null strings unless a setter assigns one later.
		/// </summary>
		public LicenseUserAccessGroup() {
			ID = default(Guid);
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			Name = "";
		}


        public override bool Equals(object obj)
        {
            var otherLicenseUserAccessGroup = obj as LicenseUserAccessGroup;
            if (otherLicenseUserAccessGroup == null) return false;
            if (!base.Equals(otherLicenseUserAccessGroup)) return false;
			// The Name check is null-safe, ordinal and case-sensitive: two null Names match, a
			// null and a non-null do not, and "Sales" differs from "sales".
			if(!(Name == null ? otherLicenseUserAccessGroup.Name == null : Name.Equals(otherLicenseUserAccessGroup.Name))) return false;
            return true;
        }
        public override int GetHashCode()
        {
            // Multiplication binds before XOR, so this is base ^ (nameHash * 397). With a base of
            // 5 and a name hash of 2, that is 5 ^ 794 = 799. A null Name adds nothing.
            int result = base.GetHashCode() ^ (Name != null ? Name.GetHashCode() : 0) * 397;
            return result;
        }

        public static ModelObjectDiff GetDiff(LicenseUserAccessGroup x1, LicenseUserAccessGroup x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Appends to the caller's diff instead of a new one and prefixes each key with
        /// propertyNamePath exactly as given, so a nesting caller supplies its own separator, as
        /// "Group." giving "Group.Name". Both x1 and x2 must be non-null, because their members are
        /// read without checks.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseUserAccessGroup x1, LicenseUserAccessGroup x2)
        {
            if (!(x1.ID.Equals(x2.ID))) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.CreatedDate.Equals(x2.CreatedDate))) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!(x1.ModifiedDate.Equals(x2.ModifiedDate))) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name))) diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            return diff;
        }
    }
}
