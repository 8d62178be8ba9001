/*
 * Holds the condensed form of a user (its ID, user ID, directory and name), with value equality, a
 * matching hash and a property-by-property diff. Equals and GetDiff compare the three strings
 * ordinally and treat two nulls as equal. The hash XORs each string's hash times 397 into the base
 * hash, and a null string contributes 0. The public GetDiff starts an empty ModelObjectDiff with
 * no key prefix and delegates to the internal overload, which adds one entry per differing
 * property.
 */
using Garvovex.Backend.SDK.Helpers;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Common;
using Garvovex.Logging;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Extensions;
using System;

namespace Garvovex.Backend.SDK.Model
{
	[System.Runtime.Serialization.DataContract]
	public class UserCondensed : AbstractCondensedRepositoryRootObject
	{

		#region Constructor

		/// <summary>
		/// Strings start empty, and ID keeps Guid.Empty until it is set.
		/// </summary>
		public UserCondensed()
		{
			UserId = "";
			UserDirectory = "";
			Name = "";
		}
		#endregion

		#region Properites

		/// <summary>
		/// GUID used as a unique identifier
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "id")]
		public override Guid ID { get; set; }
		/// <summary>
		/// The ID of the User within the User Directory
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "userId")]
		public string UserId { get; set; }
		/// <summary>
		/// The User Directory that the User belongs to
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "userDirectory")]
		public string UserDirectory { get; set; }
		/// <summary>
		/// Friendly name of the User, often a concatenation of First and Last Name
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "name")]
		public string Name { get; set; }
		#endregion



		#region Equality

		/// <summary>
		/// ID is not compared here directly: base.Equals must agree, and then all three strings
		/// must match, with a null on only one side giving false.
		/// </summary>
		public override bool Equals(object obj)
		{
			var y = obj as UserCondensed;

			return y != null &&
				   base.Equals(y) &&
				   ((UserId == null) ? (y.UserId == null) : UserId.Equals(y.UserId))
				   && ((UserDirectory == null) ? (y.UserDirectory == null) : UserDirectory.Equals(y.UserDirectory))
				   && ((Name == null) ? (y.Name == null) : Name.Equals(y.Name))

				;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode()
				   ^ (UserId != null ? UserId.GetHashCode() : 0) * 397
				   ^ (UserDirectory != null ? UserDirectory.GetHashCode() : 0) * 397
				   ^ (Name != null ? Name.GetHashCode() : 0) * 397

				;
		}



		public static ModelObjectDiff GetDiff(UserCondensed x1, UserCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
		}
		/// <summary>
		/// Both arguments must be non-null. Each differing property, including ID, is added under
		/// propertyNamePath plus its name, so an empty path with different names gives one "Name"
		/// entry holding both values. The same diff instance is returned.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, UserCondensed x1, UserCondensed x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			if (!((x1.UserId == null) ? (x2.UserId == null) : x1.UserId.Equals(x2.UserId)))
				diff.Add(propertyNamePath + "UserId", new PropertyValues<string>(x1.UserId, x2.UserId));
			if (!((x1.UserDirectory == null) ? (x2.UserDirectory == null) : x1.UserDirectory.Equals(x2.UserDirectory)))
				diff.Add(propertyNamePath + "UserDirectory", new PropertyValues<string>(x1.UserDirectory, x2.UserDirectory));
			if (!((x1.Name == null) ? (x2.Name == null) : x1.Name.Equals(x2.Name)))
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));


			return diff;
		}
		#endregion
	}
}
