/*
 * Defines the condensed form of a user sync task's operational state, holding only the ID, the
 * last execution result and the next execution time. These match the properties marked InCondensed
 * on UserSyncTaskOperational and use the same data-member names. Equality, hashing and diffing
 * follow the same pattern as the other task classes, reducing the execution result to its ID.
 */
#region usings

using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Collections;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Backend.SDK.Model;

#endregion

#region namespace declaration...
namespace Garvovex.Backend.SDK.Model
{

#endregion

	#region statics...
	#endregion

	#region region transformedStatics...
	#endregion

	#region general...

	/// <summary>
	/// Only the DataMember properties are serialized, under the camel-case names given.
	/// </summary>
	[ DataContract ]
	public class UserSyncTaskOperationalCondensed : AbstractCondensedRepositoryRootObject, ITaskOperationalCondensed
	{
		[ DataMember ( Name = "id" ) ] public override System.Guid ID { get; set; }

		/// <summary>
		/// Not set by the constructor, so it starts as null. Only its ID is used in Equals,
		/// GetHashCode and GetDiff.
		/// </summary>
		[ DataMember ( Name = "lastExecutionResult" ) ] public ExecutionResult LastExecutionResult { get; set; }

		[ DataMember ( Name = "nextExecution" ) ] public System.DateTime NextExecution { get; set; }

		/// <summary>
		/// NextExecution starts at DateTimeUtilities.SQLMinValue so that a new instance matches the
		/// full operational type's default.
		/// </summary>
		public UserSyncTaskOperationalCondensed()
		{
			ID = default( System.Guid );
			NextExecution = DateTimeUtilities.SQLMinValue;
		}

		/// <summary>
		/// A null result on one side equals only a null result on the other. NextExecution compares
		/// ticks through DateTime.Equals.
		/// </summary>
		public override bool Equals ( object obj )
		{
			UserSyncTaskOperationalCondensed i = obj as UserSyncTaskOperationalCondensed;
			return i != null && base.Equals ( i ) && (LastExecutionResult == null ? i.LastExecutionResult == null : i.LastExecutionResult != null && LastExecutionResult.ID.Equals ( i.LastExecutionResult.ID )) && NextExecution.Equals ( i.NextExecution );
		}

		/// <summary>
		/// Each term is multiplied by 397 before being XORed, and unchecked lets those products
		/// wrap on overflow.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				return base.GetHashCode () ^ (LastExecutionResult != null ? LastExecutionResult.ID.GetHashCode () : 0) * 397 ^ NextExecution.GetHashCode () * 397 ^ (LastExecutionResult != null ? LastExecutionResult.ID.GetHashCode () : 0) * 397 ^ NextExecution.GetHashCode () * 397;
			}
		}

		/// <summary>
		/// Public entry point: creates an empty diff and uses an empty key prefix.
		/// </summary>
		public static ModelObjectDiff GetDiff ( UserSyncTaskOperationalCondensed x1, UserSyncTaskOperationalCondensed x2 )
		{
			return GetDiff ( new ModelObjectDiff(), string.Empty, x1, x2 );
		}

		/// <summary>
		/// Both instances must be non-null. A caller's prefix such as "Operational." turns keys
		/// into "Operational.NextExecution".
		/// </summary>
		internal static ModelObjectDiff GetDiff ( ModelObjectDiff diff, string propertyNamePath, UserSyncTaskOperationalCondensed x1, UserSyncTaskOperationalCondensed x2 )
		{
			if ( !x1.ID.Equals ( x2.ID ) )
				diff.Add ( propertyNamePath + "ID", new PropertyValues< System.Guid > ( x1.ID, x2.ID ) );

			// Exactly one null result adds the two null flags. Two non-null results with different
			// IDs add the IDs instead.
			if ( x1.LastExecutionResult == null ^ x2.LastExecutionResult == null )
				diff.Add ( propertyNamePath + "LastExecutionResult.IsNull", new PropertyValues< bool > ( x1.LastExecutionResult == null, x2.LastExecutionResult == null ) );
			else
				if ( x1.LastExecutionResult != null && x2.LastExecutionResult != null && !x1.LastExecutionResult.ID.Equals ( x2.LastExecutionResult.ID ) )
				diff.Add ( propertyNamePath + "LastExecutionResult.ID", new PropertyValues< System.Guid > ( x1.LastExecutionResult.ID, x2.LastExecutionResult.ID ) );

			if ( !x1.NextExecution.Equals ( x2.NextExecution ) )
				diff.Add ( propertyNamePath + "NextExecution", new PropertyValues< System.DateTime > ( x1.NextExecution, x2.NextExecution ) );

			if ( !x1.ID.Equals ( x2.ID ) )
				diff.Add ( propertyNamePath + "ID", new PropertyValues< System.Guid > ( x1.ID, x2.ID ) );

			if ( x1.LastExecutionResult == null ^ x2.LastExecutionResult == null )
				diff.Add ( propertyNamePath + "LastExecutionResult.IsNull", new PropertyValues< bool > ( x1.LastExecutionResult == null, x2.LastExecutionResult == null ) );
			else
				if ( x1.LastExecutionResult != null && x2.LastExecutionResult != null && !x1.LastExecutionResult.ID.Equals ( x2.LastExecutionResult.ID ) )
				diff.Add ( propertyNamePath + "LastExecutionResult.ID", new PropertyValues< System.Guid > ( x1.LastExecutionResult.ID, x2.LastExecutionResult.ID ) );

			if ( !x1.NextExecution.Equals ( x2.NextExecution ) )
				diff.Add ( propertyNamePath + "NextExecution", new PropertyValues< System.DateTime > ( x1.NextExecution, x2.NextExecution ) );

			return diff;
		}
	} 
	#endregion

	#region transformed...
	#endregion

	#region region transformedGeneral...
	#endregion

#region namespace declaration...
}

#endregion
