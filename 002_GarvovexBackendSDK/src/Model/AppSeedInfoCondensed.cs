using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Backend.SDK.Model.Common;

using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// Condensed form of AppSeedInfo, holding only the ID, which is the one InCondensed member of
	/// the full record.
	/// </summary>
	[DataContract]
	public class AppSeedInfoCondensed : AbstractCondensedRepositoryRootObject
	{

		[DataMember(Name = "id")]
		public override System.Guid ID { get; set;}


		public AppSeedInfoCondensed()
			: base()
		{
			this.ID = new System.Guid();
		}


        /// <summary>
		/// Compares this object with another by value, using the parent's properties
		/// </summary>
		public override bool Equals(object obj)
		{
			// No fields are added here, so equality is exactly what
			// AbstractCondensedRepositoryRootObject.Equals decides, restricted to the same type.
			AppSeedInfoCondensed i = obj as AppSeedInfoCondensed;	
			return i != null 
			&& base.Equals(i);
		}
		
		/// <summary>
		/// Returns hashcode from parent AbstractCondensedRepositoryRootObject
		/// </summary>
		public override int GetHashCode()
		{
			// The hash comes from the base alone, which keeps it consistent with Equals delegating
			// to the base.
			unchecked 
			{
				var result = base.GetHashCode();
				return result;
			}
		}
		
		/// <summary>
		/// Static function that gets diff between two objects.
		/// </summary>
		/// <param name="x1">First AppSeedInfoCondensed object to be compared.</param>
		/// <param name="x2">Second AppSeedInfoCondensed object to be compared.</param>
		/// <returns>Model object diff declaration</returns>
		public static ModelObjectDiff GetDiff(AppSeedInfoCondensed x1, AppSeedInfoCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Static function that gets diff between two objects.
		/// </summary>
		/// <param name="diff">Partial model object diff declaration to append to</param>
		/// <param name="propertyNamePath">Name of the property under which (as a prefix) to append changes to diff</param>
		/// <param name="x1">First AppSeedInfoCondensed object to be compared.</param>
		/// <param name="x2">Second AppSeedInfoCondensed object to be compared.</param>
		/// <returns>Model object diff declaration</returns>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AppSeedInfoCondensed x1, AppSeedInfoCondensed x2)
		{
			// The diff looks only at ID. Two records with the same ID give an empty diff.
			if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			return diff;
		}


	}
}
