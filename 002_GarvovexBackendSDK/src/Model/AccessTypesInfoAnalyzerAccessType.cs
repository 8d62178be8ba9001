using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{ 
    /// <summary>
    /// Overview of analyzerAccessType token counts.
    /// </summary>
    [DataContract]
    public class AccessTypesInfoAnalyzerAccessType : AbstractSchemaPathObject
    { 
      /// <summary>
      /// Gets or sets the token cost.
      /// </summary>
      [DataMember(Name = "tokenCost")]
      public double TokenCost { get; set; }
      
      /// <summary>
      /// Gets or sets the Allocated tokens.
      /// </summary>
      [DataMember(Name = "allocatedTokens")]
      public int AllocatedTokens { get; set; }
      
      /// <summary>
      /// Gets or sets the Used tokens.
      /// </summary>
      [DataMember(Name = "usedTokens")]
      public int UsedTokens { get; set; }
      
      /// <summary>
      /// Gets or sets the Quarantined tokens.
      /// </summary>
      [DataMember(Name = "quarantinedTokens")]
      public int QuarantinedTokens { get; set; }
      
    }
}
