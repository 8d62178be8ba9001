using System;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary> Represents a static content item that is sent to or received from engine. </summary>
	[DataContract]
	public class EngineStaticContent : IModelObject
	{
		/// <summary> The physical file path to the item. </summary>
		[DataMember(Name = "qFilePath")]
		public string QFilePath { get; set; }

		/// <summary> The url path to the item. </summary>
		[DataMember(Name = "qUrlPath")]
		public string QUrlPath { get; set; }

        /// <summary> An optional serialization context sent by UI client. </summary>
        [NonSerialized]
        SerializationContextFlags _serializationContext;
        public SerializationContextFlags SerializationContext
        {
            get { return _serializationContext; }
            set { _serializationContext = value; }
        }

        /// <summary>
        /// Any two EngineStaticContent instances compare equal, because neither file path nor url
        /// path is compared.
        /// </summary>
        public override bool Equals(Object obj)
		{
			var other = obj as EngineStaticContent;
            return
				other != null;
		}

		/// <summary>
		/// A constant hash stays consistent with Equals treating all instances as equal.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public static ModelObjectDiff GetDiff(EngineStaticContent x1, EngineStaticContent x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Reports no differences, matching Equals, which compares no members.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineStaticContent x1, EngineStaticContent x2)
		{
			return diff;
		}
	}

	/// <summary> Represents a static content change event (add or remove) with its included item. </summary>
	[DataContract]
	public class EngineStaticContentChange : IModelObject
	{
		/// <summary> The operation for this static content change. </summary>
		[DataMember(Name = "qOperation")]
		public QOperationEnum QOperation { get; set; }

		/// <summary> The payload for this static content change. </summary>
		[DataMember(Name = "qItem")]
		public virtual EngineStaticContent QItem { get; set; }

        /// <summary> An optional serialization context sent by UI client. </summary>
        [NonSerialized]
        SerializationContextFlags _serializationContext;
        /// <summary>
        /// Setting the context also pushes it to the contained item so both serialize under the
        /// same flags; a null item is skipped.
        /// </summary>
        public SerializationContextFlags SerializationContext
        {
            get { return _serializationContext; }
            set {
                _serializationContext = value;
                if (QItem != null) QItem.SerializationContext = value;
            }
        }

        /// <summary>
        /// Operation and item are not compared, so every change equals every other change.
        /// </summary>
        public override bool Equals(Object obj)
		{
			var other = obj as EngineStaticContentChange;
			return
				other != null;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public static ModelObjectDiff GetDiff(EngineStaticContentChange x1, EngineStaticContentChange x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Always returns the diff unchanged, consistent with Equals ignoring all members.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineStaticContentChange x1, EngineStaticContentChange x2)
		{
			return diff;
		}
	}
}
