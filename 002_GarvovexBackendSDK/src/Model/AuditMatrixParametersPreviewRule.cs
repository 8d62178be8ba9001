using System.Data.Common;
using Garvovex.Sense.ExtendedFramework;
using System.Security;
using Garvovex.Sense.Common;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{ 
    /// <summary>
    /// Preview rule
    /// </summary>
    [DataContract]
    public class AuditMatrixParametersPreviewRule:AbstractSchemaPathObject
    {
      /// <summary>
      /// Gets or sets the rule condition, for example: (resource.path = '/') AND (subject.type = 'UserDirectory')
      /// </summary>
      [DataMember(Name="condition")]
      public string Condition { get; set; }
        /// <summary>
        /// An empty condition is the starting value, so no preview rule text is set.
        /// </summary>
        public AuditMatrixParametersPreviewRule()
        {
            Condition = "";
        }
      
    }
}
