/*
 * Condensed form of WebExtensionLibrary holding ID, Name, Description and Image under the same
 * camelCase keys as the full class. The constructor starts each string empty rather than null.
 * Equals adds ordinal, null-aware comparisons of the three strings to base.Equals, and GetHashCode
 * mixes their hashes into the base hash. GetDiff records each differing property, ID included,
 * under a path-prefixed key.
 */
using System.Runtime.Serialization;
using System;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class WebExtensionLibraryCondensed : AbstractCondensedRepositoryRootObject
	{
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }

		[DataMember(Name = "name")]
		public string Name { get; set; }

		[DataMember(Name = "description")]
		public string Description { get; set; }

		[DataMember(Name = "image")]
		public string Image { get; set; }

		public WebExtensionLibraryCondensed()
		{
			this.ID = default(Guid);
			this.Name = "";
			this.Description = "";
			this.Image = "";
		}

		public override bool Equals(object obj)
		{
			WebExtensionLibraryCondensed other = obj as WebExtensionLibraryCondensed;
			return other != null && base.Equals(other)
				  && (this.Name == null ? other.Name == null : this.Name.Equals(other.Name))
				  && (this.Description == null ? other.Description == null : this.Description.Equals(other.Description))
				  && (this.Image == null ? other.Image == null : this.Image.Equals(other.Image));
		}

		/// <summary>
		/// Uses the same three strings as Equals, each multiplied by 397 before the XOR, with 0 for
		/// null. Objects equal here therefore get equal hashes whenever their base hashes match.
		/// </summary>
		public override int GetHashCode()
		{
			return
				base.GetHashCode()
					^ (this.Name != null ? this.Name.GetHashCode() : 0) * 397
					^ (this.Description != null ? this.Description.GetHashCode() : 0) * 397
					^ (this.Image != null ? this.Image.GetHashCode() : 0) * 397;
		}

		public static ModelObjectDiff GetDiff(WebExtensionLibraryCondensed x1, WebExtensionLibraryCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Both arguments must be non-null. Unlike Equals, this compares ID directly. With an empty
		/// prefix, a changed name is recorded under "Name" with x1's value followed by x2's value.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, WebExtensionLibraryCondensed x1, WebExtensionLibraryCondensed x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
			if (!(x1.Description == null ? x2.Description == null : x1.Description.Equals(x2.Description)))
				diff.Add(propertyNamePath + "Description", new PropertyValues<string>(x1.Description, x2.Description));
			if (!(x1.Image == null ? x2.Image == null : x1.Image.Equals(x2.Image)))
				diff.Add(propertyNamePath + "Image", new PropertyValues<string>(x1.Image, x2.Image));
			return diff;
		}
	}
}
