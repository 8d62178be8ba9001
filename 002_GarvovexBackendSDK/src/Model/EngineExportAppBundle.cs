/*
 * Groups an exported app with its objects, data connections, data segments and internals for one
 * export. Its SerializationContext setter fans the flags out to QApp and to every element of each
 * list that is not null, so one assignment on the bundle reaches all parts present at that moment.
 * Equals, GetHashCode and GetDiff read none of the members, so bundles always compare equal, hash
 * to 0 and produce an empty diff.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class EngineExportAppBundle: Common.IModelObject
	{
		[NonSerialized]
		private SerializationContextFlags _serializationContext;

		[DataMember(Name = "qApp")]
		public virtual EngineExportApp QApp { get; set; }

		[DataMember(Name = "qAppObjects")]
		public virtual System.Collections.Generic.List<EngineExportAppObject> QAppObjects { get; set; }

		[DataMember(Name = "qDataConnections")]
		public virtual System.Collections.Generic.List<EngineExportDataConnection> QDataConnections { get; set; }

		[DataMember(Name = "qAppDataSegments")]
		public virtual System.Collections.Generic.List<EngineExportAppDataSegment> QAppDataSegments { get; set; }

		[DataMember(Name = "qAppInternals")]
		public virtual System.Collections.Generic.List<EngineExportAppInternal> QAppInternals { get; set; }

		public SerializationContextFlags SerializationContext
		{
			get { return _serializationContext; }
			set
			{
				// Storing the value first means the bundle keeps it even when every child is null.
				// Children or list items added afterwards keep their own flags, so set the context
				// once the bundle is filled.
				_serializationContext = value;
				if (QApp != null) QApp.SerializationContext = value;
				if (QAppObjects != null) QAppObjects.ForEach(x => x.SerializationContext = value);
				if (QDataConnections != null) QDataConnections.ForEach(x => x.SerializationContext = value);
				if (QAppDataSegments != null) QAppDataSegments.ForEach(x => x.SerializationContext = value);
				if (QAppInternals != null) QAppInternals.ForEach(x => x.SerializationContext = value);
			}
		}

		public override bool Equals(object obj)
		{
			var cast = obj as EngineExportAppBundle;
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
		public static ModelObjectDiff GetDiff(EngineExportAppBundle x1, EngineExportAppBundle x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineExportAppBundle x1, EngineExportAppBundle x2)
		{
			return diff;
		}
	}
}
