/*
 * Holds the condensed repository-service form, which serializes only the ID, with equality,
 * hashing and a diff over that single member. Equals and GetHashCode add nothing beyond the base
 * class, and XOR with 0 leaves the base hash unchanged, so both rest on
 * AbstractCondensedRepositoryRootObject.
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
    public class RepositoryServiceCondensed : AbstractCondensedRepositoryRootObject {

        #region Properties

        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        #endregion



        #region Constructors

        public RepositoryServiceCondensed ( ) {
            ID = default( Guid );
        }
        
        #endregion



        #region Equals & GetHashCode
        public override bool Equals(object obj) {
            var that = obj as RepositoryServiceCondensed;

            // No member comparison follows the base call; the trailing true only closes the chain.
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
        public static ModelObjectDiff GetDiff(RepositoryServiceCondensed x1, RepositoryServiceCondensed x2) {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// Only ID is compared, so two instances with equal IDs leave the passed diff untouched. x1
        /// and x2 must be non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, RepositoryServiceCondensed x1, RepositoryServiceCondensed x2) {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>( x1.ID, x2.ID ));

            return diff;
        }
        #endregion


    }
}
