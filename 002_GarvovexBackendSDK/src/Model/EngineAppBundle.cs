/*
 * Groups an EngineApp with lists of its objects, data connections, data segments and internals as
 * one data contract. Setting SerializationContext hands the same flags to the app and to every
 * item in each non-null list. Equals treats any two bundles as equal and GetDiff reports no
 * differences, so value comparison never looks inside a bundle.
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
	public class EngineAppBundle : IModelObject
	{
		[NonSerialized]
		private SerializationContextFlags _serializationContext;

		[DataMember(Name = "qApp")]
		public virtual EngineApp QApp { get; set; }

		[DataMember(Name = "qAppObjects")]
		public virtual List<EngineAppObject> QAppObjects { get; set; }

		[DataMember(Name = "qDataConnections")]
		public virtual List<EngineDataConnection> QDataConnections { get; set; }

		[DataMember(Name = "qAppDataSegments")]
		public virtual List<EngineAppDataSegment> QAppDataSegments { get; set; }

		[DataMember(Name = "qAppInternals")]
		public virtual List<EngineAppInternal> QAppInternals { get; set; }

		/// <summary>
		/// Children assigned or added after this setter runs keep their own flags, so it has to be
		/// set after the bundle is filled for all of them to share it.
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
				if (QAppObjects != null) QAppObjects.ForEach(x => x.SerializationContext = value);
				if (QDataConnections != null) QDataConnections.ForEach(x => x.SerializationContext = value);
				if (QAppDataSegments != null) QAppDataSegments.ForEach(x => x.SerializationContext = value);
				if (QAppInternals != null) QAppInternals.ForEach(x => x.SerializationContext = value);
			}
		}

		/// <summary>
		/// Any non-null EngineAppBundle equals any other; the constant hash of zero keeps
		/// GetHashCode consistent with that.
		/// </summary>
		public override bool Equals(object obj)
		{
			EngineAppBundle x = obj as EngineAppBundle;
			return x != null;
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return 0;
			}
		}

		public static ModelObjectDiff GetDiff(EngineAppBundle x1, EngineAppBundle x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Adds nothing and returns the diff it was given, whatever the two bundles hold.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineAppBundle x1, EngineAppBundle x2)
		{
			return diff;
		}

		public EngineAppBundle()
		{
		}
	}
}
