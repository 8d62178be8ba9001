/*
 * Wraps only the ID of a table definition in a compact serializable form, with equality, hashing
 * and a diff. Equals and GetHashCode add nothing beyond a type check and the base class, and
 * GetDiff reports only an ID mismatch.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using System;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
    #region Begin TableDefinitionCondensed.cs
    [DataContract]
    public class TableDefinitionCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID {get; set;}

        public TableDefinitionCondensed()
        {
            ID = new Guid();
        }

        public override bool Equals(object obj)
        {
            var p = obj as TableDefinitionCondensed;
            // ID is not compared here directly; equality rests on base.Equals after the type
            // check, so null or an object not of this type returns false.
            return p != null && base.Equals(p);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public static ModelObjectDiff GetDiff(TableDefinitionCondensed x1, TableDefinitionCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        #region Internal supporting methods
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, TableDefinitionCondensed x1, TableDefinitionCondensed x2)
        {
            // Records an ID mismatch under propertyNamePath + "ID"; equal IDs leave the diff
            // unchanged.
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            return diff;
        }
        #endregion
    }
    #endregion
}
