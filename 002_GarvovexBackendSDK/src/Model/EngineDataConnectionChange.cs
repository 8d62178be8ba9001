/*
 * Describes one operation on a data connection: the operation kind, the item's ID and, optionally,
 * the EngineDataConnection itself. Setting SerializationContext pushes the same flags down to
 * QItem when it is present. Equals, GetHashCode and GetDiff ignore all members, so any two
 * instances are equal, hash to 0 and yield an empty diff.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class EngineDataConnectionChange: Common.IModelObject
	{
		[NonSerialized]
		private SerializationContextFlags _serializationContext;

		[DataMember(Name = "qOperation")]
		public QOperationEnum QOperation { get; set; }

		[DataMember(Name = "qItemID")]
		public System.Guid QItemID { get; set; }

		[DataMember(Name = "qItem")]
		public virtual EngineDataConnection QItem { get; set; }

		public SerializationContextFlags SerializationContext
		{
			get { return _serializationContext; }
			set
			{
				_serializationContext = value;
				// A QItem assigned after this point does not get the flags, so assign it before
				// the context.
				if (QItem != null) QItem.SerializationContext = value;
			}
		}

		public override bool Equals(object obj)
		{
			var cast = obj as EngineDataConnectionChange;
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
		public static ModelObjectDiff GetDiff(EngineDataConnectionChange x1, EngineDataConnectionChange x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineDataConnectionChange x1, EngineDataConnectionChange x2)
		{
			return diff;
		}
	}
}
