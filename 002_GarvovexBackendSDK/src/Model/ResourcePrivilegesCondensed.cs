/*
 * Condensed form of ResourcePrivileges that declares no data members.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class ResourcePrivilegesCondensed : AbstractSchemaPathObject
  {
  }
}
