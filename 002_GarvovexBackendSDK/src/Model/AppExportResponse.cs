using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{ 
    /// <summary>
    /// Application export response model.
    /// </summary>
    [DataContract]
    public class AppExportResponse : AbstractSchemaPathObject
    { 
      /// <summary>
      /// Gets or sets the token guid used as id to fetch the exported app.
      /// </summary>
      [DataMember(Name = "exportToken")]
      public Guid ExportToken { get; set; }
      
      /// <summary>
      /// Gets or sets the app id of the exported application.
      /// </summary>
      [DataMember(Name = "appId")]
      public Guid AppId { get; set; }
      
      /// <summary>
      /// Gets or sets the path from where the application export can be downloaded.
      /// </summary>
      [DataMember(Name = "downloadPath")]
      public string DownloadPath { get; set; }
      
      /// <summary>
      /// Gets or sets whether the export was cancelled. Possible values false, true.
      /// </summary>
      [DataMember(Name = "cancelled")]
      public bool Cancelled { get; set; }
      
        /// <summary>
        /// ExportToken and AppId are left as Guid.Empty until set. An empty token therefore means
        /// no export was recorded.
        /// </summary>
        public AppExportResponse()
        {
            /// initalized to avoid null warning
            
            DownloadPath = "";
            // A new response reads as not cancelled until the service says otherwise.
            Cancelled = false;
        }
      
    }
}
