/*
 * Condensed form of UserDirectorySettings that carries only the ID, serialised as "id". Equality
 * and hashing defer entirely to the base class, and GetDiff adds at most one entry, "ID" with the
 * given path prefix, and only when the two IDs differ.
 */
using System.Runtime.Serialization;
using System;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class UserDirectorySettingsCondensed : AbstractCondensedRepositoryObject
	{
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }

		public UserDirectorySettingsCondensed()
		{
			this.ID = default(Guid);
		}

		public override bool Equals(object obj)
		{
			UserDirectorySettingsCondensed other = obj as UserDirectorySettingsCondensed;
			return other != null && base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static ModelObjectDiff GetDiff(UserDirectorySettingsCondensed x1, UserDirectorySettingsCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Both arguments must be non-null, and the diff passed in is the one returned.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, UserDirectorySettingsCondensed x1, UserDirectorySettingsCondensed x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			return diff;
		}
	}
}
