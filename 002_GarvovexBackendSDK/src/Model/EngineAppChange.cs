/*
 * Groups an EngineApp with lists of changed objects, data connections, data segments, internals
 * and static content as one data contract. Setting SerializationContext copies the flags to the
 * app and to every item in each non-null list. Equals treats any two instances as equal,
 * GetHashCode is a constant and GetDiff adds no entries, so two change sets never differ by value
 * however their lists differ.
 */
using Garvovex.Backend.SDK.Model.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class EngineAppChange : IModelObject
	{
		[NonSerialized]
		private SerializationContextFlags _serializationContext;

		[DataMember(Name = "qApp")]
		public virtual EngineApp QApp { get; set; }

		[DataMember(Name = "qChangedObjects")]
		public virtual List<EngineAppObjectChange> QChangedObjects { get; set; }

		[DataMember(Name = "qChangedDataConnections")]
		public virtual List<EngineDataConnectionChange> QChangedDataConnections { get; set; }

		[DataMember(Name = "qChangedAppDataSegments")]
		public virtual List<EngineAppDataSegmentChange> QChangedAppDataSegments { get; set; }

		[DataMember(Name = "qChangedAppInternals")]
		public virtual List<EngineAppInternalChange> QChangedAppInternals { get; set; }

		[DataMember(Name = "qChangedStaticContent")]
		public virtual List<EngineStaticContentChange> QChangedStaticContent { get; set; }

		/// <summary>
		/// Lists that are null are skipped, and items added after the set keep their own flags, so
		/// it must be set after the lists are filled for them to share the flags.
		/// </summary>
		public SerializationContextFlags SerializationContext
		{
			get
			{
				return _serializationContext;
			}
			set
			{
				_serializationContext = value;
				if (QApp != null) QApp.SerializationContext = value;
				if (QChangedObjects != null) QChangedObjects.ForEach(x => x.SerializationContext = value);
				if (QChangedDataConnections != null) QChangedDataConnections.ForEach(x => x.SerializationContext = value);
				if (QChangedAppDataSegments != null) QChangedAppDataSegments.ForEach(x => x.SerializationContext = value);
				if (QChangedAppInternals != null) QChangedAppInternals.ForEach(x => x.SerializationContext = value);
				if (QChangedStaticContent != null) QChangedStaticContent.ForEach(x => x.SerializationContext = value);
			}
		}

		/// <summary>
		/// Any non-null EngineAppChange equals any other; returning zero from GetHashCode keeps
		/// hashing consistent with that.
		/// </summary>
		public override bool Equals(object obj)
		{
			EngineAppChange x = obj as EngineAppChange;
			return x != null;
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return 0;
			}
		}

		public static ModelObjectDiff GetDiff(EngineAppChange x1, EngineAppChange x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Adds no entries and returns the diff passed in, so a parent diff gains nothing from this
		/// object.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineAppChange x1, EngineAppChange x2)
		{
			return diff;
		}

		public EngineAppChange()
		{
		}
	}
}
