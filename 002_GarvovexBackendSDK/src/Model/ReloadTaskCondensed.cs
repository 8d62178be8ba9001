/*
 * Holds a reduced, serializable view of a reload task and compares two such views. The
 * data-contract attributes map each property to a camelCase member name, and the constructor sets
 * the defaults. Equals, GetHashCode and GetDiff all read the same fields, and they treat the
 * nested Operational object only by its ID. GetDiff walks the fields of two instances and records
 * each field that differs in a ModelObjectDiff under a dotted property path.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.RepositoryDataModel;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
   /// <summary>
   /// Only members marked DataMember take part in data-contract serialization, and they use the
   /// names given here rather than the C# property names.
   /// </summary>
   [DataContract]
   public class ReloadTaskCondensed : AbstractCondensedRepositoryRootObject, ITaskCondensed
   {
      /// <summary>
      /// Serialized as "id"; the constructor starts it at the empty Guid.
      /// </summary>
      [DataMember(Name = "id")]
      public override Guid ID { get; set; }

      #region Generated properties

      /// <summary>
      /// Holds a full ReloadTaskOperational object, but Equals, GetHashCode and GetDiff only look
      /// at its ID and at whether it is null.
      /// </summary>
      [DataMember(Name = "operational")]
      public ReloadTaskOperational Operational { get; set; }

      [DataMember(Name = "name")]
      public string Name { get; set; }

      [DataMember(Name = "taskType")]
      public TaskTypeEnum TaskType { get; set; }

      [DataMember(Name = "enabled")]
      public Boolean Enabled { get; set; }

      [DataMember(Name = "taskSessionTimeout")]
      public Int32 TaskSessionTimeout { get; set; }

      [DataMember(Name = "maxRetries")]
      public Int32 MaxRetries { get; set; }

      #endregion

      /// <summary>
      /// The defaults are an empty Guid ID, an empty Name rather than null, enabled, a
      /// TaskSessionTimeout of 1440 and no retries; Operational is left null and TaskType keeps its
      /// enum default.
      /// </summary>
      public ReloadTaskCondensed() : base()
      {
         ID = default(Guid);
         Name = "";
         Enabled = true;
         TaskSessionTimeout = 1440;
         MaxRetries = 0;
      }

      #region Equality

      /// <summary>
      /// The as-cast yields null for a null argument or any object that is not a
      /// ReloadTaskCondensed, so the result is then false. Otherwise the base comparison must agree
      /// and every listed field must match. Name uses a null-aware check, so a null Name equals
      /// only another null Name. Operational counts as equal when both sides are null or both share
      /// an ID.
      /// </summary>
      public override Boolean Equals( Object obj )
      {
         ReloadTaskCondensed x = obj as ReloadTaskCondensed;
         return (x != null
                 && base.Equals( x ) && (Operational == null ? x.Operational == null : x.Operational != null && Operational.ID.Equals( x.Operational.ID ))
                 && (Name == null ? x.Name == null : Name.Equals( x.Name )) && TaskType.Equals( x.TaskType ) && Enabled.Equals( x.Enabled ) && TaskSessionTimeout.Equals( x.TaskSessionTimeout ) && MaxRetries.Equals( x.MaxRetries )              
                 && (Name == null ? x.Name == null : Name.Equals( x.Name )) && TaskType.Equals( x.TaskType ) && Enabled.Equals( x.Enabled ) && TaskSessionTimeout.Equals( x.TaskSessionTimeout ) && MaxRetries.Equals( x.MaxRetries ));
      }

      /// <summary>
      /// Combines the base hash with the fields Equals reads, using XOR of terms multiplied by 397;
      /// a null Operational or Name contributes 0.
      /// </summary>
      public override Int32 GetHashCode()
      {
         return base.GetHashCode() ^ ((Operational == null ? 0 : Operational.ID.GetHashCode()) * 397) ^ ((Name == null ? 0 : Name.GetHashCode()) * 397) ^ (TaskType.GetHashCode() * 397) ^ (Enabled.GetHashCode() * 397) ^ (TaskSessionTimeout.GetHashCode() * 397) ^ (MaxRetries.GetHashCode() * 397) ^ ((Name == null ? 0 : Name.GetHashCode()) * 397) ^ (TaskType.GetHashCode() * 397) ^ (Enabled.GetHashCode() * 397) ^ (TaskSessionTimeout.GetHashCode() * 397) ^ (MaxRetries.GetHashCode() * 397);
      }

      #endregion

      #region Based on AbstractQIS

      /// <summary>
      /// Starts a fresh diff with an empty path, so keys come out as bare names such as "Name" or
      /// "Operational.ID".
      /// </summary>
      public static ModelObjectDiff GetDiff( ReloadTaskCondensed x1, ReloadTaskCondensed x2 )
      {
         return GetDiff( new ModelObjectDiff(), String.Empty, x1, x2 );
      }

      /// <summary>
      /// Both arguments must be non-null, because their members are read without a check. Each
      /// field that differs adds an entry keyed by propertyNamePath plus the field name, holding
      /// both values; with a path of "Task." a changed name is stored under "Task.Name".
      /// </summary>
      internal static new ModelObjectDiff GetDiff( ModelObjectDiff diff, string propertyNamePath, ReloadTaskCondensed x1, ReloadTaskCondensed x2 )
      {
         if (!x1.ID.Equals( x2.ID )) diff.Add( propertyNamePath + "ID", new PropertyValues<Guid>( x1.ID, x2.ID ) );
         // Operational is compared in two stages. If exactly one side is null, an
         // "Operational.IsNull" entry records both null flags, e.g. (true, false) when only x2 has
         // one. If both exist, only their IDs are compared, and if both are null nothing is added.
         if (x1.Operational == null && x2.Operational != null || x1.Operational != null && x2.Operational == null) diff.Add( propertyNamePath + "Operational.IsNull", new PropertyValues<Boolean>( x1.Operational == null, x2.Operational == null ) );
         else if (x1.Operational != null && x2.Operational != null)
            if (!x1.Operational.ID.Equals( x2.Operational.ID )) diff.Add( propertyNamePath + "Operational.ID", new PropertyValues<Guid>( x1.Operational.ID, x2.Operational.ID ) ); 
         // In this null-aware string check two nulls match, and x1.Name.Equals is only reached
         // when x1.Name is non-null.
         if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals( x2.Name ))) diff.Add( propertyNamePath + "Name", new PropertyValues<String>( x1.Name, x2.Name ) );
         if (!x1.TaskType.Equals( x2.TaskType )) diff.Add( propertyNamePath + "TaskType", new PropertyValues<TaskTypeEnum>( x1.TaskType, x2.TaskType ) );
         if (!x1.Enabled.Equals( x2.Enabled )) diff.Add( propertyNamePath + "Enabled", new PropertyValues<Boolean>( x1.Enabled, x2.Enabled ) );
         if (!x1.TaskSessionTimeout.Equals( x2.TaskSessionTimeout )) diff.Add( propertyNamePath + "TaskSessionTimeout", new PropertyValues<Int32>( x1.TaskSessionTimeout, x2.TaskSessionTimeout ) );
         if (!x1.MaxRetries.Equals( x2.MaxRetries )) diff.Add( propertyNamePath + "MaxRetries", new PropertyValues<Int32>( x1.MaxRetries, x2.MaxRetries ) );
         if (!x1.ID.Equals( x2.ID )) diff.Add( propertyNamePath + "ID", new PropertyValues<Guid>( x1.ID, x2.ID ) );
         if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals( x2.Name ))) diff.Add( propertyNamePath + "Name", new PropertyValues<String>( x1.Name, x2.Name ) );
         if (!x1.TaskType.Equals( x2.TaskType )) diff.Add( propertyNamePath + "TaskType", new PropertyValues<TaskTypeEnum>( x1.TaskType, x2.TaskType ) );
         if (!x1.Enabled.Equals( x2.Enabled )) diff.Add( propertyNamePath + "Enabled", new PropertyValues<Boolean>( x1.Enabled, x2.Enabled ) );
         if (!x1.TaskSessionTimeout.Equals( x2.TaskSessionTimeout )) diff.Add( propertyNamePath + "TaskSessionTimeout", new PropertyValues<Int32>( x1.TaskSessionTimeout, x2.TaskSessionTimeout ) );
         if (!x1.MaxRetries.Equals( x2.MaxRetries )) diff.Add( propertyNamePath + "MaxRetries", new PropertyValues<Int32>( x1.MaxRetries, x2.MaxRetries ) ); 
         // Returns the same diff instance that was passed in, so one diff can be threaded through
         // several GetDiff calls to collect all entries.
         return diff;
      }
            
      #endregion
   }
}
