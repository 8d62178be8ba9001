/*
 * Models one entry of a Selection, holding a Type string, an ObjectID and an ObjectName, with
 * serialization names, defaults, value equality, hashing and a diff. Selection matches items by
 * their ID and calls the internal GetDiff with an "Items[<id>]." prefix. Every key written here
 * therefore ends up nested under the owning selection.
 */
using Garvovex.Sense.Common.Types;
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class SelectionItem : AbstractRepositoryObject 
    {
        [InCondensedAttribute]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "objectID")]
        public Guid ObjectID { get; set; }

        [DataMember(Name = "objectName")]
        public string ObjectName { get; set; }

        /// <summary>
        /// Type and ObjectName start as empty strings, the dates start at
        /// DateTimeUtilities.SQLMinValue and the user name is empty; ObjectID keeps its type
        /// default.
        /// </summary>
        public SelectionItem()
        {
            ID = new Guid();
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            Type = "";
            ObjectName = "";
        }

        /// <summary>
        /// Beyond base.Equals, Type and ObjectName use null-safe ordinal string checks and ObjectID
        /// is compared by value. Selection.Equals calls this on each pair of items it joins by ID.
        /// </summary>
        public override bool Equals(object obj) 
        {
            var other = obj as SelectionItem;
            
            return other != null && base.Equals(other) && 
                (Type == null ? other.Type == null : Type.Equals(other.Type)) && 
                ObjectID.Equals(other.ObjectID) && 
                (ObjectName == null ? other.ObjectName == null : ObjectName.Equals(other.ObjectName));
        }

        public override int GetHashCode()
        {
            // Uses the same multiply-by-397-and-XOR scheme over exactly the fields Equals checks,
            // with null strings adding 0. Selection.GetHashCode folds this value into its own.
            return base.GetHashCode() ^ (Type != null ? Type.GetHashCode() : 0) * 397 ^ ObjectID.GetHashCode() * 397 ^ (ObjectName != null ? ObjectName.GetHashCode() : 0) * 397;
        }

        public static ModelObjectDiff GetDiff(SelectionItem x1, SelectionItem x2) 
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Called from Selection.GetDiff, propertyNamePath looks like "Items[&lt;id&gt;].", so a
        /// changed name is recorded as "Items[&lt;id&gt;].ObjectName". Called through the public
        /// overload, keys are bare property names. Both arguments must be non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, SelectionItem x1, SelectionItem x2) 
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            if (!(x1.Type == null ? x2.Type == null : x1.Type.Equals(x2.Type)))
                diff.Add(propertyNamePath + "Type", new PropertyValues<string>(x1.Type, x2.Type));

            if (!x1.ObjectID.Equals(x2.ObjectID))
                diff.Add(propertyNamePath + "ObjectID", new PropertyValues<Guid>(x1.ObjectID, x2.ObjectID));

            if (!(x1.ObjectName == null ? x2.ObjectName == null : x1.ObjectName.Equals(x2.ObjectName)))
                diff.Add(propertyNamePath + "ObjectName", new PropertyValues<string>(x1.ObjectName, x2.ObjectName));

            return diff;
        }
    }
}
