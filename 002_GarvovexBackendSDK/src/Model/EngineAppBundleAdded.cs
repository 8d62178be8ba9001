/*
 * Groups an EngineApp with lists of added objects, added data segments and added internals as one
 * data contract, and pushes SerializationContext down to the app and to every item in each
 * non-null list. Equals treats any two instances as equal and GetDiff records nothing, so their
 * contents never affect comparison.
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
	public class EngineAppBundleAdded : IModelObject
	{
		[NonSerialized]
		private SerializationContextFlags _serializationContext;

		[DataMember(Name = "qApp")]
		public virtual EngineApp QApp { get; set; }

		[DataMember(Name = "qAddedAppObjects")]
		public virtual List<EngineAddedObject> QAddedAppObjects { get; set; }

		[DataMember(Name = "qAddedAppDataSegments")]
		public virtual List<EngineAddedDataSegment> QAddedAppDataSegments { get; set; }

		[DataMember(Name = "qAddedAppInternals")]
		public virtual List<EngineAddedInternal> QAddedAppInternals { get; set; }

		/// <summary>
		/// Only children present when this runs receive the flags; items added later keep their
		/// own.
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
				if (QAddedAppObjects != null) QAddedAppObjects.ForEach(x => x.SerializationContext = value);
				if (QAddedAppDataSegments != null) QAddedAppDataSegments.ForEach(x => x.SerializationContext = value);
				if (QAddedAppInternals != null) QAddedAppInternals.ForEach(x => x.SerializationContext = value);
			}
		}

		/// <summary>
		/// Any non-null instance equals any other, which the constant zero hash matches.
		/// </summary>
		public override bool Equals(object obj)
		{
			EngineAppBundleAdded x = obj as EngineAppBundleAdded;
			return x != null;
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return 0;
			}
		}

		public static ModelObjectDiff GetDiff(EngineAppBundleAdded x1, EngineAppBundleAdded x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Returns the incoming diff untouched.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineAppBundleAdded x1, EngineAppBundleAdded x2)
		{
			return diff;
		}

		public EngineAppBundleAdded()
		{
		}
	}
}
