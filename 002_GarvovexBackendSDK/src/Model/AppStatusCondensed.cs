using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Backend.SDK.Model.Common;

using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// Condensed status entry that carries the same InCondensed fields as AppStatus, but not the
	/// dates or the user name.
	/// </summary>
	[DataContract]
	public class AppStatusCondensed : AbstractCondensedRepositoryRootObject
	{

		[DataMember(Name = "id")]
		public override System.Guid ID { get; set;}


		/// <summary>
		/// Only App.ID is used for equality, hashing and diffing, so two different App instances
		/// with the same ID count as equal.
		/// </summary>
		[DataMember(Name = "app")]
		public global::Garvovex.Backend.SDK.Model.App App { get; set;}


		[DataMember(Name = "statusType")]
		public global::Garvovex.Backend.SDK.Model.StatusTypeEnum StatusType { get; set;}


		[DataMember(Name = "statusValue")]
		public int StatusValue { get; set;}


		[DataMember(Name = "statusMessage")]
		public string StatusMessage { get; set;}





		/// <summary>
		/// App starts null, StatusType at its zero value and StatusValue at 0. Only ID and
		/// StatusMessage are set explicitly.
		/// </summary>
		public AppStatusCondensed()
			: base()
		{
			this.ID = new System.Guid();
			this.StatusMessage = "";
		}


        /// <summary>
		/// Compares this object with another by value, including the parent's properties
		/// </summary>
		public override bool Equals(object obj)
		{
			AppStatusCondensed i = obj as AppStatusCondensed;	
			// Null and "" status messages count as different, so a message cleared to null makes
			// the records unequal.
			return i != null 
			&& base.Equals(i)
			&& (this.App == null? i.App == null : i.App != null && this.App.ID.Equals(i.App.ID))
			&& this.StatusType.Equals(i.StatusType)
			&& this.StatusValue.Equals(i.StatusValue)
			&& ((this.StatusMessage == null)? (i.StatusMessage == null) : this.StatusMessage.Equals(i.StatusMessage));
		}
		
		/// <summary>
		/// Returns hashcode combining the parent's hashcode with this object's properties
		/// </summary>
		public override int GetHashCode()
		{
			// The multiplication by 397 may overflow Int32; unchecked makes it wrap. Equal objects
			// still hash the same because every term uses a field that Equals compares.
			unchecked 
			{
				var result = base.GetHashCode();
				result = result ^ ((this.App != null? this.App.ID.GetHashCode() : 0)*397);
				result = result ^ (this.StatusType.GetHashCode()*397);
				result = result ^ (this.StatusValue.GetHashCode()*397);
				result = result ^ (((this.StatusMessage != null)? this.StatusMessage.GetHashCode() : 0)*397);
				return result;
			}
		}
		
		/// <summary>
		/// Static function that gets diff between two objects.
		/// </summary>
		/// <param name="x1">First AppStatusCondensed object to be compared.</param>
		/// <param name="x2">Second AppStatusCondensed object to be compared.</param>
		/// <returns>Model object diff declaration</returns>
		public static ModelObjectDiff GetDiff(AppStatusCondensed x1, AppStatusCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Static function that gets diff between two objects.
		/// </summary>
		/// <param name="diff">Partial model object diff declaration to append to</param>
		/// <param name="propertyNamePath">Name of the property under which (as a prefix) to append changes to diff</param>
		/// <param name="x1">First AppStatusCondensed object to be compared.</param>
		/// <param name="x2">Second AppStatusCondensed object to be compared.</param>
		/// <returns>Model object diff declaration</returns>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AppStatusCondensed x1, AppStatusCondensed x2)
		{
			// Both arguments must be non-null. Unlike AppStatus, there are no date or user name
			// properties, so the diff starts at ID and moves straight to App.
			if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			if (x1.App == null && x2.App != null || x1.App != null && x2.App == null) diff.Add(propertyNamePath + "App.IsNull", new PropertyValues<bool>(x1.App == null, x2.App == null));
			else if (x1.App != null && x2.App != null && !x1.App.ID.Equals(x2.App.ID)) diff.Add(propertyNamePath + "App.ID", new PropertyValues<System.Guid>(x1.App.ID, x2.App.ID));
			if (!object.Equals(x1.StatusType, x2.StatusType)) diff.Add(propertyNamePath + "StatusType", new PropertyValues<StatusTypeEnum>(x1.StatusType, x2.StatusType));
			if (!x1.StatusValue.Equals(x2.StatusValue)) diff.Add(propertyNamePath + "StatusValue", new PropertyValues<int>(x1.StatusValue, x2.StatusValue));
			if (!object.Equals(x1.StatusMessage, x2.StatusMessage)) diff.Add(propertyNamePath + "StatusMessage", new PropertyValues<string>(x1.StatusMessage, x2.StatusMessage));
			return diff;
		}


	}
}
