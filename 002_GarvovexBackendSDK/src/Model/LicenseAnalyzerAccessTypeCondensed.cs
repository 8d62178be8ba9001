/*
 * Condensed access type holding only ID. Its equality and hash code come entirely from the base
 * class, and its diff checks ID alone.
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
	public class LicenseAnalyzerAccessTypeCondensed : AbstractCondensedRepositoryRootObject
	{

		[DataMember(Name = "id")]
		public override System.Guid ID { get; set; }


		/// <summary>
		/// ID starts at Guid.Empty.
		/// </summary>
		public LicenseAnalyzerAccessTypeCondensed()
		{
			ID = new System.Guid();
		}
		#region Equals and hashcode
		public override bool Equals(Object obj)
		{
			LicenseAnalyzerAccessTypeCondensed objCondensed = obj as LicenseAnalyzerAccessTypeCondensed;
			// Adds no fields of its own, so any two instances the base class treats as equal are
			// equal here as well.
			return objCondensed != null && base.Equals(objCondensed);

		}

		public override int GetHashCode()
		{
			return base.GetHashCode()
			;
		}
		#endregion

		#region Diff
		public static ModelObjectDiff GetDiff(LicenseAnalyzerAccessTypeCondensed x1, LicenseAnalyzerAccessTypeCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
		/// <summary>
		/// Emits at most one entry, keyed propertyNamePath + "ID". Both arguments must be non-null.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseAnalyzerAccessTypeCondensed x1, LicenseAnalyzerAccessTypeCondensed x2)
		{
			
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			return diff;
		}
		#endregion

	}
}
