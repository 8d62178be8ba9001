using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{ 
    /// <summary>
    /// Representation of an App Migration Status
    /// </summary>
    [DataContract]
    public class AppMigrationStatusCondensed : AbstractSchemaPathObject
    { 
      /// <summary>
      /// Gets or sets the App Id , which might be AppId for successfully migrated app,
      /// or not saved app - if we encounter migration error on upgrade.
      /// </summary>
      [DataMember(Name = "id")]
      public Guid Id { get; set; }
      
      /// <summary>
      /// Gets or sets whether hasBeenModified is true
      /// and App model has been migrated to the Metadation.Model.App format
      /// Possible values false, true.
      /// </summary>
      [DataMember(Name = "hasBeenModified")]
      public bool HasBeenModified { get; set; }
      
      /// <summary>
      /// Gets or sets the Status of the migration - if Migrated successfully -
      /// the Status could be Ok, if it failed for unknown reason - then ScriptUpgrade or FunctionUpgrade.
      /// </summary>
      [DataMember(Name = "status")]
      public int Status { get; set; }
      
      /// <summary>
      /// Gets or sets the error code from the Engine, Engine can execute the patcher
      /// and migrate the scripts or functions if they are encrypted statically or SECURE_LOADed,
      /// which are introduced from Garvovex Sense v2.2
      /// </summary>
      [DataMember(Name = "engineErrorCode")]
      public int EngineErrorCode { get; set; }
      
      /// <summary>
      /// Gets or sets the error message from the engine if migration fails.
      /// </summary>
      [DataMember(Name = "message")]
      public string Message { get; set; }
      
        /// <summary>
        /// Matches AppMigrationStatus field for field. Only Message is set, so Id stays Guid.Empty
        /// and the integer fields stay 0.
        /// </summary>
        public AppMigrationStatusCondensed()
        {
            /// initalized to avoid null warning
            
            Message = "";
        }
      
    }
}
