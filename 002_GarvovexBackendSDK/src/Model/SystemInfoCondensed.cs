/*
 * Carries the four SystemInfo fields kept in condensed form: ID, seed data version, product
 * version and default app version, with no audit fields. Equals and GetHashCode combine the base
 * comparison with the three version fields. GetDiff records each differing property, with its two
 * values, in a ModelObjectDiff keyed by the caller's prefix plus the property name.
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
    public class SystemInfoCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID
        {
            get;
            set;
        }

        [DataMember(Name = "seedDataVersion")]
        public Int64 SeedDataVersion
        {
            get;
            set;
        }

        [DataMember(Name = "productVersion")]
        public string ProductVersion
        {
            get;
            set;
        }

        [DataMember(Name = "defaultAppVersion")]
        public string DefaultAppVersion
        {
            get;
            set;
        }

        #region Public Constructors

        /// <summary>
        /// The version strings start empty rather than null, and SeedDataVersion stays 0.
        /// </summary>
        public SystemInfoCondensed()
        {
            ID = default(Guid);
			ProductVersion = "";
			DefaultAppVersion = "";

		}

        #endregion

        #region Util

		/// <summary>
		/// The as-cast rejects null and unrelated types. Beyond base.Equals, only the version
		/// fields are compared, strings ordinally, with two nulls equal and null unequal to "".
		/// </summary>
		public override bool Equals(Object obj)
        {
            SystemInfoCondensed entity = obj as SystemInfoCondensed;
			return entity != null && base.Equals(entity)
					&& SeedDataVersion.Equals(entity.SeedDataVersion)
					&& (ProductVersion == null ? entity.ProductVersion == null : ProductVersion.Equals(entity.ProductVersion))
					&& (DefaultAppVersion == null ? entity.DefaultAppVersion == null : DefaultAppVersion.Equals(entity.DefaultAppVersion))
					;
		}

		/// <summary>
		/// XORs the base hash with each version field's hash multiplied by 397. Null strings add 0,
		/// so objects that are equal under Equals also hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode() 
					^ SeedDataVersion.GetHashCode() * 397 
					^ (ProductVersion != null ? ProductVersion.GetHashCode() : 0) * 397 
					^ (DefaultAppVersion != null ? DefaultAppVersion.GetHashCode() : 0) * 397 
					;
		}

        #endregion

        #region ModelObjectDiff
        public static ModelObjectDiff GetDiff(SystemInfoCondensed value1, SystemInfoCondensed value2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, value1, value2);
        }

        /// <summary>
        /// Compares ID, SeedDataVersion, ProductVersion and DefaultAppVersion in turn and adds one
        /// entry for each mismatch. With an empty prefix and seed versions 3 and 4, the entry is
        /// "SeedDataVersion" with the values (3, 4). The prefix is joined without a separator, and
        /// both values must be non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, SystemInfoCondensed value1, SystemInfoCondensed value2)
        {
            if (!value1.ID.Equals(value2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(value1.ID, value2.ID));

            if (!value1.SeedDataVersion.Equals(value2.SeedDataVersion))
                diff.Add(propertyNamePath + "SeedDataVersion", new PropertyValues<System.Int64>(value1.SeedDataVersion, value2.SeedDataVersion));

            if (!(value1.ProductVersion == null ? value2.ProductVersion == null : value1.ProductVersion.Equals(value2.ProductVersion)))
                diff.Add(propertyNamePath + "ProductVersion", new PropertyValues<System.String>(value1.ProductVersion, value2.ProductVersion));

            if (!(value1.DefaultAppVersion == null ? value2.DefaultAppVersion == null : value1.DefaultAppVersion.Equals(value2.DefaultAppVersion)))
                diff.Add(propertyNamePath + "DefaultAppVersion", new PropertyValues<System.String>(value1.DefaultAppVersion, value2.DefaultAppVersion));
            
            return diff;
        }
        #endregion
    }
}
