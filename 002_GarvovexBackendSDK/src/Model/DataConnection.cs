/*
 * Holds a stored data connection (name, connection string, type, engine object id, credentials,
 * log-on mode, architecture), with its owner, custom properties and tags, and gives it value-based
 * equality, a matching hash and a field-by-field diff. The data-member names set the serialized
 * form. Equals and GetHashCode test the same fields, and both reduce Owner and Tags to IDs, so
 * objects that compare equal also hash alike. GetDiff walks the same fields in a fixed order and
 * adds one entry to a ModelObjectDiff for each difference, passing nested custom properties to
 * CustomPropertyValue.GetDiff under an indexed path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// The lowercase names in DataMember, such as "connectionstring", are the serialized keys, so
    /// renaming a property leaves the wire format unchanged but editing a Name string changes it.
    /// </summary>
    [DataContract]
    public class DataConnection : AbstractRepositoryRootObject
    {
        /// <summary>
        /// Exactly the InCondensed properties (ID, Name, Connectionstring, Type, EngineObjectId,
        /// Username, Password, LogOn, Architecture) also appear on DataConnectionCondensed.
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

        [DataMember(Name = "customProperties")]
        public List<CustomPropertyValue> CustomProperties { get; set; }

        [DataMember(Name = "owner")]
        public User Owner { get; set; }

        [InCondensed]
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [InCondensed]
        [DataMember(Name = "connectionstring")]
        public string Connectionstring { get; set; }

        [InCondensed]
        [DataMember(Name = "type")]
        public string Type { get; set; }

        [InCondensed]
        [DataMember(Name = "engineObjectId")]
        public string EngineObjectId { get; set; }

        [InCondensed]
        [DataMember(Name = "username")]
        public string Username { get; set; }

        [InCondensed]
        [DataMember(Name = "password")]
        public string Password { get; set; }

        [InCondensed]
        [DataMember(Name = "logOn")]
        public LogOnEnum LogOn { get; set; }

        [InCondensed]
        [DataMember(Name = "architecture")]
        public ArchitectureEnum Architecture { get; set; }

        [DataMember(Name = "tags")]
        public List<Tag> Tags { get; set; }

        /// <summary>
        /// Strings start empty and both lists start empty, so a new instance passes the non-null
        /// branches of Equals and GetDiff; ID starts as Guid.Empty, the dates as
        /// DateTimeUtilities.SQLMinValue, and the two enums keep their default values.
        /// </summary>
        public DataConnection()
        {
            ID = default(Guid);
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            CustomProperties = new List<CustomPropertyValue>();
            Name = "";
            Connectionstring = "";
            Type = "";
            EngineObjectId = "";
            Username = "";
            Tags = new List<Tag>();
        }

        /// <summary>
        /// Fails fast on null or a different type through the as-cast, then delegates to
        /// base.Equals before comparing this class's own fields with null-aware checks.
        /// </summary>
        public override bool Equals(object obj)
        {
            var o = obj as DataConnection;
            // The list checks first demand equal counts, then full-outer-join the lists on ID and
            // require every pair to have both sides; for example [A,B] against [B,C] has equal
            // counts but yields (A,none), so they differ. Custom properties must also be Equals
            // pairwise, while tags match on ID alone and Owner on Owner.ID alone.
            return o != null
                 && base.Equals(o)
                 && (CustomProperties == null ? o.CustomProperties == null : o.CustomProperties != null && CustomProperties.Count == o.CustomProperties.Count && CustomProperties.FullOuterJoin(o.CustomProperties, p => p.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right)))
                 && (Owner == null ? o.Owner == null : o.Owner != null && Owner.ID.Equals(o.Owner.ID))
                 && (Name == null ? o.Name == null : Name.Equals(o.Name))
                 && (Connectionstring == null ? o.Connectionstring == null : Connectionstring.Equals(o.Connectionstring))
                 && (Type == null ? o.Type == null : Type.Equals(o.Type))
                 && (EngineObjectId == null ? o.EngineObjectId == null : EngineObjectId.Equals(o.EngineObjectId))
                 && (Username == null ? o.Username == null : Username.Equals(o.Username))
                 && (Password == null ? o.Password == null : Password.Equals(o.Password))
                 && (LogOn.Equals(o.LogOn))
                 && (Architecture.Equals(o.Architecture))
                 && (Tags == null ? o.Tags == null : o.Tags != null && Tags.Count == o.Tags.Count && Tags.FullOuterJoin(o.Tags, p => p.ID).All(y => y.Left != null && y.Right != null));
        }

        /// <summary>
        /// Combines the base hash with the hash of each compared field times 397, using XOR; a null
        /// reference field contributes 0.
        /// </summary>
        public override int GetHashCode()
        {
            // Each list is folded with XOR, so order does not matter: [A,B] and [B,A] give the
            // same value, as Equals requires, because its join ignores order. Tags and Owner hash
            // only their IDs, matching what Equals compares.
            return base.GetHashCode()
                 ^ (CustomProperties == null ? 0 : CustomProperties.Aggregate(0, (y, z) => y ^ (z.GetHashCode() * 397)))
                 ^ (Owner == null ? 0 : Owner.ID.GetHashCode() * 397)
                 ^ (Name == null ? 0 : Name.GetHashCode() * 397)
                 ^ (Connectionstring == null ? 0 : Connectionstring.GetHashCode() * 397)
                 ^ (Type == null ? 0 : Type.GetHashCode() * 397)
                 ^ (EngineObjectId == null ? 0 : EngineObjectId.GetHashCode() * 397)
                 ^ (Username == null ? 0 : Username.GetHashCode() * 397)
                 ^ (Password == null ? 0 : Password.GetHashCode() * 397)
                 ^ (LogOn.GetHashCode() * 397)
                 ^ (Architecture.GetHashCode() * 397)
                 ^ (Tags == null ? 0 : Tags.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode() * 397)));
        }

        /// <summary>
        /// Starts a diff at the root with an empty path prefix, so keys come out as "Name",
        /// "Tags.DiffCount" and so on.
        /// </summary>
        public static ModelObjectDiff GetDiff(DataConnection x1, DataConnection x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Adds entries to the caller's diff, with every key prefixed by propertyNamePath, so a
        /// parent object can nest this diff under its own path. Both x1 and x2 are dereferenced at
        /// once and must not be null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, DataConnection x1, DataConnection x2)
        {
            // Unlike Equals, which hands these four fields to base.Equals, the diff compares ID,
            // the two dates and ModifiedByUserName itself.
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            // When only one side is null, a single IsNull entry records both null flags and the
            // item-level comparison below is skipped.
            if ((x1.CustomProperties != null && x2.CustomProperties == null) || (x1.CustomProperties == null && x2.CustomProperties != null))
                diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<Boolean>(x1.CustomProperties == null, x2.CustomProperties == null));

            if (x1.CustomProperties != null && x2.CustomProperties != null)
            {
                // Joined pairs are split into matched (both sides present) and unmatched groups.
                // For x1 IDs [A,B] and x2 IDs [B,C], B is diffed under "CustomProperties[B]." and
                // one DiffCount entry records (1,1): one item only on the left, one only on the
                // right.
                foreach (var group in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => x.Left != null && x.Right != null))
                {
                    if (group.Key)
                        group.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right));
                    else
                        diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<Int32>(group.Count(m => m.Left != null), group.Count(m => m.Right != null)));
                }
            }

            // A null mismatch is reported as Owner.IsNull; only when both owners exist are their
            // IDs compared, and no other owner field is diffed.
            if ((x1.Owner != null && x2.Owner == null) || (x1.Owner == null && x2.Owner != null))
                diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<Boolean>(x1.Owner == null, x2.Owner == null));
            else if (x1.Owner != null && x2.Owner != null && !x1.Owner.ID.Equals(x2.Owner.ID))
                diff.Add(propertyNamePath + "Owner.ID", new PropertyValues<Guid>(x1.Owner.ID, x2.Owner.ID));

            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));

            if (!(x1.Connectionstring == null ? x2.Connectionstring == null : x1.Connectionstring.Equals(x2.Connectionstring)))
                diff.Add(propertyNamePath + "Connectionstring", new PropertyValues<string>(x1.Connectionstring, x2.Connectionstring));

            if (!(x1.Type == null ? x2.Type == null : x1.Type.Equals(x2.Type)))
                diff.Add(propertyNamePath + "Type", new PropertyValues<string>(x1.Type, x2.Type));

            if (!(x1.EngineObjectId == null ? x2.EngineObjectId == null : x1.EngineObjectId.Equals(x2.EngineObjectId)))
                diff.Add(propertyNamePath + "EngineObjectId", new PropertyValues<string>(x1.EngineObjectId, x2.EngineObjectId));

            if (!(x1.Username == null ? x2.Username == null : x1.Username.Equals(x2.Username)))
                diff.Add(propertyNamePath + "Username", new PropertyValues<string>(x1.Username, x2.Username));

            if (!(x1.Password == null ? x2.Password == null : x1.Password.Equals(x2.Password)))
                diff.Add(propertyNamePath + "Password", new PropertyValues<string>(x1.Password, x2.Password));

            // Enum fields are compared with Equals and stored with their enum type in
            // PropertyValues.
            if (!x1.LogOn.Equals(x2.LogOn))
                diff.Add(propertyNamePath + "LogOn", new PropertyValues<LogOnEnum>(x1.LogOn, x2.LogOn));

            if (!x1.Architecture.Equals(x2.Architecture))
                diff.Add(propertyNamePath + "Architecture", new PropertyValues<ArchitectureEnum>(x1.Architecture, x2.Architecture));

            // Tags get the same null-mismatch handling as custom properties.
            if ((x1.Tags != null && x2.Tags == null) || (x1.Tags == null && x2.Tags != null))
                diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<Boolean>(x1.Tags == null, x2.Tags == null));

            if (x1.Tags != null && x2.Tags != null)
            {
                // Only tags whose ID appears on one side alone are kept; tags present on both
                // sides are never compared further, so a DiffCount entry is the only tag-level
                // result.
                var diffT = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
                if (diffT.Count > 0)
                    diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<Int32>(diffT.Count(m => m.Left != null), diffT.Count(m => m.Right != null)));
            }

            // Returns the same diff instance it was given, so nested calls keep adding to one
            // shared result.
            return diff;
        }
    }
}
