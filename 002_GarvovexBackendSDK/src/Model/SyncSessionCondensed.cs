/*
 * Holds the minimal serialized form of a sync session, carrying only an ID under the data contract
 * name "id". Equality and hashing defer entirely to the base class after a type check. GetDiff
 * reports an ID change as a named entry in a ModelObjectDiff.
 */
using Garvovex.Backend.SDK.Abstraction;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework.Extensions.Base;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;
using Garvovex.Sense.ExtendedFramework.Generic;
using Garvovex.Sense.ExtendedFramework.Util;
using System;
using System.Dynamic;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class SyncSessionCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID
        {
            get;
            set;
        }

        #region Public Constructors

        public SyncSessionCondensed()
        {
            ID = default(Guid);
		}

        #endregion

        #region Util

		/// <summary>
		/// The as-cast yields null both for null and for objects of any other type, so those
		/// compare unequal before base.Equals runs; instances of subclasses pass the cast.
		/// </summary>
		public override bool Equals(Object obj)
        {
            SyncSessionCondensed entity = obj as SyncSessionCondensed;
			return entity != null && base.Equals(entity);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

        #endregion

        #region ModelObjectDiff
        public static ModelObjectDiff GetDiff(SyncSessionCondensed value1, SyncSessionCondensed value2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, value1, value2);
        }

        /// <summary>
        /// Appends to the caller's diff instead of creating one, so a containing object's diff can
        /// collect this object's changes. propertyNamePath is prepended with no separator, so a
        /// prefix of "Session." yields the key "Session.ID". Both values must be non-null, because
        /// their IDs are read directly.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, SyncSessionCondensed value1, SyncSessionCondensed value2)
        {
            if (!value1.ID.Equals(value2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(value1.ID, value2.ID));
            
            return diff;
        }
        #endregion
    }
}
