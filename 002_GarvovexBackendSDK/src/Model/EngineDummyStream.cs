/*
 * Holds only an ID and a name, under the wire names id and name, with a serialization context that
 * stays on the instance. Equals, GetHashCode and GetDiff read no member, so any two instances are
 * equal, every instance hashes to 0 and GetDiff returns the passed-in diff with nothing added.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class EngineDummyStream: Common.IModelObject
	{
		[NonSerialized]
		private SerializationContextFlags _serializationContext;

		[DataMember(Name = "id")]
		public System.Guid Id { get; set; }

		[DataMember(Name = "name")]
		public string Name { get; set; }

		public SerializationContextFlags SerializationContext
		{
			get { return _serializationContext; }
			set { _serializationContext = value; }
		}

		public override bool Equals(object obj)
		{
			var cast = obj as EngineDummyStream;
			return cast != null;
		}

		public override int GetHashCode()
		{
			unchecked // Overflow is fine, just wrap
			{
				var result = 0;
				return result;
			}
		}
		public static ModelObjectDiff GetDiff(EngineDummyStream x1, EngineDummyStream x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
		/// <summary>
		/// Returns diff untouched, so the public overload yields an empty ModelObjectDiff.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineDummyStream x1, EngineDummyStream x2)
		{
			return diff;
		}
	}
}
