/*
 * Holds the short form of a schema event, carrying only ID, Operational, Name, Enabled and
 * EventType, the members SchemaEvent marks InCondensed, serialized under the same DataMember
 * names. Equals, GetHashCode and GetDiff follow the full event's pattern and compare Operational
 * by ID only. The public GetDiff starts an empty diff with no prefix before delegating to the
 * internal overload.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
    public class SchemaEventCondensed : AbstractCondensedRepositoryRootObject, IEventCondensed
	{
		[DataMember(Name="id")]
		public override Guid ID { get; set; }
		[DataMember(Name="operational")]
		public SchemaEventOperational Operational { get; set; }
		[DataMember(Name="name")]
		public string Name { get; set; }
		[DataMember(Name="enabled")]
		public bool Enabled { get; set; }
		[DataMember(Name="eventType")]
		public EventTypeEnum EventType { get; set; }

	    /// <summary>
	    /// Only ID, Name and Enabled are set; Operational stays null and EventType keeps the enum's
	    /// zero value, matching what the full SchemaEvent constructor leaves for those members.
	    /// </summary>
	    public SchemaEventCondensed()
	    {
			ID = default(Guid);
			Name = "";
			Enabled = true;
	    }

			/// <summary>
			/// Returns false for null or for any object that is not a SchemaEventCondensed.
			/// Otherwise it needs base.Equals plus a matching Operational ID (or both null), Name,
			/// Enabled and EventType.
			/// </summary>
			public override bool Equals(object obj)
			{
				var x = obj as SchemaEventCondensed;
				return x != null
				 && base.Equals(x)
				 && (Operational == null ? x.Operational == null : x.Operational != null && Operational.ID.Equals(x.Operational.ID))
				 && (Name == null ? x.Name == null : Name.Equals(x.Name))
				 && (Enabled.Equals(x.Enabled))
				 && (EventType.Equals(x.EventType))
				 && (Name == null ? x.Name == null : Name.Equals(x.Name))
				 && (Enabled.Equals(x.Enabled))
				 && (EventType.Equals(x.EventType))
				;
			}

			/// <summary>
			/// XORs base.GetHashCode with each compared member's hash times 397; a null Operational
			/// or Name adds 0.
			/// </summary>
			public override int GetHashCode()
			{
				return base.GetHashCode()
					 ^ (Operational != null ? Operational.ID.GetHashCode() : 0) * 397
					 ^ ((Name != null ? Name.GetHashCode() : 0) * 397)
					 ^ (Enabled.GetHashCode() * 397)
					 ^ (EventType.GetHashCode() * 397)
					 ^ ((Name != null ? Name.GetHashCode() : 0) * 397)
					 ^ (Enabled.GetHashCode() * 397)
					 ^ (EventType.GetHashCode() * 397)
				;
			}
            /// <summary>
            /// Both arguments must be non-null; keys come out as bare names such as "Name".
            /// </summary>
            public static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(SchemaEventCondensed x1, SchemaEventCondensed x2)
			{
				return GetDiff(new Garvovex.Sense.Common.Types.ModelObjectDiff(), string.Empty, x1, x2);
			}        

			/// <summary>
			/// Appends entries to the given diff, keyed by propertyNamePath plus the property name,
			/// and returns that same diff; the prefix must supply its own trailing separator.
			/// </summary>
			internal static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Sense.Common.Types.ModelObjectDiff diff, string propertyNamePath, SchemaEventCondensed x1, SchemaEventCondensed x2)
			{
				if (!x1.ID.Equals(x2.ID))
						 diff.Add(propertyNamePath + "ID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.ID, x2.ID));
				// True only when exactly one Operational is null; then the two null flags are
				// recorded, and otherwise differing IDs are.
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
				if (!x1.ID.Equals(x2.ID))
						 diff.Add(propertyNamePath + "ID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.ID, x2.ID));
				if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
						 diff.Add(propertyNamePath + "Name", new Garvovex.Sense.Common.Types.PropertyValues<System.String>(x1.Name, x2.Name));
				if (!x1.Enabled.Equals(x2.Enabled))
						 diff.Add(propertyNamePath + "Enabled", new Garvovex.Sense.Common.Types.PropertyValues<System.Boolean>(x1.Enabled, x2.Enabled));
				if (!x1.EventType.Equals(x2.EventType))
						 diff.Add(propertyNamePath + "EventType", new Garvovex.Sense.Common.Types.PropertyValues<Garvovex.Backend.SDK.Model.EventTypeEnum>(x1.EventType, x2.EventType));
				
				return diff;
			}

	}
}
