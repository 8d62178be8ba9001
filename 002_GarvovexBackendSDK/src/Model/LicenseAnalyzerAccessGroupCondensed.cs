/*
 * Condensed access group holding only ID and Name, with the same Name-based equality, hashing and
 * diff logic as the full type.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Backend.SDK.Util;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Util;
using System;
using System.Runtime.Serialization;
namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class LicenseAnalyzerAccessGroupCondensed : AbstractCondensedRepositoryRootObject
	{

		[DataMember(Name = "id")]
		public override System.Guid ID { get; set; }

		[DataMember(Name = "name")]
		public string Name { get; set; }


		/// <summary>
		/// ID starts at Guid.Empty and Name at an empty string, so Name is non-null until something
		/// sets it.
		/// </summary>
		public LicenseAnalyzerAccessGroupCondensed()
		{
			ID = new System.Guid();
			Name = "";
		}
		#region Equals and hashcode
		public override bool Equals(Object obj)
		{
			LicenseAnalyzerAccessGroupCondensed objCondensed = obj as LicenseAnalyzerAccessGroupCondensed;
			// False for null or for another type; Name matches when both are null or equal under
			// ordinal comparison.
			return objCondensed != null && base.Equals(objCondensed) &&
			(Name == null ? objCondensed.Name == null : Name.Equals(objCondensed.Name));
		}

		public override int GetHashCode()
		{
			// A null Name adds 0, which leaves the base hash unchanged.
			return base.GetHashCode()
			^ ((Name != null) ? Name.GetHashCode() : 0) * 397;
		}
		#endregion

		#region Diff
		public static ModelObjectDiff GetDiff(LicenseAnalyzerAccessGroupCondensed x1, LicenseAnalyzerAccessGroupCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
		/// <summary>
		/// Checks only ID and Name, so it emits at most two entries. Both arguments must be
		/// non-null.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseAnalyzerAccessGroupCondensed x1, LicenseAnalyzerAccessGroupCondensed x2)
		{
			
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
			return diff;
		}
		#endregion

	}
}
