using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{ 
    /// <summary>
    /// Object containing parameters for /v2/_private/accessibleObject
    /// </summary>
    [DataContract]
    public class AccessibleObjectParameters : AbstractSchemaPathObject
    { 
      /// <summary>
      /// Gets or sets the resourceType for which the objects are requested. Non null.
      /// </summary>
      [DataMember(Name = "resourceType")]
      public string ResourceType { get; set; }
      
      /// <summary>
      /// Gets or sets the action that the user must be able to perform on the object for the object to be found. No default.
      /// </summary>
      [DataMember(Name = "action")]
      public SecurityActions Action { get; set; }
      
      /// <summary>
      /// Gets or sets the ID of the user requesting the objects. Null indicates current user.
      /// </summary>
      [DataMember(Name = "userID")]
      public Guid UserID { get; set; }
      
        /// <summary>
        /// Only ResourceType is set. Action keeps its enum default, and UserID stays Guid.Empty,
        /// because a Guid can never be null.
        /// </summary>
        public AccessibleObjectParameters()
        {
            /// initalized to avoid null warning
            
            ResourceType = "";
        }
      
    }
}
