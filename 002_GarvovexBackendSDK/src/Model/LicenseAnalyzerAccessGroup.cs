/*
 * Named access group stored as a repository root object with audit dates and a modifier name.
 * Equals and GetHashCode add Name to the base class comparison. GetDiff compares ID, both dates,
 * the modifier name and Name directly, and records each mismatch as an old/new pair keyed by
 * property path.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Backend.SDK.Util;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Util;
using System;
using System.Runtime.Serialization;
namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class LicenseAnalyzerAccessGroup : AbstractRepositoryRootObject
	{

		/// <summary>
		/// ID and Name carry InCondensedAttribute, and they are exactly the two members that
		/// LicenseAnalyzerAccessGroupCondensed holds.
		/// </summary>
		[InCondensedAttribute]
		[DataMember(Name = "id")]
		public override System.Guid ID { get; set; }

		[DataMember(Name = "createdDate")]
		public override System.DateTime CreatedDate { get; set; }

		[DataMember(Name = "modifiedDate")]
		public override System.DateTime ModifiedDate { get; set; }

		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

		[InCondensedAttribute]
		[DataMember(Name = "name")]
		public string Name { get; set; }


		/// <summary>
		/// Dates start at DateTimeUtilities.SQLMinValue and strings start empty, so a new instance
		/// has no null string fields. ID starts at Guid.Empty.
		/// </summary>
		public LicenseAnalyzerAccessGroup()
		{
			ID = new System.Guid();
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			Name = "";
		}
		#region Equals and hashcode
		public override bool Equals(Object obj)
		{
			LicenseAnalyzerAccessGroup objCondensed = obj as LicenseAnalyzerAccessGroup;
			// Name uses ordinal, case-sensitive equality, so two groups whose names differ only in
			// letter case are unequal.
			return objCondensed != null && base.Equals(objCondensed) &&
			(Name == null ? objCondensed.Name == null : Name.Equals(objCondensed.Name));
		}

		public override int GetHashCode()
		{
			// A null Name contributes 0, and the hash then equals base.GetHashCode().
			return base.GetHashCode()
			^ ((Name != null) ? Name.GetHashCode() : 0) * 397;
		}
		#endregion

		#region Diff
		/// <summary>
		/// Starts an empty diff with no prefix, so keys come out as plain names such as "Name".
		/// </summary>
		public static ModelObjectDiff GetDiff(LicenseAnalyzerAccessGroup x1, LicenseAnalyzerAccessGroup x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
		/// <summary>
		/// Both instances must be non-null. The prefix is joined with no separator, so a nested
		/// caller has to supply its own trailing dot.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseAnalyzerAccessGroup x1, LicenseAnalyzerAccessGroup x2)
		{
			
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
			return diff;
		}
		#endregion

	}
}
