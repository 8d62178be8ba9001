/*
 * Models a serializable time span split into days, hours, minutes and seconds, alongside the
 * repository bookkeeping fields. A new instance starts as a six-hour span. Equals and GetHashCode
 * add the four span fields to the base class's check. GetDiff compares every property, bookkeeping
 * ones included, and records each difference in a ModelObjectDiff.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model {
	[DataContract]
	public class CompositeEventTimeConstraint : AbstractRepositoryObject {
		/// <summary>
		/// ID is the only member marked InCondensed, matching the single ID property of
		/// CompositeEventTimeConstraintCondensed.
		/// </summary>
		[InCondensed]
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
		[DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }
		[DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }
		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }
		[DataMember(Name = "days")]
		public Int32 Days { get; set; }
		[DataMember(Name = "hours")]
		public Int32 Hours { get; set; }
		[DataMember(Name = "minutes")]
		public Int32 Minutes { get; set; }
		[DataMember(Name = "seconds")]
		public Int32 Seconds { get; set; }
		
		/// <summary>
		/// Default span is 0 days, 6 hours, 0 minutes, 0 seconds; dates start at the utility's SQL
		/// minimum value and the user name empty rather than null.
		/// </summary>
		public CompositeEventTimeConstraint() {
			this.ID=default(Guid);
			this.CreatedDate=Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			this.ModifiedDate=Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			this.ModifiedByUserName="";
			this.Days=0;
			this.Hours=6;
			this.Minutes=0;
			this.Seconds=0;
		}

		/// <summary>
		/// A null or differently typed argument fails the 'as' cast and returns false.
		/// </summary>
		override public bool Equals(Object obj) {
			CompositeEventTimeConstraint instance=obj as CompositeEventTimeConstraint;
			return instance != null && base.Equals(instance) &&
				this.Days.Equals(instance.Days) &&
				this.Hours.Equals(instance.Hours) &&
				this.Minutes.Equals(instance.Minutes) &&
				this.Seconds.Equals(instance.Seconds);
		}

		/// <summary>
		/// An Int32 hash is the value itself, and * binds tighter than ^, so for the default span
		/// the span part is 0^2382^0^0 = 2382 (6*397), XORed with the base hash.
		/// </summary>
		override public int GetHashCode() {
			return base.GetHashCode() ^
				this.Days.GetHashCode()*397 ^ 
				this.Hours.GetHashCode()*397 ^ 
				this.Minutes.GetHashCode()*397 ^ 
				this.Seconds.GetHashCode()*397;
		}

		public static ModelObjectDiff GetDiff(CompositeEventTimeConstraint x1, CompositeEventTimeConstraint x2){
			return GetDiff( new ModelObjectDiff(), string.Empty, x1, x2 );
		}

		/// <summary>
		/// Keys are propertyNamePath plus the property name, so a caller passing "Constraint." gets
		/// "Constraint.Hours". Each PropertyValues holds x1's value first. Both instances are
		/// dereferenced unchecked and must not be null.
		/// </summary>
		internal static ModelObjectDiff GetDiff( ModelObjectDiff diff, string propertyNamePath, CompositeEventTimeConstraint x1, CompositeEventTimeConstraint x2 ) {
			if( !x1.ID.Equals( x2.ID ) ) diff.Add( propertyNamePath+"ID", new PropertyValues<Guid>( x1.ID, x2.ID ) );
			if( !x1.CreatedDate.Equals( x2.CreatedDate ) ) diff.Add( propertyNamePath+"CreatedDate", new PropertyValues<DateTime>( x1.CreatedDate, x2.CreatedDate ) );
			if( !x1.ModifiedDate.Equals( x2.ModifiedDate ) ) diff.Add( propertyNamePath+"ModifiedDate", new PropertyValues<DateTime>( x1.ModifiedDate, x2.ModifiedDate ) );
			// If x1's name is null, an entry is added only when x2's is not; otherwise
			// string.Equals counts a null x2 name as different.
			if( x1.ModifiedByUserName!=null ? !x1.ModifiedByUserName.Equals( x2.ModifiedByUserName ) : x2.ModifiedByUserName!=null ) diff.Add( propertyNamePath+"ModifiedByUserName", new PropertyValues<String>( x1.ModifiedByUserName, x2.ModifiedByUserName ) );
			if( !x1.Days.Equals( x2.Days ) ) diff.Add( propertyNamePath+"Days", new PropertyValues<int>( x1.Days, x2.Days ) );
			if( !x1.Hours.Equals( x2.Hours ) ) diff.Add( propertyNamePath+"Hours", new PropertyValues<int>( x1.Hours, x2.Hours ) );
			if( !x1.Minutes.Equals( x2.Minutes ) ) diff.Add( propertyNamePath+"Minutes", new PropertyValues<int>( x1.Minutes, x2.Minutes ) );
			if( !x1.Seconds.Equals( x2.Seconds ) ) diff.Add( propertyNamePath+"Seconds", new PropertyValues<int>( x1.Seconds, x2.Seconds ) );
			return diff;
		}
	}
}
