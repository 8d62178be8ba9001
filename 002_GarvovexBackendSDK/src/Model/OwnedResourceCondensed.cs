/*
 * Condensed form of OwnedResource, with the owner, resource type and resource members but no
 * object type.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class OwnedResourceCondensed : AbstractSchemaPathObject
  {
    [DataMember(Name = "owner")] public User Owner { get; set; }
    [DataMember(Name = "resourceType")] public string ResourceType { get; set; }
    [DataMember(Name = "resource")] public RepositoryObject Resource { get; set; }

    /// <summary>
    /// ResourceType starts empty, while Owner and Resource start null.
    /// </summary>
    public OwnedResourceCondensed()
    {
      this.ResourceType = "";
    }
  }
}
