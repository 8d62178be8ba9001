/*
 * Defines a serializable condensed view of a user sync task: data-contract properties with
 * camel-case wire names, constructor defaults, value equality with a matching hash, and a
 * property-by-property diff. Equals and GetHashCode both start from the base class result and
 * reduce the Operational reference to its ID. Two tasks that point at different operational
 * objects with the same ID therefore compare equal. GetDiff walks the properties in a fixed order
 * and records each differing value under a path key.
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
	/// Only members marked DataMember are serialized, each under the Name given, so the wire field
	/// for TaskSessionTimeout is "taskSessionTimeout".
	/// </summary>
	[ DataContract ]
	public class UserSyncTaskCondensed : AbstractCondensedRepositoryRootObject, ITaskCondensed
	{
		[ DataMember ( Name = "id" ) ] public override System.Guid ID { get; set; }

        /// <summary>
        /// Holds a reference to the full operational object, but only its ID takes part in
        /// equality, hashing and diffs here. The constructor does not set it, so it starts as null.
        /// </summary>
        [DataMember(Name = "operational")]
		public UserSyncTaskOperational Operational { get; set; }

		[ DataMember ( Name = "name" ) ] public string Name { get; set; }

		[ DataMember ( Name = "taskType" ) ] public TaskTypeEnum TaskType { get; set; }

		[ DataMember ( Name = "enabled" ) ] public bool Enabled { get; set; }

		[ DataMember ( Name = "taskSessionTimeout" ) ] public int TaskSessionTimeout { get; set; }

		[ DataMember ( Name = "maxRetries" ) ] public int MaxRetries { get; set; }

		/// <summary>
		/// A new instance starts with an empty Guid, an empty rather than null Name, enabled, a
		/// TaskSessionTimeout of 1440 and no retries. TaskType keeps the enum's zero value.
		/// </summary>
		public UserSyncTaskCondensed()
		{
			ID = default( System.Guid );
			Name = "";
			Enabled = true;
			TaskSessionTimeout = 1440;
			MaxRetries = 0;
		}

		/// <summary>
		/// The as-cast yields null for any other type, so comparing with a different class returns
		/// false. A null Name equals only a null Name, and the string comparison is ordinal and
		/// case-sensitive, so "Sync" and "sync" differ.
		/// </summary>
		public override bool Equals ( object obj )
		{
			UserSyncTaskCondensed i = obj as UserSyncTaskCondensed;
			return i != null && base.Equals ( i ) && (Operational == null ? i.Operational == null : i.Operational != null && Operational.ID.Equals ( i.Operational.ID )) && (Name == null ? i.Name == null : Name.Equals ( i.Name )) && TaskType.Equals ( i.TaskType ) && Enabled.Equals ( i.Enabled ) && TaskSessionTimeout.Equals ( i.TaskSessionTimeout ) && MaxRetries.Equals ( i.MaxRetries ) && (Name == null ? i.Name == null : Name.Equals ( i.Name )) && TaskType.Equals ( i.TaskType ) && Enabled.Equals ( i.Enabled ) && TaskSessionTimeout.Equals ( i.TaskSessionTimeout ) && MaxRetries.Equals ( i.MaxRetries );
		}

		public override int GetHashCode()
		{
			// Unchecked lets the multiplications by 397 wrap instead of throwing when the build
			// checks overflow. Because * binds tighter than ^, each field hash is multiplied
			// before it is XORed in.
			unchecked
			{
				return base.GetHashCode () ^ (Operational != null ? Operational.ID.GetHashCode () : 0) * 397 ^ (Name != null ? Name.GetHashCode () : 0) * 397 ^ TaskType.GetHashCode () * 397 ^ Enabled.GetHashCode () * 397 ^ TaskSessionTimeout.GetHashCode () * 397 ^ MaxRetries.GetHashCode () * 397 ^ (Name != null ? Name.GetHashCode () : 0) * 397 ^ TaskType.GetHashCode () * 397 ^ Enabled.GetHashCode () * 397 ^ TaskSessionTimeout.GetHashCode () * 397 ^ MaxRetries.GetHashCode ()* 397;
			}
		}

		/// <summary>
		/// Starts a fresh diff with an empty prefix, so keys are bare property names such as
		/// "Name".
		/// </summary>
		public static ModelObjectDiff GetDiff ( UserSyncTaskCondensed x1, UserSyncTaskCondensed x2 )
		{
			return GetDiff ( new ModelObjectDiff(), string.Empty, x1, x2 );
		}

		/// <summary>
		/// Lets a caller pass an existing diff and a prefix, so keys nest: prefix "Task." yields
		/// "Task.MaxRetries". Both instances must be non-null because their properties are read at
		/// once.
		/// </summary>
		internal static ModelObjectDiff GetDiff ( ModelObjectDiff diff, string propertyNamePath, UserSyncTaskCondensed x1, UserSyncTaskCondensed x2 )
		{
			if ( !x1.ID.Equals ( x2.ID ) )
				diff.Add ( propertyNamePath + "ID", new PropertyValues< System.Guid > ( x1.ID, x2.ID ) );

			// The XOR is true only when exactly one side is null. That case is recorded as the two
			// null flags, for example (false, true) when only x2 lacks one. When both are null
			// nothing is recorded, and when both are set only their IDs are compared.
			if ( x1.Operational == null ^ x2.Operational == null )
				diff.Add ( propertyNamePath + "Operational.IsNull", new PropertyValues< bool > ( x1.Operational == null, x2.Operational == null ) );
			else
				if ( x1.Operational != null && x2.Operational != null && !x1.Operational.ID.Equals ( x2.Operational.ID ) )
				diff.Add ( propertyNamePath + "Operational.ID", new PropertyValues< System.Guid > ( x1.Operational.ID, x2.Operational.ID ) );

			if ( !(x1.Name == null ? x2.Name == null : x1.Name.Equals ( x2.Name )) )
				diff.Add ( propertyNamePath + "Name", new PropertyValues< string > ( x1.Name, x2.Name ) );

			if ( !x1.TaskType.Equals ( x2.TaskType ) )
				diff.Add ( propertyNamePath + "TaskType", new PropertyValues< TaskTypeEnum > ( x1.TaskType, x2.TaskType ) );

			if ( !x1.Enabled.Equals ( x2.Enabled ) )
				diff.Add ( propertyNamePath + "Enabled", new PropertyValues< bool > ( x1.Enabled, x2.Enabled ) );

			if ( !x1.TaskSessionTimeout.Equals ( x2.TaskSessionTimeout ) )
				diff.Add ( propertyNamePath + "TaskSessionTimeout", new PropertyValues< int > ( x1.TaskSessionTimeout, x2.TaskSessionTimeout ) );

			if ( !x1.MaxRetries.Equals ( x2.MaxRetries ) )
				diff.Add ( propertyNamePath + "MaxRetries", new PropertyValues< int > ( x1.MaxRetries, x2.MaxRetries ) );

			if ( !x1.ID.Equals ( x2.ID ) )
				diff.Add ( propertyNamePath + "ID", new PropertyValues< System.Guid > ( x1.ID, x2.ID ) );

			if ( !(x1.Name == null ? x2.Name == null : x1.Name.Equals ( x2.Name )) )
				diff.Add ( propertyNamePath + "Name", new PropertyValues< string > ( x1.Name, x2.Name ) );

			if ( !x1.TaskType.Equals ( x2.TaskType ) )
				diff.Add ( propertyNamePath + "TaskType", new PropertyValues< TaskTypeEnum > ( x1.TaskType, x2.TaskType ) );

			if ( !x1.Enabled.Equals ( x2.Enabled ) )
				diff.Add ( propertyNamePath + "Enabled", new PropertyValues< bool > ( x1.Enabled, x2.Enabled ) );

			if ( !x1.TaskSessionTimeout.Equals ( x2.TaskSessionTimeout ) )
				diff.Add ( propertyNamePath + "TaskSessionTimeout", new PropertyValues< int > ( x1.TaskSessionTimeout, x2.TaskSessionTimeout ) );

			if ( !x1.MaxRetries.Equals ( x2.MaxRetries ) )
				diff.Add ( propertyNamePath + "MaxRetries", new PropertyValues< int > ( x1.MaxRetries, x2.MaxRetries ) );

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
