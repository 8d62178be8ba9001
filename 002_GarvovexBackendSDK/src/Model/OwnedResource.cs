/*
 * Links an owning User to a resource, which is given as a resource type string and a
 * RepositoryObject, plus an object type string. Owner, ResourceType and Resource are marked
 * InCondensed and are exactly the members of OwnedResourceCondensed. ObjectType is not among them.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class OwnedResource : AbstractSchemaPathObject
  {
    [DataMember(Name = "owner")]
    [InCondensed]
    public User Owner { get; set; }

    [DataMember(Name = "resourceType")]
    [InCondensed]
    public string ResourceType { get; set; }

    [DataMember(Name = "resource")]
    [InCondensed]
    public RepositoryObject Resource { get; set; }

    [DataMember(Name = "objectType")] public string ObjectType { get; set; }

    public OwnedResource()
    {
      this.ResourceType = "";
      this.ObjectType = "";
    }
  }
}
