/*
 * Defines the full operational record of a user sync task, the type that UserSyncTaskCondensed
 * references through Operational. Besides the ID and audit fields (created and modified dates,
 * modifying user name), it carries the last execution result and the next execution time. Equality
 * and hashing add only the execution result's ID and NextExecution to the base class result.
 * GetDiff reports every property, audit fields included.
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

	[ DataContract ]
	public class UserSyncTaskOperational : AbstractRepositoryRootObject, ITaskOperational
	{
		/// <summary>
		/// InCondensed marks ID, LastExecutionResult and NextExecution, which is the same set of
		/// properties UserSyncTaskOperationalCondensed declares.
		/// </summary>
		[ InCondensed ]
		[ DataMember ( Name = "id" ) ] public override System.Guid ID { get; set; }

		[ DataMember ( Name = "createdDate" ) ] public override System.DateTime CreatedDate { get; set; }

		[ DataMember ( Name = "modifiedDate" ) ] public override System.DateTime ModifiedDate { get; set; }

		[ DataMember ( Name = "modifiedByUserName" ) ] public override string ModifiedByUserName { get; set; }

		[ InCondensed ]
		[ DataMember ( Name = "lastExecutionResult" ) ] public ExecutionResult LastExecutionResult { get; set; }

		[ InCondensed ]
		[ DataMember ( Name = "nextExecution" ) ] public System.DateTime NextExecution { get; set; }

		/// <summary>
		/// All three dates start at DateTimeUtilities.SQLMinValue rather than DateTime.MinValue.
		/// The user name starts empty, and LastExecutionResult stays null.
		/// </summary>
		public UserSyncTaskOperational()
		{
			ID = default( System.Guid );
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			NextExecution = DateTimeUtilities.SQLMinValue;
		}

		/// <summary>
		/// The execution result is compared by ID only, with null equal just to null. NextExecution
		/// uses DateTime.Equals, which compares ticks and ignores Kind, so the same clock value in
		/// UTC and Local compares equal.
		/// </summary>
		public override bool Equals ( object obj )
		{
			UserSyncTaskOperational i = obj as UserSyncTaskOperational;
			return i != null && base.Equals ( i ) && (LastExecutionResult == null ? i.LastExecutionResult == null : i.LastExecutionResult != null && LastExecutionResult.ID.Equals ( i.LastExecutionResult.ID )) && NextExecution.Equals ( i.NextExecution );
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return base.GetHashCode () ^ (LastExecutionResult != null ? LastExecutionResult.ID.GetHashCode () : 0) * 397 ^ NextExecution.GetHashCode () * 397 ^ (LastExecutionResult != null ? LastExecutionResult.ID.GetHashCode () : 0) * 397 ^ NextExecution.GetHashCode () * 397;
			}
		}

		/// <summary>
		/// Public entry point: creates an empty diff and uses no key prefix.
		/// </summary>
		public static ModelObjectDiff GetDiff ( UserSyncTaskOperational x1, UserSyncTaskOperational x2 )
		{
			return GetDiff ( new ModelObjectDiff(), string.Empty, x1, x2 );
		}

		/// <summary>
		/// Reads properties of both instances directly, so neither may be null. The prefix is put
		/// in front of every key so that an enclosing object's diff can nest these entries.
		/// </summary>
		internal static ModelObjectDiff GetDiff ( ModelObjectDiff diff, string propertyNamePath, UserSyncTaskOperational x1, UserSyncTaskOperational x2 )
		{
			if ( !x1.ID.Equals ( x2.ID ) )
				diff.Add ( propertyNamePath + "ID", new PropertyValues< System.Guid > ( x1.ID, x2.ID ) );

			if ( !x1.CreatedDate.Equals ( x2.CreatedDate ) )
				diff.Add ( propertyNamePath + "CreatedDate", new PropertyValues< System.DateTime > ( x1.CreatedDate, x2.CreatedDate ) );

			if ( !x1.ModifiedDate.Equals ( x2.ModifiedDate ) )
				diff.Add ( propertyNamePath + "ModifiedDate", new PropertyValues< System.DateTime > ( x1.ModifiedDate, x2.ModifiedDate ) );

			if ( !(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals ( x2.ModifiedByUserName )) )
				diff.Add ( propertyNamePath + "ModifiedByUserName", new PropertyValues< string > ( x1.ModifiedByUserName, x2.ModifiedByUserName ) );

			// When exactly one result is null, the entry records the two null flags. When both are
			// set and their IDs differ, it records the IDs. When both are null, nothing is added.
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
