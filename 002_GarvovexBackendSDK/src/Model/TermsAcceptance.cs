/*
 * Models a user's acceptance of terms for a license product level as a serializable repository
 * object. Equals requires the base comparison to pass, then compares the User by ID and the
 * ProductLevel. UserName and AcceptTime take no part in Equals, and GetHashCode uses the same
 * inputs as Equals. GetDiff reports a differing ID, dates, ModifiedByUserName, User reference and
 * ProductLevel under path-prefixed keys.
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
	public class TermsAcceptance : AbstractRepositoryRootObject
	{
[InCondensed]
[DataMember(Name="id")]
		public override Guid ID { get; set; }

[DataMember(Name="createdDate")]
		public override DateTime CreatedDate { get; set; }

[DataMember(Name="modifiedDate")]
		public override DateTime ModifiedDate { get; set; }

[DataMember(Name="modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

[DataMember(Name="user")]
		public User User { get; set; }

[DataMember(Name="productLevel")]
		public LicenseProductLevel ProductLevel { get; set; }

/// <summary>
/// UserName and AcceptTime carry InCondensed along with ID, and these three are exactly the
/// properties of TermsAcceptanceCondensed.
/// </summary>
[InCondensed]
[DataMember(Name="userName")]
		public string UserName { get; set; }

[InCondensed]
[DataMember(Name="acceptTime")]
		public DateTime AcceptTime { get; set; }

		/// <summary>
		/// User and ProductLevel are not set here, so they keep their type defaults. Strings start
		/// empty and dates start at DateTimeUtilities.SQLMinValue.
		/// </summary>
		public TermsAcceptance() {
			ID = default(Guid);
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			UserName = "";
			AcceptTime = DateTimeUtilities.SQLMinValue;
		}


        public override bool Equals(object obj)
        {
            var otherTermsAcceptance = obj as TermsAcceptance;
            if (otherTermsAcceptance == null) return false;
            if (!base.Equals(otherTermsAcceptance)) return false;
			// This is a null-aware User check by ID: both null passes, one null fails, and two
			// Users with different IDs fail.
			if(User != null ? (otherTermsAcceptance.User == null || !(User.ID.Equals(otherTermsAcceptance.User.ID))) : otherTermsAcceptance.User != null) return false;
			if(!(ProductLevel.Equals(otherTermsAcceptance.ProductLevel))) return false;
            return true;
        }
        public override int GetHashCode()
        {
            // Because * binds before ^, this is base ^ (userIdHash * 397) ^ (ProductLevel hash *
            // 397). A null User contributes 0.
            int result = base.GetHashCode() ^ (User != null ? User.ID.GetHashCode() : 0) * 397 ^ ProductLevel.GetHashCode() * 397;
            return result;
        }

        public static ModelObjectDiff GetDiff(TermsAcceptance x1, TermsAcceptance x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, TermsAcceptance x1, TermsAcceptance x2)
        {
            if (!(x1.ID.Equals(x2.ID))) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.CreatedDate.Equals(x2.CreatedDate))) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!(x1.ModifiedDate.Equals(x2.ModifiedDate))) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // A change between null and set is reported as "User.IsNull". Only two non-null Users
            // with unequal IDs produce a "User.ID" entry.
            if (x1.User != null && x2.User == null || x1.User == null && x2.User != null) diff.Add(propertyNamePath + "User.IsNull", new PropertyValues<bool>(x1.User == null, x2.User == null));
            else if (x1.User != null && x2.User != null && x1.User.ID != x2.User.ID) diff.Add(propertyNamePath + "User.ID", new PropertyValues<Guid>(x1.User.ID, x2.User.ID));
            // ProductLevel is compared with its own Equals. UserName and AcceptTime are not
            // diffed.
            if (!(x1.ProductLevel.Equals(x2.ProductLevel))) diff.Add(propertyNamePath + "ProductLevel", new PropertyValues<LicenseProductLevel>(x1.ProductLevel, x2.ProductLevel));
            return diff;
        }
    }
}
