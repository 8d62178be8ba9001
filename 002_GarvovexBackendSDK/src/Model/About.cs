using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{ 
    /// <summary>
    /// Returns information about the service.
    /// </summary>
    [DataContract]
    public class About : AbstractSchemaPathObject
    { 
      /// <summary>
      /// Gets or sets the version. Non null.
      /// </summary>
      [DataMember(Name = "buildVersion")]
      public string BuildVersion { get; set; }
      
      /// <summary>
      /// Gets or sets the timestamp of the build.
      /// </summary>
      [DataMember(Name = "buildDate")]
      public string BuildDate { get; set; }
      
      /// <summary>
      /// Gets or sets the type of the database provider
      /// Non null.
      /// </summary>
      [DataMember(Name = "databaseProvider")]
      public string DatabaseProvider { get; set; }
      
      /// <summary>
      /// Gets or sets the environment node type (CENTRAL or RIM)
      /// </summary>
      [DataMember(Name = "nodeType")]
      public NodeTypeEnum NodeType { get; set; }
      
      /// <summary>
      /// Gets or sets whether a shared persistence is used.
      /// </summary>
      [DataMember(Name = "sharedPersistence")]
      public bool SharedPersistence { get; set; }
      
      /// <summary>
      /// Gets or sets whether a bootstrap is required to create a central node.
      /// </summary>
      [DataMember(Name = "requiresBootstrap")]
      public bool RequiresBootstrap { get; set; }
      
      /// <summary>
      /// Gets or sets whether licensing is for single node use only.
      /// </summary>
      [DataMember(Name = "singleNodeOnly")]
      public bool SingleNodeOnly { get; set; }
      
        /// <summary>
        /// Strings start empty to meet the non-null rule. NodeType is not set, so it keeps the
        /// enum's default value.
        /// </summary>
        public About()
        {
            /// initalized to avoid null warning
            
            BuildVersion = "";
            BuildDate = "";
            DatabaseProvider = "";
            SharedPersistence = false;
            RequiresBootstrap = false;
            SingleNodeOnly = false;
        }
      
    }
}
