/*
 * Models the runtime state of a schema event: when it last fired, when it next runs and how many
 * times it has been triggered, next to the repository bookkeeping fields. The properties marked
 * InCondensed (ID, NextExecution, TimesTriggered) are exactly those of
 * SchemaEventOperationalCondensed. Equals and GetHashCode add the runtime fields to the base
 * class's check, and GetDiff records in a ModelObjectDiff each property whose values differ
 * between two instances.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model {
	[DataContract]
	public class SchemaEventOperational : AbstractRepositoryRootObject, IEventOperational {
		[InCondensed]
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
		[DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }
		[DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }
		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }
		/// <summary>
		/// LastEventDate is not marked InCondensed, so it has no counterpart in the condensed form.
		/// </summary>
		[DataMember(Name = "lastEventDate")]
		public DateTime LastEventDate { get; set; }
		[InCondensed]
		[DataMember(Name = "nextExecution")]
		public DateTime NextExecution { get; set; }
		[InCondensed]
		[DataMember(Name = "timesTriggered")]
		public Int32 TimesTriggered { get; set; }
		
		/// <summary>
		/// All four dates start at the utility's SQL minimum value; the trigger count starts at
		/// zero and the user name empty, not null.
		/// </summary>
		public SchemaEventOperational() {
			this.ID=default(Guid);
			this.CreatedDate=Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			this.ModifiedDate=Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			this.ModifiedByUserName="";
			this.LastEventDate=Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			this.NextExecution=Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			this.TimesTriggered=0;
		}

		/// <summary>
		/// A null or non-matching argument fails the 'as' cast and yields false; base.Equals runs
		/// first and &amp;&amp; stops at the first mismatching field.
		/// </summary>
		override public bool Equals(Object obj) {
			SchemaEventOperational instance=obj as SchemaEventOperational;
			return instance != null && base.Equals(instance) &&
				this.LastEventDate.Equals(instance.LastEventDate) &&
				this.NextExecution.Equals(instance.NextExecution) &&
				this.TimesTriggered.Equals(instance.TimesTriggered) &&
				this.TimesTriggered.Equals(instance.TimesTriggered);
		}

		/// <summary>
		/// Each runtime field's hash is multiplied by 397 before the XORs, since * binds tighter
		/// than ^; the multiplication wraps in the default unchecked context instead of throwing.
		/// </summary>
		override public int GetHashCode() {
			return base.GetHashCode() ^
				this.LastEventDate.GetHashCode()*397 ^ 
				this.NextExecution.GetHashCode()*397 ^ 
				this.TimesTriggered.GetHashCode()*397 ^ 
				this.TimesTriggered.GetHashCode()*397;
		}

		/// <summary>
		/// Compares two instances from scratch, starting an empty diff with no property path
		/// prefix.
		/// </summary>
		public static ModelObjectDiff GetDiff(SchemaEventOperational x1, SchemaEventOperational x2){
			return GetDiff( new ModelObjectDiff(), string.Empty, x1, x2 );
		}

		/// <summary>
		/// Keys are propertyNamePath plus the property name, with x1's value first in each
		/// PropertyValues. Neither instance is checked for null before its properties are read.
		/// </summary>
		internal static ModelObjectDiff GetDiff( ModelObjectDiff diff, string propertyNamePath, SchemaEventOperational x1, SchemaEventOperational x2 ) {
			if( !x1.ID.Equals( x2.ID ) ) diff.Add( propertyNamePath+"ID", new PropertyValues<Guid>( x1.ID, x2.ID ) );
			if( !x1.CreatedDate.Equals( x2.CreatedDate ) ) diff.Add( propertyNamePath+"CreatedDate", new PropertyValues<DateTime>( x1.CreatedDate, x2.CreatedDate ) );
			if( !x1.ModifiedDate.Equals( x2.ModifiedDate ) ) diff.Add( propertyNamePath+"ModifiedDate", new PropertyValues<DateTime>( x1.ModifiedDate, x2.ModifiedDate ) );
			// A null user name on x1 differs only from a non-null one on x2; otherwise
			// string.Equals treats a null x2 name as different.
			if( x1.ModifiedByUserName!=null ? !x1.ModifiedByUserName.Equals( x2.ModifiedByUserName ) : x2.ModifiedByUserName!=null ) diff.Add( propertyNamePath+"ModifiedByUserName", new PropertyValues<String>( x1.ModifiedByUserName, x2.ModifiedByUserName ) );
			if( !x1.LastEventDate.Equals( x2.LastEventDate ) ) diff.Add( propertyNamePath+"LastEventDate", new PropertyValues<DateTime>( x1.LastEventDate, x2.LastEventDate ) );
			if( !x1.NextExecution.Equals( x2.NextExecution ) ) diff.Add( propertyNamePath+"NextExecution", new PropertyValues<DateTime>( x1.NextExecution, x2.NextExecution ) );
			if( !x1.TimesTriggered.Equals( x2.TimesTriggered ) ) diff.Add( propertyNamePath+"TimesTriggered", new PropertyValues<int>( x1.TimesTriggered, x2.TimesTriggered ) );
			if( !x1.ID.Equals( x2.ID ) ) diff.Add( propertyNamePath+"ID", new PropertyValues<Guid>( x1.ID, x2.ID ) );
			if( !x1.CreatedDate.Equals( x2.CreatedDate ) ) diff.Add( propertyNamePath+"CreatedDate", new PropertyValues<DateTime>( x1.CreatedDate, x2.CreatedDate ) );
			if( !x1.ModifiedDate.Equals( x2.ModifiedDate ) ) diff.Add( propertyNamePath+"ModifiedDate", new PropertyValues<DateTime>( x1.ModifiedDate, x2.ModifiedDate ) );
			if( x1.ModifiedByUserName!=null ? !x1.ModifiedByUserName.Equals( x2.ModifiedByUserName ) : x2.ModifiedByUserName!=null ) diff.Add( propertyNamePath+"ModifiedByUserName", new PropertyValues<String>( x1.ModifiedByUserName, x2.ModifiedByUserName ) );
			if( !x1.TimesTriggered.Equals( x2.TimesTriggered ) ) diff.Add( propertyNamePath+"TimesTriggered", new PropertyValues<int>( x1.TimesTriggered, x2.TimesTriggered ) );
			return diff;
		}
	}
}
