/*
 * Models a schema event as a data contract: each property is serialized under the name given in
 * its DataMember attribute, the constructor fills in defaults, and Equals, GetHashCode and GetDiff
 * compare two instances. Equals and GetHashCode work from the same members. Both treat the
 * filter-description array as an unordered collection and compare the operational and task objects
 * by their ID alone. The public GetDiff starts an empty ModelObjectDiff with no path prefix and
 * hands off to the internal overload. That overload appends one entry per differing property and
 * returns the same diff object.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;


namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// The members marked InCondensed (ID, Operational, Name, Enabled, EventType) are exactly the
	/// properties that SchemaEventCondensed carries.
	/// </summary>
	[DataContract]
    public class SchemaEvent : AbstractRepositoryRootObject, IEvent
	{
		[DataMember(Name="id")]
		[InCondensed]
		public override Guid ID { get; set; }
		[DataMember(Name="createdDate")]
		public override DateTime CreatedDate { get; set; }
		[DataMember(Name="modifiedDate")]
		public override DateTime ModifiedDate { get; set; }
		[DataMember(Name="modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }
		/// <summary>
		/// Held as a plain string; the constructor defaults it to "UTC", and Equals and GetDiff
		/// compare it with string.Equals, which is ordinal and case-sensitive.
		/// </summary>
		[DataMember(Name="timeZone")]
		public string TimeZone { get; set; }
		[DataMember(Name="daylightSavingTime")]
		public DaylightSavingTimeEnum DaylightSavingTime { get; set; }
		[DataMember(Name="startDate")]
		public DateTime StartDate { get; set; }
		[DataMember(Name="expirationDate")]
		public DateTime ExpirationDate { get; set; }
		/// <summary>
		/// An array of description strings; Equals ignores the order of the strings but not how
		/// many there are, while GetDiff reports counts rather than the strings themselves.
		/// </summary>
		[DataMember(Name="schemaFilterDescription")]
		public string[] SchemaFilterDescription { get; set; }
		[DataMember(Name="incrementDescription")]
		public string IncrementDescription { get; set; }
		[DataMember(Name="incrementOption")]
		public IncrementOptionEnum IncrementOption { get; set; }
		/// <summary>
		/// Compared by ID only in Equals, GetHashCode and GetDiff, so two events pointing at
		/// different Operational instances that share an ID count as equal.
		/// </summary>
		[DataMember(Name="operational")]
		[InCondensed]
		public SchemaEventOperational Operational { get; set; }
		[DataMember(Name="name")]
		[InCondensed]
		public string Name { get; set; }
		[DataMember(Name="enabled")]
		[InCondensed]
		public bool Enabled { get; set; }
		[DataMember(Name="eventType")]
		[InCondensed]
		public EventTypeEnum EventType { get; set; }
		/// <summary>
		/// Like Operational, each of the three task references is left null by the constructor and
		/// is compared by ID only.
		/// </summary>
		[DataMember(Name="reloadTask")]
		public ReloadTask ReloadTask { get; set; }
		[DataMember(Name="userSyncTask")]
		public UserSyncTask UserSyncTask { get; set; }
		[DataMember(Name="externalProgramTask")]
		public ExternalProgramTask ExternalProgramTask { get; set; }

	    /// <summary>
	    /// Sets every property except Operational, EventType and the three task references, which
	    /// keep their CLR defaults: null, or the enum's zero value.
	    /// </summary>
	    public SchemaEvent()
	    {
			ID = default(Guid);
                // The four dates start at DateTimeUtilities.SQLMinValue rather than
                // DateTime.MinValue, so a new event carries the same placeholder in all four.
                CreatedDate = DateTimeUtilities.SQLMinValue;
                ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			TimeZone = "UTC";
			DaylightSavingTime = DaylightSavingTimeEnum.ObserveDaylightSavingTime;
                StartDate = DateTimeUtilities.SQLMinValue;
                ExpirationDate = DateTimeUtilities.SQLMinValue;
			// A one-element array rather than null, so a fresh event takes the non-null branches
			// of Equals, GetHashCode and GetDiff.
			SchemaFilterDescription = new [] {"* * - * * * * *"};
			IncrementDescription = "0 0 0 0";
			IncrementOption = IncrementOptionEnum.once;
			Name = "";
			// A new event is enabled by default; the condensed constructor uses the same default,
			// so both forms of a new event agree.
			Enabled = true;
	    }

			/// <summary>
			/// Returns false for null or any object that is not a SchemaEvent (subclasses pass the
			/// cast), then requires base.Equals and every listed property to match. ID, the two
			/// dates and ModifiedByUserName are not compared here directly; any check of them is
			/// left to base.Equals.
			/// </summary>
			public override bool Equals(object obj)
			{
				var x = obj as SchemaEvent;
				// Filter descriptions match when both are null, or when both have the same length
				// and the same strings once sorted, so ["b","a"] equals ["a","b"] but ["a","a"]
				// does not equal ["a","b"]. Reference properties match when both are null or both
				// have equal IDs; nothing else inside them is compared.
				return x != null
				 && base.Equals(x)
				 && (TimeZone == null ? x.TimeZone == null : TimeZone.Equals(x.TimeZone))
				 && DaylightSavingTime.Equals(x.DaylightSavingTime)
				 && (StartDate.Equals(x.StartDate))
				 && (ExpirationDate.Equals(x.ExpirationDate))
				 && (SchemaFilterDescription == null ? x.SchemaFilterDescription == null : x.SchemaFilterDescription != null && SchemaFilterDescription.Length == x.SchemaFilterDescription.Length && SchemaFilterDescription.OrderBy(y => y).SequenceEqual(x.SchemaFilterDescription.OrderBy(y => y)))
				 && (IncrementDescription == null ? x.IncrementDescription == null : IncrementDescription.Equals(x.IncrementDescription))
				 && IncrementOption.Equals(x.IncrementOption)
				 && (Operational == null ? x.Operational == null : x.Operational != null && Operational.ID.Equals(x.Operational.ID))
				 && (Name == null ? x.Name == null : Name.Equals(x.Name))
				 && (Enabled.Equals(x.Enabled))
				 && (EventType.Equals(x.EventType))
				 && (ReloadTask == null ? x.ReloadTask == null : x.ReloadTask != null && ReloadTask.ID.Equals(x.ReloadTask.ID))
				 && (UserSyncTask == null ? x.UserSyncTask == null : x.UserSyncTask != null && UserSyncTask.ID.Equals(x.UserSyncTask.ID))
				 && (ExternalProgramTask == null ? x.ExternalProgramTask == null : x.ExternalProgramTask != null && ExternalProgramTask.ID.Equals(x.ExternalProgramTask.ID))
				 && (Name == null ? x.Name == null : Name.Equals(x.Name))
				 && (Enabled.Equals(x.Enabled))
				 && (EventType.Equals(x.EventType))
				 && (ReloadTask == null ? x.ReloadTask == null : x.ReloadTask != null && ReloadTask.ID.Equals(x.ReloadTask.ID))
				 && (UserSyncTask == null ? x.UserSyncTask == null : x.UserSyncTask != null && UserSyncTask.ID.Equals(x.UserSyncTask.ID))
				 && (ExternalProgramTask == null ? x.ExternalProgramTask == null : x.ExternalProgramTask != null && ExternalProgramTask.ID.Equals(x.ExternalProgramTask.ID))
				;
			}

			/// <summary>
			/// Combines base.GetHashCode with the hash of each member used by Equals, each
			/// multiplied by 397 and joined by XOR.
			/// </summary>
			public override int GetHashCode()
			{
				// The filter-description hash folds each string's hash times 397 into an XOR that
				// starts at 0. XOR ignores order, so ["a","b"] and ["b","a"] hash alike, matching
				// Equals. Null string properties and null references contribute 0, and only the
				// IDs of referenced objects are hashed.
				return base.GetHashCode()
					 ^ ((TimeZone != null ? TimeZone.GetHashCode() : 0) * 397)
					 ^ (DaylightSavingTime.GetHashCode() * 397)
					 ^ (StartDate.GetHashCode() * 397)
					 ^ (ExpirationDate.GetHashCode() * 397)
					 ^ (SchemaFilterDescription != null ? SchemaFilterDescription.Aggregate(0, (y, z) => y ^ (z.GetHashCode() * 397)) : 0)
					 ^ ((IncrementDescription != null ? IncrementDescription.GetHashCode() : 0) * 397)
					 ^ (IncrementOption.GetHashCode() * 397)
					 ^ (Operational != null ? Operational.ID.GetHashCode() : 0) * 397
					 ^ ((Name != null ? Name.GetHashCode() : 0) * 397)
					 ^ (Enabled.GetHashCode() * 397)
					 ^ (EventType.GetHashCode() * 397)
					 ^ (ReloadTask != null ? ReloadTask.ID.GetHashCode() : 0) * 397
					 ^ (UserSyncTask != null ? UserSyncTask.ID.GetHashCode() : 0) * 397
					 ^ (ExternalProgramTask != null ? ExternalProgramTask.ID.GetHashCode() : 0) * 397
					 ^ ((Name != null ? Name.GetHashCode() : 0) * 397)
					 ^ (Enabled.GetHashCode() * 397)
					 ^ (EventType.GetHashCode() * 397)
					 ^ (ReloadTask != null ? ReloadTask.ID.GetHashCode() : 0) * 397
					 ^ (UserSyncTask != null ? UserSyncTask.ID.GetHashCode() : 0) * 397
					 ^ (ExternalProgramTask != null ? ExternalProgramTask.ID.GetHashCode() : 0) * 397
				;
			}

			/// <summary>
			/// Compares two events from scratch; keys in the result are bare property names such as
			/// "TimeZone" because the path prefix is empty. Both arguments must be non-null, since
			/// the overload reads x1.ID and x2.ID first.
			/// </summary>
			public static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(SchemaEvent x1, SchemaEvent x2)
			{
				return GetDiff(new Garvovex.Sense.Common.Types.ModelObjectDiff(), string.Empty, x1, x2);
			}        

			/// <summary>
			/// Appends to the given diff one entry per differing property, keyed by
			/// propertyNamePath followed directly by the property name and holding a PropertyValues
			/// pair of x1's and x2's values. No separator is inserted, so a caller nesting this
			/// object passes a prefix that already ends in one, e.g. "Event." giving
			/// "Event.TimeZone".
			/// </summary>
			internal static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Sense.Common.Types.ModelObjectDiff diff, string propertyNamePath, SchemaEvent x1, SchemaEvent x2)
			{
				// Unlike Equals, the diff checks ID, the two dates and ModifiedByUserName itself.
				if (!x1.ID.Equals(x2.ID))
						 diff.Add(propertyNamePath + "ID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.ID, x2.ID));
				if (!x1.CreatedDate.Equals(x2.CreatedDate))
						 diff.Add(propertyNamePath + "CreatedDate", new Garvovex.Sense.Common.Types.PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));
				if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
						 diff.Add(propertyNamePath + "ModifiedDate", new Garvovex.Sense.Common.Types.PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));
				// String fields use the same null-safe ordinal comparison as Equals; a null on one
				// side and a value on the other records both values as they are.
				if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
						 diff.Add(propertyNamePath + "ModifiedByUserName", new Garvovex.Sense.Common.Types.PropertyValues<System.String>(x1.ModifiedByUserName, x2.ModifiedByUserName));
				if (!(x1.TimeZone == null ? x2.TimeZone == null : x1.TimeZone.Equals(x2.TimeZone)))
						 diff.Add(propertyNamePath + "TimeZone", new Garvovex.Sense.Common.Types.PropertyValues<System.String>(x1.TimeZone, x2.TimeZone));
				if (!x1.DaylightSavingTime.Equals(x2.DaylightSavingTime))
						 diff.Add(propertyNamePath + "DaylightSavingTime", new Garvovex.Sense.Common.Types.PropertyValues<Garvovex.Backend.SDK.Model.DaylightSavingTimeEnum>(x1.DaylightSavingTime, x2.DaylightSavingTime));
				if (!x1.StartDate.Equals(x2.StartDate))
						 diff.Add(propertyNamePath + "StartDate", new Garvovex.Sense.Common.Types.PropertyValues<System.DateTime>(x1.StartDate, x2.StartDate));
				if (!x1.ExpirationDate.Equals(x2.ExpirationDate))
						 diff.Add(propertyNamePath + "ExpirationDate", new Garvovex.Sense.Common.Types.PropertyValues<System.DateTime>(x1.ExpirationDate, x2.ExpirationDate));
				// The condition holds exactly when one array is null and the other is not. The
				// first part is true for x1 non-null with x2 null, the second for x1 null with x2
				// non-null. In that case only the two null flags are recorded, e.g. (false, true).
				if (!(x1.SchemaFilterDescription == null || x2.SchemaFilterDescription != null) || (x1.SchemaFilterDescription == null && x2.SchemaFilterDescription != null))
						 diff.Add(propertyNamePath + "SchemaFilterDescription.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<System.Boolean>(x1.SchemaFilterDescription == null, x2.SchemaFilterDescription == null));
						// Runs independently of the check above and only when both arrays exist,
						// so the null case and the content case never both add entries.
						if (x1.SchemaFilterDescription != null && x2.SchemaFilterDescription != null)
						{
                            // Joins the two arrays keyed on each string itself and keeps only the
                            // joined pairs whose Left or Right side is null.
                            var orderedDiff = x1.SchemaFilterDescription.FullOuterJoin(x2.SchemaFilterDescription, x => x)
                                .Where(x => x.Left == null || x.Right == null).ToList();

							// The entry records how many kept pairs have a Left value and how many
							// have a Right value; when no pair is kept, nothing is added.
							if (orderedDiff.Count > 0)
								diff.Add(propertyNamePath + "SchemaFilterDescription.DiffCount", new Garvovex.Sense.Common.Types.PropertyValues<int>(orderedDiff.Count(m => m.Left != null), orderedDiff.Count(m => m.Right != null)));
						}
				if (!(x1.IncrementDescription == null ? x2.IncrementDescription == null : x1.IncrementDescription.Equals(x2.IncrementDescription)))
						 diff.Add(propertyNamePath + "IncrementDescription", new Garvovex.Sense.Common.Types.PropertyValues<System.String>(x1.IncrementDescription, x2.IncrementDescription));
				if (!x1.IncrementOption.Equals(x2.IncrementOption))
						 diff.Add(propertyNamePath + "IncrementOption", new Garvovex.Sense.Common.Types.PropertyValues<Garvovex.Backend.SDK.Model.IncrementOptionEnum>(x1.IncrementOption, x2.IncrementOption));
				// Each reference property follows one pattern. It gets an IsNull entry when
				// exactly one side is null, or an ID entry when both exist and their IDs differ.
				// When both are null, nothing is added.
				if (!(x1.Operational == null || x2.Operational != null) || (x1.Operational == null && x2.Operational != null))
						 diff.Add(propertyNamePath + "Operational.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<System.Boolean>(x1.Operational == null, x2.Operational == null));
						else if (x1.Operational != null && x2.Operational != null && !x1.Operational.ID.Equals(x2.Operational.ID))
							 diff.Add(propertyNamePath + "Operational.ID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.Operational.ID, x2.Operational.ID));
				if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
						 diff.Add(propertyNamePath + "Name", new Garvovex.Sense.Common.Types.PropertyValues<System.String>(x1.Name, x2.Name));
				if (!x1.Enabled.Equals(x2.Enabled))
						 diff.Add(propertyNamePath + "Enabled", new Garvovex.Sense.Common.Types.PropertyValues<System.Boolean>(x1.Enabled, x2.Enabled));
				if (!x1.EventType.Equals(x2.EventType))
						 diff.Add(propertyNamePath + "EventType", new Garvovex.Sense.Common.Types.PropertyValues<Garvovex.Backend.SDK.Model.EventTypeEnum>(x1.EventType, x2.EventType));
				if (!(x1.ReloadTask == null || x2.ReloadTask != null) || (x1.ReloadTask == null && x2.ReloadTask != null))
						 diff.Add(propertyNamePath + "ReloadTask.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<System.Boolean>(x1.ReloadTask == null, x2.ReloadTask == null));
						else if (x1.ReloadTask != null && x2.ReloadTask != null && !x1.ReloadTask.ID.Equals(x2.ReloadTask.ID))
							 diff.Add(propertyNamePath + "ReloadTask.ID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.ReloadTask.ID, x2.ReloadTask.ID));
				if (!(x1.UserSyncTask == null || x2.UserSyncTask != null) || (x1.UserSyncTask == null && x2.UserSyncTask != null))
						 diff.Add(propertyNamePath + "UserSyncTask.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<System.Boolean>(x1.UserSyncTask == null, x2.UserSyncTask == null));
						else if (x1.UserSyncTask != null && x2.UserSyncTask != null && !x1.UserSyncTask.ID.Equals(x2.UserSyncTask.ID))
							 diff.Add(propertyNamePath + "UserSyncTask.ID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.UserSyncTask.ID, x2.UserSyncTask.ID));
				if (!(x1.ExternalProgramTask == null || x2.ExternalProgramTask != null) || (x1.ExternalProgramTask == null && x2.ExternalProgramTask != null))
						 diff.Add(propertyNamePath + "ExternalProgramTask.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<System.Boolean>(x1.ExternalProgramTask == null, x2.ExternalProgramTask == null));
						else if (x1.ExternalProgramTask != null && x2.ExternalProgramTask != null && !x1.ExternalProgramTask.ID.Equals(x2.ExternalProgramTask.ID))
							 diff.Add(propertyNamePath + "ExternalProgramTask.ID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.ExternalProgramTask.ID, x2.ExternalProgramTask.ID));
				if (!x1.ID.Equals(x2.ID))
						 diff.Add(propertyNamePath + "ID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.ID, x2.ID));
				if (!x1.CreatedDate.Equals(x2.CreatedDate))
						 diff.Add(propertyNamePath + "CreatedDate", new Garvovex.Sense.Common.Types.PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));
				if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
						 diff.Add(propertyNamePath + "ModifiedDate", new Garvovex.Sense.Common.Types.PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));
				if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
						 diff.Add(propertyNamePath + "ModifiedByUserName", new Garvovex.Sense.Common.Types.PropertyValues<System.String>(x1.ModifiedByUserName, x2.ModifiedByUserName));
				if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
						 diff.Add(propertyNamePath + "Name", new Garvovex.Sense.Common.Types.PropertyValues<System.String>(x1.Name, x2.Name));
				if (!x1.Enabled.Equals(x2.Enabled))
						 diff.Add(propertyNamePath + "Enabled", new Garvovex.Sense.Common.Types.PropertyValues<System.Boolean>(x1.Enabled, x2.Enabled));
				if (!x1.EventType.Equals(x2.EventType))
						 diff.Add(propertyNamePath + "EventType", new Garvovex.Sense.Common.Types.PropertyValues<Garvovex.Backend.SDK.Model.EventTypeEnum>(x1.EventType, x2.EventType));
				if (!(x1.ReloadTask == null || x2.ReloadTask != null) || (x1.ReloadTask == null && x2.ReloadTask != null))
						 diff.Add(propertyNamePath + "ReloadTask.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<System.Boolean>(x1.ReloadTask == null, x2.ReloadTask == null));
						else if (x1.ReloadTask != null && x2.ReloadTask != null && !x1.ReloadTask.ID.Equals(x2.ReloadTask.ID))
							 diff.Add(propertyNamePath + "ReloadTask.ID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.ReloadTask.ID, x2.ReloadTask.ID));
				if (!(x1.UserSyncTask == null || x2.UserSyncTask != null) || (x1.UserSyncTask == null && x2.UserSyncTask != null))
						 diff.Add(propertyNamePath + "UserSyncTask.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<System.Boolean>(x1.UserSyncTask == null, x2.UserSyncTask == null));
						else if (x1.UserSyncTask != null && x2.UserSyncTask != null && !x1.UserSyncTask.ID.Equals(x2.UserSyncTask.ID))
							 diff.Add(propertyNamePath + "UserSyncTask.ID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.UserSyncTask.ID, x2.UserSyncTask.ID));
				if (!(x1.ExternalProgramTask == null || x2.ExternalProgramTask != null) || (x1.ExternalProgramTask == null && x2.ExternalProgramTask != null))
						 diff.Add(propertyNamePath + "ExternalProgramTask.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<System.Boolean>(x1.ExternalProgramTask == null, x2.ExternalProgramTask == null));
						else if (x1.ExternalProgramTask != null && x2.ExternalProgramTask != null && !x1.ExternalProgramTask.ID.Equals(x2.ExternalProgramTask.ID))
							 diff.Add(propertyNamePath + "ExternalProgramTask.ID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.ExternalProgramTask.ID, x2.ExternalProgramTask.ID));
				
				// Returns the same diff instance it received, so a caller can pass in a shared
				// diff and collect entries for several objects under different prefixes.
				return diff;
			}

	}
}
