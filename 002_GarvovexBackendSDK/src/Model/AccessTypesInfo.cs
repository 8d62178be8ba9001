using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{ 
    /// <summary>
    /// Provides information on the access types available in the system and how they are allocated to users.
    /// </summary>
    [DataContract]
    public class AccessTypesInfo : AbstractSchemaPathObject
    { 
      /// <summary>
      /// Gets or sets the total tokens.
      /// </summary>
      [DataMember(Name = "totalTokens")]
      public int TotalTokens { get; set; }
      
      /// <summary>
      /// Gets or sets the Available token count.
      /// </summary>
      [DataMember(Name = "availableTokens")]
      public int AvailableTokens { get; set; }
      
      /// <summary>
      /// Gets or sets the professionalAccessType.
      /// </summary>
      [DataMember(Name = "professionalAccessType")]
      public AccessTypesInfoProfessionalAccessType ProfessionalAccessType { get; set; }
      
      /// <summary>
      /// Gets or sets the userAccessType.
      /// </summary>
      [DataMember(Name = "userAccessType")]
      public AccessTypesInfoUserAccessType UserAccessType { get; set; }
      
      /// <summary>
      /// Gets or sets the loginAccessType.
      /// </summary>
      [DataMember(Name = "loginAccessType")]
      public AccessTypesInfoLoginAccessType LoginAccessType { get; set; }
      
      /// <summary>
      /// Gets or sets the analyzerAccessType.
      /// </summary>
      [DataMember(Name = "analyzerAccessType")]
      public AccessTypesInfoAnalyzerAccessType AnalyzerAccessType { get; set; }
      

    
        /// <summary>
        /// Nothing is set here. The four per-access-type members stay null until they are assigned
        /// or deserialized, so callers must check them before reading token counts.
        /// </summary>
        public AccessTypesInfo() {
            }
        }
}
