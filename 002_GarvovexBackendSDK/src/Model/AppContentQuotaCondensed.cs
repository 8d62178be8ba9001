/*
 * Holds two long values, MaxFileSize and MaxLibrarySize, serialized under the given DataMember
 * names, with value equality, hashing and a diff built the same way as App's.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class AppContentQuotaCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "maxFileSize")]
        public long MaxFileSize { get; set; }

        [DataMember(Name = "maxLibrarySize")]
        public long MaxLibrarySize { get; set; }

        /// <summary>
        /// new Guid() is Guid.Empty; both limits start at -1, which Equals and GetDiff compare like
        /// any other value.
        /// </summary>
        public AppContentQuotaCondensed()
        {
            this.ID = new Guid();
            this.MaxFileSize = -1;
            this.MaxLibrarySize = -1;
        }

        #region Model Object Diff

        public override bool Equals(object obj)
        {
            AppContentQuotaCondensed i = obj as AppContentQuotaCondensed;

            return (i != null &&
                    base.Equals(i) &&
                    this.MaxFileSize.Equals(i.MaxFileSize) &&
                    this.MaxLibrarySize.Equals(i.MaxLibrarySize));
        }

        /// <summary>
        /// Uses the same two limits that Equals adds to the base comparison, each multiplied by 397
        /// before the XOR.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                    ((this.MaxFileSize.GetHashCode()) * 397) ^
                    ((this.MaxLibrarySize.GetHashCode()) * 397);
        }

        public static ModelObjectDiff GetDiff(AppContentQuotaCondensed x1, AppContentQuotaCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Both arguments must be non-null; ID, MaxFileSize and MaxLibrarySize each add an entry
        /// under the given path prefix only when they differ, and the same diff instance is
        /// returned.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AppContentQuotaCondensed x1, AppContentQuotaCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            if (!x1.MaxFileSize.Equals(x2.MaxFileSize))
                diff.Add(propertyNamePath + "MaxFileSize", new PropertyValues<long>(x1.MaxFileSize, x2.MaxFileSize));

            if (!x1.MaxLibrarySize.Equals(x2.MaxLibrarySize))
                diff.Add(propertyNamePath + "MaxLibrarySize", new PropertyValues<long>(x1.MaxLibrarySize, x2.MaxLibrarySize));

            return diff;
        }

        #endregion
    }
}
