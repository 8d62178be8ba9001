namespace Garvovex.Backend.SDK.Model
{
	using System;
	using System.Linq.Expressions;
	using System.Runtime.Serialization;
	using System.Security.Cryptography;

	using Garvovex.Backend.SDK.Model.TestAdapter;
	using Garvovex.Backend.SDK.Model.Common;
	using Garvovex.Sense.Communication;
	using Garvovex.Sense.Common.Types;
	using Garvovex.Sense.ExtendedFramework.Attributes;
	using Garvovex.Sense.ExtendedFramework.Extensions;
	using Garvovex.Sense.ExtendedFramework.Extensions.Support;
	using Garvovex.Sense.ExtendedFramework.Serialization;
	using Garvovex.Sense.ExtendedFramework.Types;
	

	/// <summary>
	/// Summary form carrying only the identity; equality and hashing rest entirely on the base
	/// class.
	/// </summary>
	[DataContract]
	public class EngineServiceCondensed : AbstractCondensedRepositoryRootObject 
	{
 		[DataMember(Name = "id")]
		public override Guid ID { get; set; }   



		/// <summary>
		/// Initializes a new instance of the EngineServiceCondensed class.
		/// </summary>
  		public EngineServiceCondensed() : base()
		{
			// initializing non-nullable properties, for nullable ones we don't init as the null value can have a meaning
			this.ID = default(Guid);
		}

		

		// override object.Equals
		public override bool Equals(object obj)
		{
			// A full EngineService never equals its summary, as the cast yields null.
			EngineServiceCondensed i = obj as EngineServiceCondensed;
			return (i != null)
				&& base.Equals(i)
            ;
		} 

		// override object.GetHashCode
		public override int GetHashCode()
		{
			// Must stay consistent with base.Equals, because no own members take part.
			return base.GetHashCode()
            ;
		} 

		// GetDiff determines the difference between two EngineServiceCondensed instances.
		public static ModelObjectDiff GetDiff(EngineServiceCondensed x1, EngineServiceCondensed x2) 
		{ 
			// Throws on a null argument, as the overload reads ID from both.
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2); 
		}
		
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineServiceCondensed x1, EngineServiceCondensed x2) 
		{ 
			// ID is the only property compared, so summaries differing elsewhere report no
			// entries.
			if(!(x1.ID.Equals(x2.ID))) { diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID)); } 
			
			return diff; 
		}

		 
	}
}
