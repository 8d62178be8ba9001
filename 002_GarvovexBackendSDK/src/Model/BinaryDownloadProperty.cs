/*
 * Holds a name and value pair as a repository object with audit fields, serialized as a data
 * contract. The constructor avoids null strings, and Equals and GetHashCode add Name and Value to
 * the base comparison. The GetDiff overloads list the members that differ; the public one starts
 * from an empty diff with no prefix.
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
    public class BinaryDownloadProperty : AbstractRepositoryObject
    {
        #region General

        /// <summary>
        /// ID and Name carry [InCondensed] and are exactly the two members that
        /// BinaryDownloadPropertyCondensed declares.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "id")] public override Guid ID { get; set; }
        [DataMember(Name = "createdDate")] public override DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")] public override DateTime ModifiedDate { get; set; }
        [DataMember(Name = "modifiedByUserName")] public override string ModifiedByUserName { get; set; }

        #endregion

        [InCondensed]
        [DataMember(Name = "name")] public string Name { get; set; }
        [DataMember(Name = "value")] public string Value { get; set; }


        /// <summary>
        /// Both dates start at DateTimeUtilities.SQLMinValue and all three strings start empty, so
        /// comparing two newly built instances with GetDiff yields no entries.
        /// </summary>
        public BinaryDownloadProperty()
        {
            ID = Guid.Empty;
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            Name = "";
            Value = "";
        }

        #region Equals and GetHashCode implementation

        /// <summary>
        /// Only Name and Value are checked here; ID, the two dates and ModifiedByUserName are left
        /// to base.Equals. An argument that is null or not a BinaryDownloadProperty gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as BinaryDownloadProperty;
            return other != null && base.Equals(other) &&
                   (Name == null ? other.Name == null : Name.Equals(other.Name)) &&
                   (Value == null ? other.Value == null : Value.Equals(other.Value));
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^ (Name != null ? Name.GetHashCode() : 0) * 397 ^
                   (Value != null ? Value.GetHashCode() : 0) * 397;
        }

        #endregion

        public static ModelObjectDiff GetDiff(BinaryDownloadProperty x1, BinaryDownloadProperty x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Unlike Equals, this compares ID and the audit fields directly, in declaration order.
        /// Each key is propertyNamePath plus the member name; for example, an empty path and a
        /// differing Value give the key Value. A null x1 or x2 throws on the first read.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath,
            BinaryDownloadProperty x1, BinaryDownloadProperty x2)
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
            if (!(x1.Value == null ? x2.Value == null : x1.Value.Equals(x2.Value)))
                diff.Add(propertyNamePath + "Value", new PropertyValues<string>(x1.Value, x2.Value));
            return diff;
        }
    }
}
