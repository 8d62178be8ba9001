/*
 * Four boolean flags under one data contract: hybrid cloud, shared persistence, floating central
 * and app import folder on share. There is no constructor, so all four start false.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class RepositoryCapabilities : AbstractSchemaPathObject
  {
    [DataMember(Name = "hybridCloud")] public bool HybridCloud { get; set; }

    [DataMember(Name = "sharedPersistence")]
    public bool SharedPersistence { get; set; }

    [DataMember(Name = "floatingCentral")] public bool FloatingCentral { get; set; }

    [DataMember(Name = "appImportFolderOnShare")]
    public bool AppImportFolderOnShare { get; set; }
  }
}
