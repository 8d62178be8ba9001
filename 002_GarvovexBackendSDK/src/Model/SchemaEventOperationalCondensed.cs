/*
 * Condensed form of the schema event runtime state, carrying only the ID, next execution time and
 * trigger count, and implementing IEventOperationalCondensed. Equality and hashing add these
 * runtime fields to the base class's check, and GetDiff records differing values for all three
 * properties.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model {
	[DataContract]
	public class SchemaEventOperationalCondensed : AbstractCondensedRepositoryRootObject, IEventOperationalCondensed {
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
		[DataMember(Name = "nextExecution")]
		public DateTime NextExecution { get; set; }
		[DataMember(Name = "timesTriggered")]
		public Int32 TimesTriggered { get; set; }
		
		/// <summary>
		/// NextExecution starts at the utility's SQL minimum value and the count at zero, matching
		/// the defaults of SchemaEventOperational.
		/// </summary>
		public SchemaEventOperationalCondensed() {
			this.ID=default(Guid);
			this.NextExecution=Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			this.TimesTriggered=0;
		}

		override public bool Equals(Object obj) {
			SchemaEventOperationalCondensed instance=obj as SchemaEventOperationalCondensed;
			return instance != null && base.Equals(instance) &&
				this.NextExecution.Equals(instance.NextExecution) &&
				this.TimesTriggered.Equals(instance.TimesTriggered) &&
				this.TimesTriggered.Equals(instance.TimesTriggered);
		}

		/// <summary>
		/// For a zero trigger count the count terms contribute 0, so the hash then comes from the
		/// base hash and NextExecution's hash.
		/// </summary>
		override public int GetHashCode() {
			return base.GetHashCode() ^
				this.NextExecution.GetHashCode()*397 ^ 
				this.TimesTriggered.GetHashCode()*397 ^ 
				this.TimesTriggered.GetHashCode()*397;
		}

		public static ModelObjectDiff GetDiff(SchemaEventOperationalCondensed x1, SchemaEventOperationalCondensed x2){
			return GetDiff( new ModelObjectDiff(), string.Empty, x1, x2 );
		}

		/// <summary>
		/// Appends entries to the caller's diff under propertyNamePath-prefixed keys and returns
		/// that same diff; both arguments must be non-null.
		/// </summary>
		internal static ModelObjectDiff GetDiff( ModelObjectDiff diff, string propertyNamePath, SchemaEventOperationalCondensed x1, SchemaEventOperationalCondensed x2 ) {
			if( !x1.ID.Equals( x2.ID ) ) diff.Add( propertyNamePath+"ID", new PropertyValues<Guid>( x1.ID, x2.ID ) );
			if( !x1.NextExecution.Equals( x2.NextExecution ) ) diff.Add( propertyNamePath+"NextExecution", new PropertyValues<DateTime>( x1.NextExecution, x2.NextExecution ) );
			if( !x1.TimesTriggered.Equals( x2.TimesTriggered ) ) diff.Add( propertyNamePath+"TimesTriggered", new PropertyValues<int>( x1.TimesTriggered, x2.TimesTriggered ) );
			return diff;
		}
	}
}
