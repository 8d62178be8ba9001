/*
 * Condensed form of RepositoryObject, holding only its Guid id on the same
 * AbstractGeneratedRepositoryObject base.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class RepositoryObjectCondensed : AbstractGeneratedRepositoryObject
  {
    [DataMember(Name = "id")] public System.Guid Id { get; set; }
  }
}
