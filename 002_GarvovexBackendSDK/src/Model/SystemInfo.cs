/*
 * Models the system information record: seed data version, product version and default app
 * version, plus the audit fields inherited from the repository root, all serialized under
 * DataContract names. The constructor fills every string and date, so a fresh instance holds no
 * nulls. Equals and GetHashCode extend the base comparison with the three version fields. GetDiff
 * walks every property, including the audit fields, and records each mismatch in a ModelObjectDiff
 * keyed by property name. The four properties marked InCondensed are the same four that
 * SystemInfoCondensed carries.
 */
using Garvovex.Backend.SDK.Abstraction;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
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
    public class SystemInfo : AbstractRepositoryRootObject
    {
		[InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID
        {
            get;
            set;
        }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate
        {
            get;
            set;
        }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate
        {
            get;
            set;
        }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName
        {
            get;
            set;
        }

		[InCondensed]
        [DataMember(Name = "seedDataVersion")]
        public Int64 SeedDataVersion
        {
            get;
            set;
        }

		[InCondensed]
        [DataMember(Name = "productVersion")]
        public string ProductVersion
        {
            get;
            set;
        }

		[InCondensed]
        [DataMember(Name = "defaultAppVersion")]
        public string DefaultAppVersion
        {
            get;
            set;
        }

        #region Public Constructors

        /// <summary>
        /// Dates start at DateTimeUtilities.SQLMinValue rather than DateTime's own default. Strings
        /// start empty rather than null, and SeedDataVersion is left at 0.
        /// </summary>
        public SystemInfo()
        {
            ID = default(Guid);
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			ProductVersion = "";
			DefaultAppVersion = "";
		}

        #endregion

        #region Util

		/// <summary>
		/// Only SeedDataVersion, ProductVersion and DefaultAppVersion are compared here; the ID and
		/// audit fields count only as far as base.Equals compares them. Strings compare ordinally.
		/// Two nulls count as equal, while null and "" do not.
		/// </summary>
		public override bool Equals(Object obj)
        {
            SystemInfo entity = obj as SystemInfo;
			return entity != null && base.Equals(entity)
					&& SeedDataVersion.Equals(entity.SeedDataVersion)
					&& (ProductVersion == null ? entity.ProductVersion == null : ProductVersion.Equals(entity.ProductVersion))
					&& (DefaultAppVersion == null ? entity.DefaultAppVersion == null : DefaultAppVersion.Equals(entity.DefaultAppVersion))
					;
		}

		/// <summary>
		/// Because * binds tighter than ^, each field's hash is multiplied by 397 before it is
		/// XORed in. A null string contributes 0, which agrees with Equals treating two nulls as
		/// equal.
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
        public static ModelObjectDiff GetDiff(SystemInfo value1, SystemInfo value2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, value1, value2);
        }

        /// <summary>
        /// Checks ID, the three audit fields and the three version fields in that order, adding one
        /// entry with the old and new values for each mismatch. Strings follow the same null rules
        /// as Equals, so null against "" is reported as a change. Both values must be non-null.
        /// With a prefix of "Info.", a product version change is stored under
        /// "Info.ProductVersion".
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, SystemInfo value1, SystemInfo value2)
        {
            if (!value1.ID.Equals(value2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(value1.ID, value2.ID));

            if (!value1.CreatedDate.Equals(value2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(value1.CreatedDate, value2.CreatedDate));

            if (!value1.ModifiedDate.Equals(value2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(value1.ModifiedDate, value2.ModifiedDate));

            if (!(value1.ModifiedByUserName == null ? value2.ModifiedByUserName == null : value1.ModifiedByUserName.Equals(value2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<System.String>(value1.ModifiedByUserName, value2.ModifiedByUserName));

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
