/*
 * Condensed form of the composite event time constraint, carrying only its ID, so equality,
 * hashing and diffing reduce to the base class's check and one GUID comparison.
 */
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model {
	[DataContract]
	public class CompositeEventTimeConstraintCondensed : AbstractCondensedRepositoryObject {
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
		
		public CompositeEventTimeConstraintCondensed() {
			this.ID=default(Guid);
		}

		override public bool Equals(Object obj) {
			CompositeEventTimeConstraintCondensed instance=obj as CompositeEventTimeConstraintCondensed;
			return instance != null && base.Equals(instance);
		}

		override public int GetHashCode() {
			return base.GetHashCode();
		}

		public static ModelObjectDiff GetDiff(CompositeEventTimeConstraintCondensed x1, CompositeEventTimeConstraintCondensed x2){
			return GetDiff( new ModelObjectDiff(), string.Empty, x1, x2 );
		}

		/// <summary>
		/// Adds a prefixed "ID" entry only when the GUIDs differ; both arguments must be non-null.
		/// </summary>
		internal static ModelObjectDiff GetDiff( ModelObjectDiff diff, string propertyNamePath, CompositeEventTimeConstraintCondensed x1, CompositeEventTimeConstraintCondensed x2 ) {
			if( !x1.ID.Equals( x2.ID ) ) diff.Add( propertyNamePath+"ID", new PropertyValues<Guid>( x1.ID, x2.ID ) );
			return diff;
		}
	}
}
