/*
 * Holds the condensed settings form, serialized with only its ID, plus equality, hashing and a
 * diff limited to that ID. Equals and GetHashCode defer wholly to
 * AbstractCondensedRepositoryObject, because the chained true and the XOR with 0 change nothing.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK;
using Garvovex.Backend.SDK.Model;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;
using Garvovex.Backend.SDK.Model.Common;
 
namespace Garvovex.Backend.SDK.Model {
    [DataContract]
    public class RepositoryServiceSettingsCondensed : AbstractCondensedRepositoryObject {

        #region Properties

        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        #endregion



        #region Constructors

        public RepositoryServiceSettingsCondensed ( ) {
            ID = default( Guid );
        }
        
        #endregion



        #region Equals & GetHashCode
        public override bool Equals(object obj) {
            var that = obj as RepositoryServiceSettingsCondensed;

            // Identity rests on the base comparison alone; ID is not compared directly here.
            return that != null &&
                   base.Equals(that) &&

                    true;
        }


        public override int GetHashCode() {
            return base.GetHashCode()
                    ^

                    0;
        }
        #endregion


        #region GetDiff
        public static ModelObjectDiff GetDiff(RepositoryServiceSettingsCondensed x1, RepositoryServiceSettingsCondensed x2) {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// Both arguments must be non-null. A differing ID adds one entry keyed by propertyNamePath
        /// plus ID, and equal IDs leave the passed diff untouched.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, RepositoryServiceSettingsCondensed x1, RepositoryServiceSettingsCondensed x2) {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>( x1.ID, x2.ID ));

            return diff;
        }
        #endregion


    }
}
