/*
 * Data-contract models for a scheduler service and its settings, each paired with a condensed form
 * that carries only an ID. Every type sets defaults in its constructor and supplies Equals,
 * GetHashCode and two GetDiff overloads. The public GetDiff starts an empty ModelObjectDiff with
 * an empty path. The internal one appends entries under a dotted path prefix, so a parent can
 * recurse into a child: SchedulerService into SchedulerServiceSettings, then into
 * SchedulerServiceSettingsLogVerbosity, and into each CustomPropertyValue. A null on one side only
 * is recorded as an "IsNull" entry, and lists are matched by element ID through a full outer join.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model {
	[DataContract]
	public class SchedulerService : AbstractRepositoryRootObject {
		[InCondensed]
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
	
		[DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }
	
		[DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }
	
		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }
	
		[DataMember(Name = "customProperties")]
		public List<CustomPropertyValue> CustomProperties { get; set; }
	
		[DataMember(Name = "serverNodeConfiguration")]
		public ServerNodeConfiguration ServerNodeConfiguration { get; set; }
	
		[DataMember(Name = "settings")]
		public SchedulerServiceSettings Settings { get; set; }
	
		[DataMember(Name = "tags")]
		public List<Tag> Tags { get; set; }
	
		/// <summary>
		/// Fills every member except ServerNodeConfiguration, which stays null. Equals, GetHashCode
		/// and GetDiff all handle that null case.
		/// </summary>
		public SchedulerService() {
			ID = default(Guid);
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			CustomProperties = new List<CustomPropertyValue>();
			Settings = new SchedulerServiceSettings();
			Tags = new List<Tag>();
		}
	
	
		/// <summary>
		/// Two lists count as equal when they have the same size and every joined ID pair has both
		/// sides present and equal. Element order does not matter. ServerNodeConfiguration is
		/// compared only by its ID. Tags are compared only by which IDs are present, not by their
		/// contents, so tags {A,B} and {B,A} match.
		/// </summary>
		public override bool Equals(object obj) {
			var toCompare = obj as SchedulerService;
			return toCompare != null
				&& base.Equals(toCompare)
				&&
				(CustomProperties == null 
					? (toCompare.CustomProperties == null) 
					: ((toCompare.CustomProperties != null)
							&& (CustomProperties.Count == toCompare.CustomProperties.Count)
							&& (EnumerableExtensions.FullOuterJoin(CustomProperties, toCompare.CustomProperties, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right)))))
				&& (ServerNodeConfiguration == null
						? (toCompare.ServerNodeConfiguration == null)
						: (toCompare.ServerNodeConfiguration != null && ServerNodeConfiguration.ID.Equals(toCompare.ServerNodeConfiguration.ID)))
				&& (Settings == null ? toCompare.Settings == null : Settings.Equals(toCompare.Settings))
				&& (Tags == null
							? (toCompare.Tags == null)
							: ((toCompare.Tags != null)
							&& (Tags.Count == toCompare.Tags.Count)
							&& (EnumerableExtensions.FullOuterJoin(Tags, toCompare.Tags, y => y.ID).All(y => y.Left != null && y.Right != null))));
		}
	
		/// <summary>
		/// Each list term XORs every element's hash times 397, so reordering a list leaves the hash
		/// unchanged, matching the order-blind Equals. Tags and ServerNodeConfiguration contribute
		/// only their IDs, the same parts Equals looks at.
		/// </summary>
		public override int GetHashCode() {
			return base.GetHashCode() 
				^ 
				(CustomProperties != null ? CustomProperties.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)
				^
				((ServerNodeConfiguration != null ? ServerNodeConfiguration.ID.GetHashCode() : 0) * 397)
				^
				((Settings != null ? Settings.GetHashCode() : 0) * 397)
				^
				(Tags != null ? Tags.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0);
		}
	
		/// <summary>
		/// Entry point that compares two whole objects from the root, with no path prefix.
		/// </summary>
		public static ModelObjectDiff GetDiff(SchedulerService x1, SchedulerService x2) {
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
	
		/// <summary>
		/// The prefix is concatenated directly onto each property name, so a nested caller passes
		/// one ending in "." (for example "Settings."). Both arguments are dereferenced at once, so
		/// neither may be null.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, SchedulerService x1, SchedulerService x2) {
			if (!x1.ID.Equals(x2.ID)) {
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			}
			if (!x1.CreatedDate.Equals(x2.CreatedDate)) {
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));
			}
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) {
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			}
			// When both names are null no entry is added; when only x1's is null, the x2 side
			// decides.
			if (x1.ModifiedByUserName != null ? !x1.ModifiedByUserName.Equals(x2.ModifiedByUserName) : x2.ModifiedByUserName != null) {
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<System.String>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			}
			// Only a null on one side is recorded here, as a pair of flags. When both lists are
			// present the next block compares their elements.
			if ((x1.CustomProperties == null && x2.CustomProperties != null) || (x1.CustomProperties != null && x2.CustomProperties == null)) {
				diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null ? true : false, x2.CustomProperties == null ? true : false));
			}
			if (x1.CustomProperties != null && x2.CustomProperties != null) {
				// Joined pairs are split into matched IDs (key true) and IDs present on one side
				// only (key false). For example, x1 IDs {a,b} against x2 IDs {b,c}: b recurses
				// under "CustomProperties[b].", while a and c give a single DiffCount entry of (1
				// left-only, 1 right-only).
				foreach (var change in EnumerableExtensions.FullOuterJoin(x1.CustomProperties, x2.CustomProperties, x => x.ID).GroupBy(y => y.Left != null && y.Right != null)) {
					if (change.Key) {
						change.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right));
					} else {
						diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(change.Count(m => m.Left != null), change.Count(m => m.Right != null)));
					}
				}
			}
			// Only the configuration's ID is diffed, not its other members. The else-if runs only
			// when both sides are non-null.
			if ((x1.ServerNodeConfiguration == null && x2.ServerNodeConfiguration != null) || (x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration == null)) {
				diff.Add(propertyNamePath + "ServerNodeConfiguration.IsNull", new PropertyValues<bool>(x1.ServerNodeConfiguration == null ? true : false, x2.ServerNodeConfiguration == null ? true : false));
			} else if (x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration != null) {
				if (!x1.ServerNodeConfiguration.ID.Equals(x2.ServerNodeConfiguration.ID)) {
					diff.Add(propertyNamePath + "ServerNodeConfiguration.ID", new PropertyValues<Guid>(x1.ServerNodeConfiguration.ID, x2.ServerNodeConfiguration.ID));
				}
			}
			// When both sides have settings, their differences are written under the "Settings."
			// prefix, so paths read like "Settings.EngineTimeout".
			if ((x1.Settings == null && x2.Settings != null) || (x1.Settings != null && x2.Settings == null)) {
				diff.Add(propertyNamePath + "Settings.IsNull", new PropertyValues<bool>(x1.Settings == null ? true : false, x2.Settings == null ? true : false));
			} else if (x1.Settings != null && x2.Settings != null) {
				SchedulerServiceSettings.GetDiff(diff, propertyNamePath + "Settings.", x1.Settings, x2.Settings);
			}
			if ((x1.Tags == null && x2.Tags != null) || (x1.Tags != null && x2.Tags == null)) {
				diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null ? true : false, x2.Tags == null ? true : false));
			}
			if (x1.Tags != null && x2.Tags != null) {
				// Only tags whose ID appears on one side are kept. Tags present on both sides are
				// not compared further, matching Equals.
				var diffSet0 = EnumerableExtensions.FullOuterJoin(x1.Tags, x2.Tags, x => x.ID).Where(x => (x.Left == null || x.Right == null)).ToList();
				// A DiffCount entry is added only when at least one tag is unmatched.
				if (diffSet0.Count > 0) {
					diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(diffSet0.Count(y => y.Left != null), diffSet0.Count(y => y.Right != null)));
				}
			}
			return diff;
		}
	}

	/// <summary>
	/// Condensed form holding just the ID. Equals and GetHashCode defer entirely to the base class,
	/// while GetDiff reports only an ID change.
	/// </summary>
	[DataContract]
	public class SchedulerServiceCondensed : AbstractCondensedRepositoryRootObject {
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
	
		public SchedulerServiceCondensed() {
			ID = default(Guid);
		}
	
		public override bool Equals(object obj) {
			var toCompare = obj as SchedulerServiceCondensed;
			return toCompare != null && base.Equals(toCompare);
		}
	
		public override int GetHashCode() {
			return base.GetHashCode();
		}
	
		public static ModelObjectDiff GetDiff(SchedulerServiceCondensed x1, SchedulerServiceCondensed x2) {
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
	
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, SchedulerServiceCondensed x1, SchedulerServiceCondensed x2) {
			if (!x1.ID.Equals(x2.ID)) {
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			}
			return diff;
		}
	}
	
	/// <summary>
	/// Settings for a scheduler service, embedded in SchedulerService and diffed from there under
	/// the "Settings." path.
	/// </summary>
	[DataContract]
	public class SchedulerServiceSettings : AbstractRepositoryObject {
		[InCondensed]
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
	
		[DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }
	
		[DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }
	
		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }
	
		[DataMember(Name = "schedulerServiceType")]
		public SchedulerServiceTypeEnum SchedulerServiceType { get; set; }
	
		[DataMember(Name = "maxConcurrentEngines")]
		public Int32 MaxConcurrentEngines { get; set; }
	
		[DataMember(Name = "engineTimeout")]
		public Int32 EngineTimeout { get; set; }
	
		[DataMember(Name = "logVerbosity")]
		public SchedulerServiceSettingsLogVerbosity LogVerbosity { get; set; }
	
		/// <summary>
		/// Defaults are a Slave type, 4 concurrent engines, a timeout of 30 and a non-null
		/// LogVerbosity, so a freshly built object never takes the LogVerbosity IsNull branch.
		/// </summary>
		public SchedulerServiceSettings() {
			ID = default(Guid);
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			SchedulerServiceType = SchedulerServiceTypeEnum.Slave;
			MaxConcurrentEngines = 4;
			EngineTimeout = 30;
			LogVerbosity = new SchedulerServiceSettingsLogVerbosity();
		}
	
	
		/// <summary>
		/// Compares the three value fields directly and delegates LogVerbosity to its own Equals
		/// once the null cases are settled.
		/// </summary>
		public override bool Equals(object obj) {
			var toCompare = obj as SchedulerServiceSettings;
			return toCompare != null
				&& base.Equals(toCompare)
				&& SchedulerServiceType.Equals(toCompare.SchedulerServiceType)
				&& MaxConcurrentEngines.Equals(toCompare.MaxConcurrentEngines)
				&& EngineTimeout.Equals(toCompare.EngineTimeout)
				&& (LogVerbosity == null ? toCompare.LogVerbosity == null : LogVerbosity.Equals(toCompare.LogVerbosity));
		}
	
		public override int GetHashCode() {
			return base.GetHashCode() 
				^ 
				(SchedulerServiceType.GetHashCode() * 397)
				^
				(MaxConcurrentEngines.GetHashCode() * 397)
				^
				(EngineTimeout.GetHashCode() * 397)
				^
				((LogVerbosity != null ? LogVerbosity.GetHashCode() : 0) * 397);
		}
	
		public static ModelObjectDiff GetDiff(SchedulerServiceSettings x1, SchedulerServiceSettings x2) {
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
	
		/// <summary>
		/// Scalar fields are compared with Equals, so each difference gives one entry holding both
		/// values.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, SchedulerServiceSettings x1, SchedulerServiceSettings x2) {
			if (!x1.ID.Equals(x2.ID)) {
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			}
			if (!x1.CreatedDate.Equals(x2.CreatedDate)) {
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));
			}
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) {
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			}
			if (x1.ModifiedByUserName != null ? !x1.ModifiedByUserName.Equals(x2.ModifiedByUserName) : x2.ModifiedByUserName != null) {
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<System.String>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			}
			if (!x1.SchedulerServiceType.Equals(x2.SchedulerServiceType)) {
				diff.Add(propertyNamePath + "SchedulerServiceType", new PropertyValues<Garvovex.Backend.SDK.Model.SchedulerServiceTypeEnum>(x1.SchedulerServiceType, x2.SchedulerServiceType));
			}
			if (!x1.MaxConcurrentEngines.Equals(x2.MaxConcurrentEngines)) {
				diff.Add(propertyNamePath + "MaxConcurrentEngines", new PropertyValues<System.Int32>(x1.MaxConcurrentEngines, x2.MaxConcurrentEngines));
			}
			if (!x1.EngineTimeout.Equals(x2.EngineTimeout)) {
				diff.Add(propertyNamePath + "EngineTimeout", new PropertyValues<System.Int32>(x1.EngineTimeout, x2.EngineTimeout));
			}
			// A LogVerbosity null on one side only is flagged. When both are present, the
			// comparison recurses with a "LogVerbosity." suffix, giving root paths like
			// "Settings.LogVerbosity.<member>".
			if ((x1.LogVerbosity == null && x2.LogVerbosity != null) || (x1.LogVerbosity != null && x2.LogVerbosity == null)) {
				diff.Add(propertyNamePath + "LogVerbosity.IsNull", new PropertyValues<bool>(x1.LogVerbosity == null ? true : false, x2.LogVerbosity == null ? true : false));
			} else if (x1.LogVerbosity != null && x2.LogVerbosity != null) {
				SchedulerServiceSettingsLogVerbosity.GetDiff(diff, propertyNamePath + "LogVerbosity.", x1.LogVerbosity, x2.LogVerbosity);
			}
			return diff;
		}
	}

	/// <summary>
	/// Condensed counterpart of the settings, reduced to the ID. Its GetDiff can only report an ID
	/// change.
	/// </summary>
	[DataContract]
	public class SchedulerServiceSettingsCondensed : AbstractCondensedRepositoryObject {
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
	
		public SchedulerServiceSettingsCondensed() {
			ID = default(Guid);
		}
	
		public override bool Equals(object obj) {
			var toCompare = obj as SchedulerServiceSettingsCondensed;
			return toCompare != null && base.Equals(toCompare);
		}
	
		public override int GetHashCode() {
			return base.GetHashCode();
		}
	
		public static ModelObjectDiff GetDiff(SchedulerServiceSettingsCondensed x1, SchedulerServiceSettingsCondensed x2) {
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
	
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, SchedulerServiceSettingsCondensed x1, SchedulerServiceSettingsCondensed x2) {
			if (!x1.ID.Equals(x2.ID)) {
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			}
			return diff;
		}
	}
}
