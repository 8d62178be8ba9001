/*
 * Models a reload task's last execution result and next run time, plus creation and modification
 * stamps, as a data-contract object. The three members marked InCondensed (ID, LastExecutionResult
 * and NextExecution) match the properties of ReloadTaskOperationalCondensed. Equals and
 * GetHashCode compare LastExecutionResult only by its ID. GetDiff records each differing field
 * into a ModelObjectDiff under a property path, including CreatedDate, ModifiedDate and
 * ModifiedByUserName, which the Equals body here does not read.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.RepositoryDataModel;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
   [DataContract]
   public class ReloadTaskOperational : AbstractRepositoryRootObject, ITaskOperational
   {
      /// <summary>
      /// The members marked InCondensed are exactly those that ReloadTaskOperationalCondensed
      /// declares: ID, LastExecutionResult and NextExecution.
      /// </summary>
      [InCondensed]
      [DataMember(Name = "id")]
      public override Guid ID { get; set; }

      /// <summary>
      /// CreatedDate, ModifiedDate and ModifiedByUserName override base members and add serialized
      /// names; they are not marked InCondensed and have no counterpart in the condensed class.
      /// </summary>
      [DataMember(Name = "createdDate")]
      public override DateTime CreatedDate { get; set; }

      [DataMember(Name = "modifiedDate")]
      public override DateTime ModifiedDate { get; set; }

      [DataMember(Name = "modifiedByUserName")]
      public override string ModifiedByUserName { get; set; }

      #region Generated properties

      /// <summary>
      /// Equals, GetHashCode and GetDiff use only the ID of this object; the constructor leaves it
      /// null.
      /// </summary>
      [InCondensed]
      [DataMember(Name = "lastExecutionResult")]
      public ExecutionResult LastExecutionResult { get; set; }

      [InCondensed]
      [DataMember(Name = "nextExecution")]
      public DateTime NextExecution { get; set; }

      #endregion

      /// <summary>
      /// Sets all dates to DateTimeUtilities.SQLMinValue rather than DateTime.MinValue and the user
      /// name to an empty string; LastExecutionResult stays null.
      /// </summary>
      public ReloadTaskOperational() : base()
      {
         ID = default(Guid);
         CreatedDate = DateTimeUtilities.SQLMinValue;
         ModifiedDate = DateTimeUtilities.SQLMinValue;
         ModifiedByUserName = "";
         NextExecution = DateTimeUtilities.SQLMinValue;
      }

      #region Equality

      /// <summary>
      /// Null or non-ReloadTaskOperational arguments give false. Otherwise base.Equals must hold,
      /// LastExecutionResult must be null on both sides or share an ID, and NextExecution must
      /// match; DateTime.Equals compares ticks, so values that differ only in Kind still match.
      /// </summary>
      public override Boolean Equals( Object obj )
      {
         ReloadTaskOperational x = obj as ReloadTaskOperational;
         return (x != null
                 && base.Equals( x ) && (LastExecutionResult == null ? x.LastExecutionResult == null : x.LastExecutionResult != null && LastExecutionResult.ID.Equals( x.LastExecutionResult.ID ))
                 && NextExecution.Equals( x.NextExecution ) && (LastExecutionResult == null ? x.LastExecutionResult == null : x.LastExecutionResult != null && LastExecutionResult.ID.Equals( x.LastExecutionResult.ID ))
                 && NextExecution.Equals( x.NextExecution ));
      }

      /// <summary>
      /// Here the 397 factor sits inside the conditional, so a null LastExecutionResult contributes
      /// 0 and a non-null one contributes its ID hash times 397; NextExecution always contributes.
      /// </summary>
      public override Int32 GetHashCode()
      {
         return base.GetHashCode() ^ (LastExecutionResult == null ? 0 : LastExecutionResult.ID.GetHashCode() * 397) ^ (NextExecution.GetHashCode() * 397) ^ (LastExecutionResult == null ? 0 : LastExecutionResult.ID.GetHashCode() * 397) ^ (NextExecution.GetHashCode() * 397);
      }

      #endregion

      #region Based on AbstractQIS

      /// <summary>
      /// Public entry point that starts an empty diff with no path prefix.
      /// </summary>
      public static ModelObjectDiff GetDiff( ReloadTaskOperational x1, ReloadTaskOperational x2 )
      {
         return GetDiff( new ModelObjectDiff(), String.Empty, x1, x2 );
      }

      /// <summary>
      /// x1 and x2 must both be non-null. Each differing field adds propertyNamePath plus its name
      /// together with the two values. Dates are compared with DateTime.Equals, and
      /// ModifiedByUserName uses the same null-aware check as Name in the condensed task.
      /// </summary>
      internal static new ModelObjectDiff GetDiff( ModelObjectDiff diff, string propertyNamePath, ReloadTaskOperational x1, ReloadTaskOperational x2 )
      {
         if (!x1.ID.Equals( x2.ID )) diff.Add( propertyNamePath + "ID", new PropertyValues<Guid>( x1.ID, x2.ID ) );
         if (!x1.CreatedDate.Equals( x2.CreatedDate )) diff.Add( propertyNamePath + "CreatedDate", new PropertyValues<DateTime>( x1.CreatedDate, x2.CreatedDate ) );
         if (!x1.ModifiedDate.Equals( x2.ModifiedDate )) diff.Add( propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>( x1.ModifiedDate, x2.ModifiedDate ) );
         if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals( x2.ModifiedByUserName ))) diff.Add( propertyNamePath + "ModifiedByUserName", new PropertyValues<String>( x1.ModifiedByUserName, x2.ModifiedByUserName ) );
         // If only one LastExecutionResult is null, the entry "LastExecutionResult.IsNull" holds
         // both null flags, e.g. (false, true) when x2 lacks one. The ID comparison below runs
         // only when both are present, and two nulls add nothing.
         if (x1.LastExecutionResult == null && x2.LastExecutionResult != null || x1.LastExecutionResult != null && x2.LastExecutionResult == null) diff.Add( propertyNamePath + "LastExecutionResult.IsNull", new PropertyValues<Boolean>( x1.LastExecutionResult == null, x2.LastExecutionResult == null ) );
         else if (x1.LastExecutionResult != null && x2.LastExecutionResult != null)
            if (!x1.LastExecutionResult.ID.Equals( x2.LastExecutionResult.ID )) diff.Add( propertyNamePath + "LastExecutionResult.ID", new PropertyValues<Guid>( x1.LastExecutionResult.ID, x2.LastExecutionResult.ID ) ); 
         if (!x1.NextExecution.Equals( x2.NextExecution )) diff.Add( propertyNamePath + "NextExecution", new PropertyValues<DateTime>( x1.NextExecution, x2.NextExecution ) );
         if (!x1.ID.Equals( x2.ID )) diff.Add( propertyNamePath + "ID", new PropertyValues<Guid>( x1.ID, x2.ID ) );
         if (!x1.CreatedDate.Equals( x2.CreatedDate )) diff.Add( propertyNamePath + "CreatedDate", new PropertyValues<DateTime>( x1.CreatedDate, x2.CreatedDate ) );
         if (!x1.ModifiedDate.Equals( x2.ModifiedDate )) diff.Add( propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>( x1.ModifiedDate, x2.ModifiedDate ) );
         if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals( x2.ModifiedByUserName ))) diff.Add( propertyNamePath + "ModifiedByUserName", new PropertyValues<String>( x1.ModifiedByUserName, x2.ModifiedByUserName ) );
         if (x1.LastExecutionResult == null && x2.LastExecutionResult != null || x1.LastExecutionResult != null && x2.LastExecutionResult == null) diff.Add( propertyNamePath + "LastExecutionResult.IsNull", new PropertyValues<Boolean>( x1.LastExecutionResult == null, x2.LastExecutionResult == null ) );
         else if (x1.LastExecutionResult != null && x2.LastExecutionResult != null)
            if (!x1.LastExecutionResult.ID.Equals( x2.LastExecutionResult.ID )) diff.Add( propertyNamePath + "LastExecutionResult.ID", new PropertyValues<Guid>( x1.LastExecutionResult.ID, x2.LastExecutionResult.ID ) ); 
         if (!x1.NextExecution.Equals( x2.NextExecution )) diff.Add( propertyNamePath + "NextExecution", new PropertyValues<DateTime>( x1.NextExecution, x2.NextExecution ) ); 
         // Hands back the caller's diff, so the entries from this object join those already
         // gathered.
         return diff;
      }
            
      #endregion
   }
}
