/*
 * Condensed form of a name and value property, carrying only ID and Name as data contract members.
 * Equals, GetHashCode and GetDiff each add Name to what the base class or the ID check
 * contributes.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class BinaryDownloadPropertyCondensed : AbstractCondensedRepositoryObject
    {
        #region General

        [DataMember(Name = "id")] public override Guid ID { get; set; }

        #endregion

        [DataMember(Name = "name")] public string Name { get; set; }


        public BinaryDownloadPropertyCondensed()
        {
            ID = Guid.Empty;
            Name = "";
        }

        #region Equals and GetHashCode implementation

        public override bool Equals(object obj)
        {
            var other = obj as BinaryDownloadPropertyCondensed;
            return other != null && base.Equals(other) &&
                   (Name == null ? other.Name == null : Name.Equals(other.Name));
        }

        public override int GetHashCode()
        {
            // Name's hash is multiplied by 397 before the XOR. A null Name adds 0, which leaves
            // just the base hash.
            return base.GetHashCode() ^ (Name != null ? Name.GetHashCode() : 0) * 397;
        }

        #endregion

        public static ModelObjectDiff GetDiff(BinaryDownloadPropertyCondensed x1, BinaryDownloadPropertyCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Adds an ID entry and a Name entry only where they differ. A null Name on one side and an
        /// empty string on the other still counts as a difference.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath,
            BinaryDownloadPropertyCondensed x1, BinaryDownloadPropertyCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            return diff;
        }
    }
}
