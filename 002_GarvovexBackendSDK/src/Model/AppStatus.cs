using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Backend.SDK.Model.Common;

using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// Status entry for an application. App, StatusType, StatusValue and StatusMessage are marked
	/// InCondensed and match the fields of AppStatusCondensed.
	/// </summary>
	[DataContract]
	public class AppStatus : AbstractRepositoryRootObject
	{

		[InCondensed]
		[DataMember(Name = "id")]
		public override System.Guid ID { get; set;}


		[DataMember(Name = "createdDate")]
		public override System.DateTime CreatedDate { get; set;}


		[DataMember(Name = "modifiedDate")]
		public override System.DateTime ModifiedDate { get; set;}

		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set;}

		[InCondensed]
		[DataMember(Name = "app")]
		public global::Garvovex.Backend.SDK.Model.App App { get; set;}


		[InCondensed]
		[DataMember(Name = "statusType")]
		public global::Garvovex.Backend.SDK.Model.StatusTypeEnum StatusType { get; set;}


		[InCondensed]
		[DataMember(Name = "statusValue")]
		public int StatusValue { get; set;}


		[InCondensed]
		[DataMember(Name = "statusMessage")]
		public string StatusMessage { get; set;}





		/// <summary>
		/// StatusType and StatusValue are not set here, so they keep the enum's zero value and 0.
		/// App stays null.
		/// </summary>
		public AppStatus()
			: base()
		{
			this.ID = new System.Guid();
			this.CreatedDate = DateTimeUtilities.SQLMinValue;
			this.ModifiedDate = DateTimeUtilities.SQLMinValue;
			this.ModifiedByUserName = "";
			this.StatusMessage = "";
		}


        /// <summary>
		/// Compares this object with another by value, including the parent's properties
		/// </summary>
		public override bool Equals(object obj)
		{
			AppStatus i = obj as AppStatus;	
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
			unchecked 
			{
				var result = base.GetHashCode();
				// XOR with a shared multiplier ignores order. For example, StatusValue 1
				// contributes 397, the same as any other term whose hash is 1.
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
		/// <param name="x1">First AppStatus object to be compared.</param>
		/// <param name="x2">Second AppStatus object to be compared.</param>
		/// <returns>Model object diff declaration</returns>
		public static ModelObjectDiff GetDiff(AppStatus x1, AppStatus x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Static function that gets diff between two objects.
		/// </summary>
		/// <param name="diff">Partial model object diff declaration to append to</param>
		/// <param name="propertyNamePath">Name of the property under which (as a prefix) to append changes to diff</param>
		/// <param name="x1">First AppStatus object to be compared.</param>
		/// <param name="x2">Second AppStatus object to be compared.</param>
		/// <returns>Model object diff declaration</returns>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AppStatus x1, AppStatus x2)
		{
			if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if (!object.Equals(x1.ModifiedByUserName, x2.ModifiedByUserName)) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			// A one-sided null App gives "App.IsNull". When both Apps are present, "App.ID" is
			// added only if their IDs differ. Both null adds nothing.
			if (x1.App == null && x2.App != null || x1.App != null && x2.App == null) diff.Add(propertyNamePath + "App.IsNull", new PropertyValues<bool>(x1.App == null, x2.App == null));
			else if (x1.App != null && x2.App != null && !x1.App.ID.Equals(x2.App.ID)) diff.Add(propertyNamePath + "App.ID", new PropertyValues<System.Guid>(x1.App.ID, x2.App.ID));
			// object.Equals boxes the enum values but compares them by value, so equal status
			// types add no entry.
			if (!object.Equals(x1.StatusType, x2.StatusType)) diff.Add(propertyNamePath + "StatusType", new PropertyValues<StatusTypeEnum>(x1.StatusType, x2.StatusType));
			if (!x1.StatusValue.Equals(x2.StatusValue)) diff.Add(propertyNamePath + "StatusValue", new PropertyValues<int>(x1.StatusValue, x2.StatusValue));
			if (!object.Equals(x1.StatusMessage, x2.StatusMessage)) diff.Add(propertyNamePath + "StatusMessage", new PropertyValues<string>(x1.StatusMessage, x2.StatusMessage));
			return diff;
		}


	}
}
