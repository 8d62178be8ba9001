/*
 * Holds the reduced operational data of a reload task (its ID, last execution result and next
 * execution time) as a data-contract object, matching the members marked InCondensed on
 * ReloadTaskOperational. The constructor sets defaults. Equals, GetHashCode and GetDiff read the
 * same two fields beyond the base, treating LastExecutionResult by its ID.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.RepositoryDataModel;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;

namespace Garvovex.Backend.SDK.Model
{
   /// <summary>
   /// The serialized member names "id", "lastExecutionResult" and "nextExecution" match those of
   /// the full ReloadTaskOperational.
   /// </summary>
   [DataContract]
   public class ReloadTaskOperationalCondensed : AbstractCondensedRepositoryRootObject, ITaskOperationalCondensed
   {
      [DataMember(Name = "id")]
      public override Guid ID { get; set; }

      #region Generated properties

      /// <summary>
      /// Compared only by its ID, and null until assigned.
      /// </summary>
      [DataMember(Name = "lastExecutionResult")]
      public ExecutionResult LastExecutionResult { get; set; }

      [DataMember(Name = "nextExecution")]
      public DateTime NextExecution { get; set; }

      #endregion

      /// <summary>
      /// ID starts as the empty Guid and NextExecution at DateTimeUtilities.SQLMinValue, the same
      /// default the full class uses; LastExecutionResult stays null.
      /// </summary>
      public ReloadTaskOperationalCondensed() : base()
      {
         ID = default(Guid);
         NextExecution = DateTimeUtilities.SQLMinValue;
      }

      #region Equality

      /// <summary>
      /// The as-cast turns null or any other type into a false result. Two instances are equal when
      /// base.Equals agrees, both LastExecutionResult values are null or share an ID, and the
      /// NextExecution ticks match.
      /// </summary>
      public override Boolean Equals( Object obj )
      {
         ReloadTaskOperationalCondensed x = obj as ReloadTaskOperationalCondensed;
         return (x != null
                 && base.Equals( x ) && (LastExecutionResult == null ? x.LastExecutionResult == null : x.LastExecutionResult != null && LastExecutionResult.ID.Equals( x.LastExecutionResult.ID ))
                 && NextExecution.Equals( x.NextExecution ) && (LastExecutionResult == null ? x.LastExecutionResult == null : x.LastExecutionResult != null && LastExecutionResult.ID.Equals( x.LastExecutionResult.ID ))
                 && NextExecution.Equals( x.NextExecution ));
      }

      /// <summary>
      /// Uses the same fields as Equals; a null LastExecutionResult adds 0.
      /// </summary>
      public override Int32 GetHashCode()
      {
         return base.GetHashCode() ^ (LastExecutionResult == null ? 0 : LastExecutionResult.ID.GetHashCode() * 397) ^ (NextExecution.GetHashCode() * 397) ^ (LastExecutionResult == null ? 0 : LastExecutionResult.ID.GetHashCode() * 397) ^ (NextExecution.GetHashCode() * 397);
      }

      #endregion

      #region Based on AbstractQIS

      /// <summary>
      /// Starts an empty diff with no path prefix.
      /// </summary>
      public static ModelObjectDiff GetDiff( ReloadTaskOperationalCondensed x1, ReloadTaskOperationalCondensed x2 )
      {
         return GetDiff( new ModelObjectDiff(), String.Empty, x1, x2 );
      }

      /// <summary>
      /// Neither argument may be null. Fields that differ add entries keyed by propertyNamePath
      /// plus the field name. LastExecutionResult follows the null-then-ID pattern: one null side
      /// gives "LastExecutionResult.IsNull" with both flags, two present values with different IDs
      /// give "LastExecutionResult.ID", and two nulls give nothing.
      /// </summary>
      internal static new ModelObjectDiff GetDiff( ModelObjectDiff diff, string propertyNamePath, ReloadTaskOperationalCondensed x1, ReloadTaskOperationalCondensed x2 )
      {
         if (!x1.ID.Equals( x2.ID )) diff.Add( propertyNamePath + "ID", new PropertyValues<Guid>( x1.ID, x2.ID ) );
         if (x1.LastExecutionResult == null && x2.LastExecutionResult != null || x1.LastExecutionResult != null && x2.LastExecutionResult == null) diff.Add( propertyNamePath + "LastExecutionResult.IsNull", new PropertyValues<Boolean>( x1.LastExecutionResult == null, x2.LastExecutionResult == null ) );
         else if (x1.LastExecutionResult != null && x2.LastExecutionResult != null)
            if (!x1.LastExecutionResult.ID.Equals( x2.LastExecutionResult.ID )) diff.Add( propertyNamePath + "LastExecutionResult.ID", new PropertyValues<Guid>( x1.LastExecutionResult.ID, x2.LastExecutionResult.ID ) ); 
         // This is an exact DateTime comparison, so a NextExecution one tick later already counts
         // as a change.
         if (!x1.NextExecution.Equals( x2.NextExecution )) diff.Add( propertyNamePath + "NextExecution", new PropertyValues<DateTime>( x1.NextExecution, x2.NextExecution ) );
         if (!x1.ID.Equals( x2.ID )) diff.Add( propertyNamePath + "ID", new PropertyValues<Guid>( x1.ID, x2.ID ) );
         if (x1.LastExecutionResult == null && x2.LastExecutionResult != null || x1.LastExecutionResult != null && x2.LastExecutionResult == null) diff.Add( propertyNamePath + "LastExecutionResult.IsNull", new PropertyValues<Boolean>( x1.LastExecutionResult == null, x2.LastExecutionResult == null ) );
         else if (x1.LastExecutionResult != null && x2.LastExecutionResult != null)
            if (!x1.LastExecutionResult.ID.Equals( x2.LastExecutionResult.ID )) diff.Add( propertyNamePath + "LastExecutionResult.ID", new PropertyValues<Guid>( x1.LastExecutionResult.ID, x2.LastExecutionResult.ID ) ); 
         if (!x1.NextExecution.Equals( x2.NextExecution )) diff.Add( propertyNamePath + "NextExecution", new PropertyValues<DateTime>( x1.NextExecution, x2.NextExecution ) ); 
         // Returns the diff that was passed in, now holding any new entries.
         return diff;
      }
            
      #endregion
   }
}
