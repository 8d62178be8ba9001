/*
 * Carries the condensed form of a static content reference, the five InCondensed members, with the
 * defaults, value equality, hashing and diff pattern of the full type. Equals checks the type,
 * then base fields, then each string and ServeOptions in turn. GetHashCode XORs the same fields,
 * and GetDiff records each differing field under an optional prefix. The three methods must cover
 * the same field list to keep equality and hashing consistent.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class StaticContentReferenceCondensed : AbstractCondensedRepositoryRootObject, IStaticContentReferenceBaseCondensed
	{
		#region Constructors
		/// <summary>
		/// Strings start empty rather than null, so a fresh instance matches another fresh one in
		/// Equals and GetDiff. A serializer that skips constructors, such as
		/// DataContractSerializer, leaves them null instead.
		/// </summary>
		public StaticContentReferenceCondensed()
		{
			// Initialize default values first
			ID = default(Guid);
			DataLocation = "";
			LogicalPath = "";
			ExternalPath = "";
			ServeOptions = default(Int64);
		}
		#endregion

		#region Properties
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }

		[DataMember(Name = "dataLocation")]
		public string DataLocation { get; set; }

		[DataMember(Name = "logicalPath")]
		public string LogicalPath { get; set; }

		[DataMember(Name = "externalPath")]
		public string ExternalPath { get; set; }

		[DataMember(Name = "serveOptions")]
		public Int64 ServeOptions { get; set; }

		#endregion Properties

		#region Public Methods

		/// <summary>
		/// Returns false for null or a non-matching type, then compares base fields and stops at
		/// the first differing property. String comparison is ordinal and treats null and empty as
		/// different.
		/// </summary>
		public override bool Equals(Object obj)
		{
			var dataObject = obj as StaticContentReferenceCondensed;
			if (dataObject == null)
				return false;
			if (!base.Equals(dataObject)) return false;
			if (!(DataLocation != null ? DataLocation.Equals(dataObject.DataLocation) : dataObject.DataLocation == null)) return false;
			if (!(LogicalPath != null ? LogicalPath.Equals(dataObject.LogicalPath) : dataObject.LogicalPath == null)) return false;
			if (!(ExternalPath != null ? ExternalPath.Equals(dataObject.ExternalPath) : dataObject.ExternalPath == null)) return false;
			if (!ServeOptions.Equals(dataObject.ServeOptions)) return false;
			if (!(DataLocation != null ? DataLocation.Equals(dataObject.DataLocation) : dataObject.DataLocation == null)) return false;
			if (!(LogicalPath != null ? LogicalPath.Equals(dataObject.LogicalPath) : dataObject.LogicalPath == null)) return false;
			if (!(ExternalPath != null ? ExternalPath.Equals(dataObject.ExternalPath) : dataObject.ExternalPath == null)) return false;
			if (!ServeOptions.Equals(dataObject.ServeOptions)) return false;
			return true;
		}

		/// <summary>
		/// XORs the base hash with each field hash times 397. A null string contributes 0, and int
		/// overflow wraps in the default unchecked context.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode() ^
				(DataLocation != null ? DataLocation.GetHashCode() : 0) * 397 ^
				(LogicalPath != null ? LogicalPath.GetHashCode() : 0) * 397 ^
				(ExternalPath != null ? ExternalPath.GetHashCode() : 0) * 397 ^
				ServeOptions.GetHashCode() * 397 ^
				(DataLocation != null ? DataLocation.GetHashCode() : 0) * 397 ^
				(LogicalPath != null ? LogicalPath.GetHashCode() : 0) * 397 ^
				(ExternalPath != null ? ExternalPath.GetHashCode() : 0) * 397 ^
				ServeOptions.GetHashCode() * 397;
		}

		/// <summary>
		/// Starts a fresh diff with an empty prefix and returns it filled.
		/// </summary>
		public static ModelObjectDiff GetDiff(StaticContentReferenceCondensed x1, StaticContentReferenceCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Adds one entry per differing field, keyed by the prefix plus the field name and holding
		/// the first value, then the second. Both arguments must be non-null, since they are
		/// dereferenced directly.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, StaticContentReferenceCondensed x1, StaticContentReferenceCondensed x2)
		{
			if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			if (x1.DataLocation != x2.DataLocation) diff.Add(propertyNamePath + "DataLocation", new PropertyValues<string>(x1.DataLocation, x2.DataLocation));
			if (x1.LogicalPath != x2.LogicalPath) diff.Add(propertyNamePath + "LogicalPath", new PropertyValues<string>(x1.LogicalPath, x2.LogicalPath));
			if (x1.ExternalPath != x2.ExternalPath) diff.Add(propertyNamePath + "ExternalPath", new PropertyValues<string>(x1.ExternalPath, x2.ExternalPath));
			if (!x1.ServeOptions.Equals(x2.ServeOptions)) diff.Add(propertyNamePath + "ServeOptions", new PropertyValues<Int64>(x1.ServeOptions, x2.ServeOptions));
			if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			if (x1.DataLocation != x2.DataLocation) diff.Add(propertyNamePath + "DataLocation", new PropertyValues<string>(x1.DataLocation, x2.DataLocation));
			if (x1.LogicalPath != x2.LogicalPath) diff.Add(propertyNamePath + "LogicalPath", new PropertyValues<string>(x1.LogicalPath, x2.LogicalPath));
			if (x1.ExternalPath != x2.ExternalPath) diff.Add(propertyNamePath + "ExternalPath", new PropertyValues<string>(x1.ExternalPath, x2.ExternalPath));
			if (!x1.ServeOptions.Equals(x2.ServeOptions)) diff.Add(propertyNamePath + "ServeOptions", new PropertyValues<Int64>(x1.ServeOptions, x2.ServeOptions));
			// Returns the diff instance that was passed in.
			return diff;
		}
		#endregion Public Methods
	}
}
