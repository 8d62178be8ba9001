/*
 * Defines the serializable engine service record, which holds custom properties, settings, a
 * server node configuration reference and tags on top of the repository root fields. Equals and
 * GetHashCode compare collections by matching items on ID, regardless of their order. GetDiff
 * walks both instances property by property and records each mismatch in a shared ModelObjectDiff
 * under a dotted path, passing that same diff and a longer path down to CustomPropertyValue and
 * EngineServiceSettings for nested objects.
 */
namespace Garvovex.Backend.SDK.Model
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Runtime.Serialization;
	using System.Security.Cryptography;

	using Garvovex.Backend.SDK.Model.TestAdapter;
	using Garvovex.Backend.SDK.Model.Common;
	using Garvovex.Sense.Communication;
	using Garvovex.Sense.Common.Types;
	using Garvovex.Sense.ExtendedFramework;
	using Garvovex.Sense.ExtendedFramework.Attributes;
	using Garvovex.Sense.ExtendedFramework.Extensions;
	using Garvovex.Sense.ExtendedFramework.Extensions.Support;
	using Garvovex.Sense.ExtendedFramework.Serialization;
	using Garvovex.Sense.ExtendedFramework.Types;
	

	[DataContract]
	public class EngineService : AbstractRepositoryRootObject
	{
 		[InCondensed]
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }   

		[DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }

		[DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }

		[DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }

		[DataMember(Name = "customProperties")]
		public List<CustomPropertyValue> CustomProperties { get; set; }

		[DataMember(Name = "settings")]
		public EngineServiceSettings Settings { get; set; }

		/// <summary>
		/// The constructor leaves this property null, unlike the lists and Settings, so a new
		/// instance has no server node configuration.
		/// </summary>
		[DataMember(Name = "serverNodeConfiguration")]
		public ServerNodeConfiguration ServerNodeConfiguration { get; set; }

		[DataMember(Name = "tags")]
		public List<Tag> Tags { get; set; }



		/// <summary>
		/// Initializes a new instance of the EngineService class.
		/// </summary>
  		public EngineService() : base()
		{
			// initializing non-nullable properties, for nullable ones we don't init as the null value can have a meaning
			this.ID = default(Guid);
			this.CreatedDate = DateTimeUtilities.SQLMinValue;
			this.ModifiedDate = DateTimeUtilities.SQLMinValue;
			this.ModifiedByUserName = "";
			// Because the lists start empty rather than null, two newly built instances pass the
			// collection checks in Equals: counts are both 0 and All over an empty join is true.
			this.CustomProperties = new List<CustomPropertyValue>();
			this.Settings = new EngineServiceSettings();
			this.Tags = new List<Tag>();
		}

		

		// override object.Equals
		public override bool Equals(object obj)
		{
			// The as cast gives null for a null argument or one that is not an EngineService, so
			// Equals returns false before any property is read.
			EngineService i = obj as EngineService;
			// CustomProperties are paired by ID and each pair must be deeply equal, while
			// ServerNodeConfiguration and Tags are compared only by ID, so differing tag contents
			// with matching IDs still count as equal.
			return (i != null)
				&& base.Equals(i)
				&& ( ( CustomProperties == null ) ? i.CustomProperties == null : (    i.CustomProperties != null && ( CustomProperties.Count == i.CustomProperties.Count ) 
                                                                                      && CustomProperties.FullOuterJoin(i.CustomProperties, y => ( y.ID ) ).All(y => (y.Left != null) && (y.Right != null) && y.Left.Equals(y.Right) ) ) )
				&& ( ( Settings == null ) ? i.Settings == null : Settings.Equals(i.Settings) )
				&& ( ( ServerNodeConfiguration == null ) ? i.ServerNodeConfiguration == null : i.ServerNodeConfiguration != null && ServerNodeConfiguration.ID.Equals(i.ServerNodeConfiguration.ID) )
				&& ( ( Tags != null ) ? i.Tags != null && Tags.Count == i.Tags.Count && Tags.FullOuterJoin(i.Tags, y => ( y.ID ) ).All(y => (y.Left != null) && (y.Right != null)) : i.Tags == null )
            ;
		} 

		// override object.GetHashCode
		public override int GetHashCode()
		{
			// The hash uses the same ID-only view of ServerNodeConfiguration and Tags as Equals
			// does, and XOR aggregation ignores item order, which fits the order-free join in
			// Equals.
			return base.GetHashCode()
				^ ( ( CustomProperties != null ) ? CustomProperties.Aggregate(0, ( y, z ) => y ^ ( z.GetHashCode() * 397 )): 0 )
				^ ( ( Settings != null ) ? Settings.GetHashCode() * 397 : 0 )
				^ ( ( ServerNodeConfiguration != null ) ? ServerNodeConfiguration.ID.GetHashCode() * 397 : 0 )
				^ ( ( Tags != null ) ? Tags.Aggregate(0, ( y, z ) => y ^ ( z.ID.GetHashCode() * 397 )): 0 )
            ;
		} 

		// GetDiff determines the difference between two EngineService instances.
		public static ModelObjectDiff GetDiff(EngineService x1, EngineService x2) 
		{ 
			// Starts a new diff with an empty path, so keys come out as plain names like "ID" or
			// "Settings.".
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2); 
		}
		
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineService x1, EngineService x2) 
		{ 
			// Both instances are dereferenced without checks, so a null x1 or x2 throws
			// NullReferenceException.
			if(!(x1.ID.Equals(x2.ID))) { diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID)); } 
			if(!(x1.CreatedDate.Equals(x2.CreatedDate))) { diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate)); } 
			if(!(x1.ModifiedDate.Equals(x2.ModifiedDate))) { diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate)); } 
			if(!((x1.ModifiedByUserName == null) ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) { diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName)); } 
			// The condition holds only when exactly one list is null, e.g. x1 has a list and x2
			// has null, giving CustomProperties.IsNull (false, true); when both are null nothing
			// is recorded.
			if(!(x1.CustomProperties == null || x2.CustomProperties != null) || (x1.CustomProperties == null && x2.CustomProperties != null)) { diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null)); }
			if((x1.CustomProperties != null && x2.CustomProperties != null))
			{
				// Join rows are split into pairs found on both sides (key true) and rows present
				// on only one side (key false).
				foreach(var group in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => (x.Left != null) && (x.Right != null)))
				{
					if(group.Key)
					{
						// Each matched pair is diffed recursively under a path such as
						// "CustomProperties[<id>].".
						group.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right));
					}
					else
					{
						// Example: x1 holds IDs A,B and x2 holds B,C; B is diffed above, and the
						// unmatched rows A and C give DiffCount (1, 1).
						diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(group.Count(m => m.Left != null), group.Count(m => m.Right != null)));
					}
				}
			} 
			if(!(x1.Settings == null || x2.Settings != null) || (x1.Settings == null && x2.Settings != null)) { diff.Add(propertyNamePath + "Settings.IsNull", new PropertyValues<bool>(x1.Settings == null, x2.Settings == null)); }
			// Called only when both Settings are present.
			if(x1.Settings != null && x2.Settings != null) { EngineServiceSettings.GetDiff(diff, propertyNamePath + "Settings.", x1.Settings, x2.Settings); }
			// Only a null mismatch or a changed ID is recorded here; the configuration's other
			// properties are never diffed.
			if(!(x1.ServerNodeConfiguration == null || x2.ServerNodeConfiguration != null) || (x1.ServerNodeConfiguration == null && x2.ServerNodeConfiguration != null)) { diff.Add(propertyNamePath + "ServerNodeConfiguration.IsNull", new PropertyValues<bool>(x1.ServerNodeConfiguration == null, x2.ServerNodeConfiguration == null)); }
			else if(x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration != null && !(x1.ServerNodeConfiguration.ID.Equals(x2.ServerNodeConfiguration.ID))) { diff.Add(propertyNamePath + "ServerNodeConfiguration.ID", new PropertyValues<Guid>(x1.ServerNodeConfiguration.ID, x2.ServerNodeConfiguration.ID)); } 
			
			if(!(x1.Tags == null || x2.Tags != null) || (x1.Tags == null && x2.Tags != null)) { diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null)); }
			if((x1.Tags != null && x2.Tags != null))
			{
				// Tags present on both sides are not compared further; only the IDs found on one
				// side alone are counted.
				var difference = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => (x.Left == null) || (x.Right == null)).ToList();
				if(difference.Count > 0) { diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(difference.Count(m => m.Left != null), difference.Count(m => m.Right != null))); }
			} 
			
			// Returns the diff object it was given, so a parent GetDiff can keep adding to the
			// same instance.
			return diff; 
		}

		 
	}
}
