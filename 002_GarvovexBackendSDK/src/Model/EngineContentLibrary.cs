/*
 * Carries a content library's ID, name and privileges in a data-contract shape whose member names
 * match the q-prefixed wire names, and converts to and from ContentLibrary. To builds a new
 * instance and carries the serialization context across. From writes back into an existing
 * ContentLibrary but leaves its context alone. Equality, hashing and GetDiff all look at qID and
 * qName only, so privileges never affect them.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class EngineContentLibrary: Common.IModelObject
	{
		/// <summary>
		/// Holds the flags for this instance only; it has no DataMember attribute, so it never goes
		/// out on the wire.
		/// </summary>
		[NonSerialized]
		private SerializationContextFlags _serializationContext;

		[DataMember(Name = "qID")]
		public System.Guid qID { get; set; }

		[DataMember(Name = "qName")]
		public string qName { get; set; }

		[DataMember(Name = "privileges")]
		public string[] privileges { get; set; }

		public SerializationContextFlags SerializationContext
		{
			get { return _serializationContext; }
			set { _serializationContext = value; }
		}

		public static EngineContentLibrary To(ContentLibrary src)
		{
			var dst = new EngineContentLibrary();

			dst.qID = src.ID;
			dst.qName = src.Name;
			dst.privileges = src.Privileges;

			dst.SerializationContext = src.SerializationContext;
			return dst;
		}

		public static void From(EngineContentLibrary src, ContentLibrary dst)
		{
			dst.ID = src.qID;
			dst.Name = src.qName;
			dst.Privileges = src.privileges;
		}

		public EngineContentLibrary() : base()
		{
			// Starts the name as empty rather than null, so a fresh instance compares equal only
			// to one whose name is also empty.
			qName = "";
		}

		public override bool Equals(object obj)
		{
			var cast = obj as EngineContentLibrary;
			return cast != null &&
				qID.Equals(cast.qID) &&
				(qName == null ? cast.qName == null : qName.Equals(cast.qName));
		}

		public override int GetHashCode()
		{
			unchecked // Overflow is fine, just wrap
			{
				var result = qID.GetHashCode();
				// With a qID hash of 1 and a null name, this gives (1 * 397) ^ 0 = 397.
				result = (result * 397) ^ ((qName != null ? qName.GetHashCode() : 0) * 397);
				return result;
			}
		}
		public static ModelObjectDiff GetDiff(EngineContentLibrary x1, EngineContentLibrary x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
		/// <summary>
		/// Each changed field is keyed by propertyNamePath plus its name, so the prefix must carry
		/// its own separator; the public overload passes an empty path, giving keys such as qName.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineContentLibrary x1, EngineContentLibrary x2)
		{
			if (!x1.qID.Equals(x2.qID))
				diff.Add(propertyNamePath + "qID", new PropertyValues<System.Guid>(x1.qID, x2.qID));
			if (!(x1.qName == null ? x2.qName == null : x1.qName.Equals(x2.qName)))
				diff.Add(propertyNamePath + "qName", new PropertyValues<string>(x1.qName, x2.qName));
			return diff;
		}
	}
}
