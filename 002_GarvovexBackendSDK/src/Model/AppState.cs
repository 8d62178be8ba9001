using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{ 
    /// <summary>
    /// Representation of the state of the App.
    /// </summary>
    [DataContract]
    public class AppState : AbstractSchemaPathObject
    { 
      /// <summary>
      /// Gets or sets enable status of this app.
      /// </summary>
      [DataMember(Name = "appIsEnabled")]
      public bool AppIsEnabled { get; set; }
      
    }
}
