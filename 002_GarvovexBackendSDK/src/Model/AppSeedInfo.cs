using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Backend.SDK.Model.Common;

using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// Full seed record for an application. Only ID is marked InCondensed, matching
	/// AppSeedInfoCondensed, which carries just the ID.
	/// </summary>
	[DataContract]
	public class AppSeedInfo : AbstractRepositoryRootObject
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

		/// <summary>
		/// The linked App is compared, hashed and diffed by its ID only, never by its other
		/// contents.
		/// </summary>
		[DataMember(Name = "app")]
		public global::Garvovex.Backend.SDK.Model.App App { get; set;}


		[DataMember(Name = "seedId")]
		public System.Guid SeedId { get; set;}


		[DataMember(Name = "productVersion")]
		public string ProductVersion { get; set;}


		[DataMember(Name = "legacy")]
		public bool Legacy { get; set;}


		/// <summary>
		/// App starts null. SeedId and ID start as default Guids, and the dates start at
		/// DateTimeUtilities.SQLMinValue.
		/// </summary>
		public AppSeedInfo()
			: base()
		{
			this.ID = new System.Guid();
			this.CreatedDate = DateTimeUtilities.SQLMinValue;
			this.ModifiedDate = DateTimeUtilities.SQLMinValue;
			this.ModifiedByUserName = "";
			this.SeedId = new System.Guid();
			this.ProductVersion = "";
			this.Legacy = false;
		}


        /// <summary>
		/// Compares this object with another by value, including the parent's properties
		/// </summary>
		public override bool Equals(object obj)
		{
			AppSeedInfo i = obj as AppSeedInfo;	
			// ID, the dates and the user name are not compared here, so their effect on equality
			// comes from base.Equals alone.
			return i != null 
			&& base.Equals(i)
			&& (this.App == null? i.App == null : i.App != null && this.App.ID.Equals(i.App.ID))
			&& this.SeedId.Equals(i.SeedId)
			&& ((this.ProductVersion == null)? (i.ProductVersion == null) : this.ProductVersion.Equals(i.ProductVersion))
			&& this.Legacy.Equals(i.Legacy);
		}
		
		/// <summary>
		/// Returns hashcode combining the parent's hashcode with this object's properties
		/// </summary>
		public override int GetHashCode()
		{
			unchecked 
			{
				var result = base.GetHashCode();
				// A null App adds 0 to the hash, so every record without an App shares that part
				// of the hash.
				result = result ^ ((this.App != null? this.App.ID.GetHashCode() : 0)*397);
				result = result ^ (this.SeedId.GetHashCode()*397);
				result = result ^ (((this.ProductVersion != null)? this.ProductVersion.GetHashCode() : 0)*397);
				result = result ^ (this.Legacy.GetHashCode()*397);
				return result;
			}
		}
		
		/// <summary>
		/// Static function that gets diff between two objects.
		/// </summary>
		/// <param name="x1">First AppSeedInfo object to be compared.</param>
		/// <param name="x2">Second AppSeedInfo object to be compared.</param>
		/// <returns>Model object diff declaration</returns>
		public static ModelObjectDiff GetDiff(AppSeedInfo x1, AppSeedInfo x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Static function that gets diff between two objects.
		/// </summary>
		/// <param name="diff">Partial model object diff declaration to append to</param>
		/// <param name="propertyNamePath">Name of the property under which (as a prefix) to append changes to diff</param>
		/// <param name="x1">First AppSeedInfo object to be compared.</param>
		/// <param name="x2">Second AppSeedInfo object to be compared.</param>
		/// <returns>Model object diff declaration</returns>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AppSeedInfo x1, AppSeedInfo x2)
		{
			// Both arguments must be non-null. Entries are added in property order, and only for
			// properties that differ.
			if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if (!object.Equals(x1.ModifiedByUserName, x2.ModifiedByUserName)) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			// A null on one side is reported as "App.IsNull" with both null flags. An ID
			// difference is reported only when both Apps exist, so a diff never holds both keys.
			if (x1.App == null && x2.App != null || x1.App != null && x2.App == null) diff.Add(propertyNamePath + "App.IsNull", new PropertyValues<bool>(x1.App == null, x2.App == null));
			else if (x1.App != null && x2.App != null && !x1.App.ID.Equals(x2.App.ID)) diff.Add(propertyNamePath + "App.ID", new PropertyValues<System.Guid>(x1.App.ID, x2.App.ID));
			if (!x1.SeedId.Equals(x2.SeedId)) diff.Add(propertyNamePath + "SeedId", new PropertyValues<System.Guid>(x1.SeedId, x2.SeedId));
			if (!object.Equals(x1.ProductVersion, x2.ProductVersion)) diff.Add(propertyNamePath + "ProductVersion", new PropertyValues<string>(x1.ProductVersion, x2.ProductVersion));
			if (!x1.Legacy.Equals(x2.Legacy)) diff.Add(propertyNamePath + "Legacy", new PropertyValues<bool>(x1.Legacy, x2.Legacy));
			return diff;
		}


	}
}
