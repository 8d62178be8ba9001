/*
 * Holds a temporary content record: owner, expiration date, serve-once flag, DataLocation, BlobId,
 * Size, FileName, data type, logical and external paths, cache policy and ServeOptions, each
 * serialized under a camelCase DataMember name. The constructor sets every string to "" and every
 * date to DateTimeUtilities.SQLMinValue, so fresh instances carry no null strings. Equals and
 * GetHashCode look at Owner only through its ID and leave ID and the audit fields to the base
 * class. GetDiff compares those fields itself and writes one entry per differing property into a
 * ModelObjectDiff, keyed by property name behind an optional path prefix.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Under DataContract only members that carry DataMember are serialized; every property here
    /// carries one, so all of them appear under the quoted names.
    /// </summary>
    [DataContract]
    public class TempContent : AbstractRepositoryRootObject, IStaticContentReferenceBase
    {

        /// <summary>
        /// The properties marked InCondensed (ID, DataLocation, LogicalPath, ExternalPath,
        /// ServeOptions) are exactly the set that TempContentCondensed declares.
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

        /// <summary>
        /// Owner is a full User reference, but equality, hashing and diffing read only its ID. Two
        /// Owner objects with the same ID and other differing fields therefore count as the same.
        /// </summary>
        [DataMember(Name = "owner")]
        public User Owner { get; set; }

        [DataMember(Name = "expirationDate")]
        public DateTime ExpirationDate { get; set; }

        [DataMember(Name = "serveOnce")]
        public bool ServeOnce { get; set; }

        [InCondensed]
        [DataMember(Name = "dataLocation")]
        public String DataLocation { get; set; }

        [DataMember(Name = "blobId")]
        public Guid BlobId { get; set; }

        [DataMember(Name = "size")]
        public long Size { get; set; }

        [DataMember(Name = "fileName")]
        public string FileName { get; set; }

        [DataMember(Name = "staticContentDataType")]
        public StaticContentDataTypeEnum StaticContentDataType { get; set; }

        [InCondensed]
        [DataMember(Name = "logicalPath")]
        public String LogicalPath { get; set; }

        [InCondensed]
        [DataMember(Name = "externalPath")]
        public String ExternalPath { get; set; }

        [DataMember(Name = "cachePolicy")]
        public CachePolicyEnum CachePolicy { get; set; }

        /// <summary>
        /// ServeOptions is held as a plain long and is compared and diffed numerically; this class
        /// gives no meaning to its bits.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "serveOptions")]
        public long ServeOptions { get; set; }

        /// <summary>
        /// Owner and CachePolicy are left unset, so Owner starts as null; Equals, GetHashCode and
        /// GetDiff all accept a null Owner.
        /// </summary>
        public TempContent()
            : base()
        {
            this.ID = Guid.Empty;
            // All three dates start at the same DateTimeUtilities.SQLMinValue, so GetDiff between
            // two freshly built instances records no entries at all.
            this.CreatedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedByUserName = "";
            this.ExpirationDate = DateTimeUtilities.SQLMinValue;
            this.ServeOnce = false;
            this.DataLocation = "";
            // Size starts at -1, not 0, so a fresh instance differs in Size from one that records
            // a zero length.
            this.Size = -1;
            this.FileName = "";
            this.StaticContentDataType = StaticContentDataTypeEnum.File;
            this.LogicalPath = "";
            this.ExternalPath = "";
            this.ServeOptions = 0;
        }

        /// <summary>
        /// The &amp;&amp; chain stops at the first false term, so a null or non-TempContent obj
        /// returns false before any property of o is read. An instance of a derived type still
        /// passes the as cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            TempContent o = obj as TempContent;
            // Owner matches when both are null, or when both are set with equal IDs; one null and
            // one set is unequal. Strings compare ordinally, and null equals only null. ID and the
            // created, modified and modified-by fields are not compared here and are left to
            // base.Equals.
            return o != null &&
                base.Equals(o) &&
            (Owner == null ? o.Owner == null : o.Owner != null && Owner.ID.Equals(o.Owner.ID)) &&
            ExpirationDate.Equals(o.ExpirationDate) &&
            ServeOnce.Equals(o.ServeOnce) &&
                    (DataLocation == null ? o.DataLocation == null : DataLocation.Equals(o.DataLocation)) &&
            BlobId.Equals(o.BlobId) &&
            Size.Equals(o.Size) &&
            (FileName == null ? o.FileName == null : FileName.Equals(o.FileName)) &&
            StaticContentDataType.Equals(o.StaticContentDataType) &&
            (LogicalPath == null ? o.LogicalPath == null : LogicalPath.Equals(o.LogicalPath)) &&
            (ExternalPath == null ? o.ExternalPath == null : ExternalPath.Equals(o.ExternalPath)) &&
            CachePolicy.Equals(o.CachePolicy) &&
            ServeOptions.Equals(o.ServeOptions) &&
                    (DataLocation == null ? o.DataLocation == null : DataLocation.Equals(o.DataLocation)) &&
            BlobId.Equals(o.BlobId) &&
            Size.Equals(o.Size) &&
            (FileName == null ? o.FileName == null : FileName.Equals(o.FileName)) &&
            StaticContentDataType.Equals(o.StaticContentDataType) &&
            (LogicalPath == null ? o.LogicalPath == null : LogicalPath.Equals(o.LogicalPath)) &&
            (ExternalPath == null ? o.ExternalPath == null : ExternalPath.Equals(o.ExternalPath)) &&
            CachePolicy.Equals(o.CachePolicy) &&
            ServeOptions.Equals(o.ServeOptions)
            ;
        }

        /// <summary>
        /// Owner contributes only its ID hash and null strings contribute 0, which keeps the hash
        /// in line with the rules Equals uses for a match. The products wrap on overflow in the
        /// default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            return
                base.GetHashCode() ^
                ((Owner != null ? Owner.ID.GetHashCode() : 0) * 397) ^
            (ExpirationDate.GetHashCode() * 397) ^
            (ServeOnce.GetHashCode() * 397) ^
                    ((DataLocation != null ? DataLocation.GetHashCode() : 0) * 397) ^
            (BlobId.GetHashCode() * 397) ^
            (Size.GetHashCode() * 397) ^
            ((FileName != null ? FileName.GetHashCode() : 0) * 397) ^
            (StaticContentDataType.GetHashCode() * 397) ^
            ((LogicalPath != null ? LogicalPath.GetHashCode() : 0) * 397) ^
            ((ExternalPath != null ? ExternalPath.GetHashCode() : 0) * 397) ^
            (CachePolicy.GetHashCode() * 397) ^
            (ServeOptions.GetHashCode() * 397) ^
                    ((DataLocation != null ? DataLocation.GetHashCode() : 0) * 397) ^
            (BlobId.GetHashCode() * 397) ^
            (Size.GetHashCode() * 397) ^
            ((FileName != null ? FileName.GetHashCode() : 0) * 397) ^
            (StaticContentDataType.GetHashCode() * 397) ^
            ((LogicalPath != null ? LogicalPath.GetHashCode() : 0) * 397) ^
            ((ExternalPath != null ? ExternalPath.GetHashCode() : 0) * 397) ^
            (CachePolicy.GetHashCode() * 397) ^
            (ServeOptions.GetHashCode() * 397)
            ;
        }

        /// <summary>
        /// Starts a fresh ModelObjectDiff with no prefix, so keys are bare property names such as
        /// "Size".
        /// </summary>
        public static ModelObjectDiff GetDiff(TempContent x1, TempContent x2)
        {
            return TempContent.GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// x1 and x2 must be non-null, since their properties are read without checks. Entries go
        /// into the caller's diff, so several objects can be compared into one result under
        /// distinct prefixes; for example, "Content." gives "Content.Size".
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, TempContent x1, TempContent x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            // ModifiedByUserName null on x1 and "" on x2 counts as a change, because null equals
            // only null.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // Owner is reported in one of two forms. When exactly one side is null, "Owner.IsNull"
            // holds the two null flags, for example (false, true) when only x2 lacks an owner.
            // When both are set with different IDs, "Owner.ID" holds the two IDs. Both null adds
            // nothing.
            if ((x1.Owner != null && x2.Owner == null) || (x1.Owner == null && x2.Owner != null))
                diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<bool>(x1.Owner == null, x2.Owner == null));
            else if (x1.Owner != null && x2.Owner != null && !x1.Owner.ID.Equals(x2.Owner.ID))
                diff.Add(propertyNamePath + "Owner.ID", new PropertyValues<Guid>(x1.Owner.ID, x2.Owner.ID));
            if (!x1.ExpirationDate.Equals(x2.ExpirationDate))
                diff.Add(propertyNamePath + "ExpirationDate", new PropertyValues<DateTime>(x1.ExpirationDate, x2.ExpirationDate));
            if (!x1.ServeOnce.Equals(x2.ServeOnce))
                diff.Add(propertyNamePath + "ServeOnce", new PropertyValues<bool>(x1.ServeOnce, x2.ServeOnce));
            if (!(x1.DataLocation == null ? x2.DataLocation == null : x1.DataLocation.Equals(x2.DataLocation)))
                diff.Add(propertyNamePath + "DataLocation", new PropertyValues<String>(x1.DataLocation, x2.DataLocation));
            if (!x1.BlobId.Equals(x2.BlobId))
                diff.Add(propertyNamePath + "BlobId", new PropertyValues<Guid>(x1.BlobId, x2.BlobId));
            // Because Size starts at -1, comparing a fresh instance with one whose Size is 1024
            // gives a "Size" entry holding (-1, 1024).
            if (!x1.Size.Equals(x2.Size))
                diff.Add(propertyNamePath + "Size", new PropertyValues<long>(x1.Size, x2.Size));
            if (!(x1.FileName == null ? x2.FileName == null : x1.FileName.Equals(x2.FileName)))
                diff.Add(propertyNamePath + "FileName", new PropertyValues<string>(x1.FileName, x2.FileName));
            if (!x1.StaticContentDataType.Equals(x2.StaticContentDataType))
                diff.Add(propertyNamePath + "StaticContentDataType", new PropertyValues<StaticContentDataTypeEnum>(x1.StaticContentDataType, x2.StaticContentDataType));
            if (!(x1.LogicalPath == null ? x2.LogicalPath == null : x1.LogicalPath.Equals(x2.LogicalPath)))
                diff.Add(propertyNamePath + "LogicalPath", new PropertyValues<String>(x1.LogicalPath, x2.LogicalPath));
            if (!(x1.ExternalPath == null ? x2.ExternalPath == null : x1.ExternalPath.Equals(x2.ExternalPath)))
                diff.Add(propertyNamePath + "ExternalPath", new PropertyValues<String>(x1.ExternalPath, x2.ExternalPath));
            if (!x1.CachePolicy.Equals(x2.CachePolicy))
                diff.Add(propertyNamePath + "CachePolicy", new PropertyValues<CachePolicyEnum>(x1.CachePolicy, x2.CachePolicy));
            if (!x1.ServeOptions.Equals(x2.ServeOptions))
                diff.Add(propertyNamePath + "ServeOptions", new PropertyValues<long>(x1.ServeOptions, x2.ServeOptions));
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            if (!(x1.DataLocation == null ? x2.DataLocation == null : x1.DataLocation.Equals(x2.DataLocation)))
                diff.Add(propertyNamePath + "DataLocation", new PropertyValues<String>(x1.DataLocation, x2.DataLocation));
            if (!x1.BlobId.Equals(x2.BlobId))
                diff.Add(propertyNamePath + "BlobId", new PropertyValues<Guid>(x1.BlobId, x2.BlobId));
            if (!x1.Size.Equals(x2.Size))
                diff.Add(propertyNamePath + "Size", new PropertyValues<long>(x1.Size, x2.Size));
            if (!(x1.FileName == null ? x2.FileName == null : x1.FileName.Equals(x2.FileName)))
                diff.Add(propertyNamePath + "FileName", new PropertyValues<string>(x1.FileName, x2.FileName));
            if (!x1.StaticContentDataType.Equals(x2.StaticContentDataType))
                diff.Add(propertyNamePath + "StaticContentDataType", new PropertyValues<StaticContentDataTypeEnum>(x1.StaticContentDataType, x2.StaticContentDataType));
            if (!(x1.LogicalPath == null ? x2.LogicalPath == null : x1.LogicalPath.Equals(x2.LogicalPath)))
                diff.Add(propertyNamePath + "LogicalPath", new PropertyValues<String>(x1.LogicalPath, x2.LogicalPath));
            if (!(x1.ExternalPath == null ? x2.ExternalPath == null : x1.ExternalPath.Equals(x2.ExternalPath)))
                diff.Add(propertyNamePath + "ExternalPath", new PropertyValues<String>(x1.ExternalPath, x2.ExternalPath));
            if (!x1.CachePolicy.Equals(x2.CachePolicy))
                diff.Add(propertyNamePath + "CachePolicy", new PropertyValues<CachePolicyEnum>(x1.CachePolicy, x2.CachePolicy));
            if (!x1.ServeOptions.Equals(x2.ServeOptions))
                diff.Add(propertyNamePath + "ServeOptions", new PropertyValues<long>(x1.ServeOptions, x2.ServeOptions));


            // The same diff instance that was passed in is returned, holding whatever entries it
            // had before this call plus the new ones.
            return diff;
        }
    }
}
