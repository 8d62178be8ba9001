using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Repository record for a file or directory in the repo folder. Equality, hashing and GetDiff
    /// cover the same properties and must be changed together.
    /// </summary>
    [DataContract]
    public class FileReference : AbstractRepositoryRootObject
    {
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
        /// All files are located in the repo folder somewhere. The location is the path within the repo folder. Does not
        /// include a drive or any folders above the repo folder. For example on a node that has the repo folder as a conf setting, then C:\ProgramData\Garvovex\Sense\Repository\Exported Content\folder1\file1.txt is the full path 
        /// of a particular repo object with backing file. In this case the location is checked as folder1\file1.txt 
        /// </summary>
        [InCondensed]
        [DataMember(Name = "location")]
        public string Location { get; set; }

        /// <summary>
        /// The size of the file in bytes. Set to -1 if the file or directory does not exist.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "size")]
        public long Size { get; set; }

        /// <summary>
        /// Hash of the entire file or directory contents, represented as a hex string.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "hash")]
        public string Hash { get; set; }

        /// <summary>
        /// Defines in which direction a file will be synced. 
        /// </summary>
        [DataMember(Name = "syncDirection")]
        public SyncDirectionEnum SyncDirection { get; set; }

        /// <summary>
        /// Indicates the file type, for example generic or folder.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "fileType")]
        public FileTypeEnum FileType { get; set; }

        /// <summary>
        /// Size starts at -1, the documented "does not exist" value, so a fresh reference never
        /// claims an empty existing file. FileType is left at its enum default.
        /// </summary>
        public FileReference()
        {
            this.ID = Guid.Empty;
            this.CreatedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedByUserName = "";
            this.Location = "";
            // Zero would mean an existing empty file, so -1 is used instead.
            this.Size = -1;
            this.Hash = "";
            this.SyncDirection = SyncDirectionEnum.BiDirectional;
        }

        public override bool Equals(object obj)
        {
            // Location and Hash are compared with ordinal, case-sensitive string equality. Paths
            // that differ only in letter case are therefore unequal.
            var target = (obj as FileReference);
            return target != null
            && base.Equals(target)
            && ((this.Location == null) ? (target.Location == null) : this.Location.Equals(target.Location))
            && this.Size.Equals(target.Size)
            && ((this.Hash == null) ? (target.Hash == null) : this.Hash.Equals(target.Hash))
            && this.SyncDirection.Equals(target.SyncDirection)
            && this.FileType.Equals(target.FileType);
        }

        public override int GetHashCode()
        {
            // Every field is multiplied by the same 397 before XOR, so equal values in two fields
            // can cancel each other. This only lowers hash quality and does not affect
            // correctness.
            return base.GetHashCode()
                ^ ((this.Location == null ? 0 : this.Location.GetHashCode()) * 397)
                ^ (this.Size.GetHashCode() * 397)
                ^ ((this.Hash == null ? 0 : this.Hash.GetHashCode()) * 397)
                ^ (this.SyncDirection.GetHashCode() * 397)
                ^ (this.FileType.GetHashCode() * 397)
                ;
        }

        public static ModelObjectDiff GetDiff(FileReference x1, FileReference x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// Reports each differing scalar as an old/new value pair under the path prefix. Neither
        /// object may be null. Reports follow the same field order as Equals.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, FileReference x1, FileReference x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

            if (((x1.ModifiedByUserName == null) ? (x2.ModifiedByUserName != null) : !x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            if (((x1.Location == null) ? (x2.Location != null) : !x1.Location.Equals(x2.Location)))
                diff.Add(propertyNamePath + "Location", new PropertyValues<string>(x1.Location, x2.Location));

            // A change from -1 to a size, or back, also records a file appearing or disappearing.
            if (!x1.Size.Equals(x2.Size))
                diff.Add(propertyNamePath + "Size", new PropertyValues<long>(x1.Size, x2.Size));

            if (((x1.Hash == null) ? (x2.Hash != null) : !x1.Hash.Equals(x2.Hash)))
                diff.Add(propertyNamePath + "Hash", new PropertyValues<string>(x1.Hash, x2.Hash));

            if (!x1.SyncDirection.Equals(x2.SyncDirection))
                diff.Add(propertyNamePath + "SyncDirection", new PropertyValues<SyncDirectionEnum>(x1.SyncDirection, x2.SyncDirection));

            if (!x1.FileType.Equals(x2.FileType))
                diff.Add(propertyNamePath + "FileType", new PropertyValues<FileTypeEnum>(x1.FileType, x2.FileType));

            return diff;
        }
    }
}
