/*
 * Condensed form of EnumeratedFile, with the same single path member and wire name, starting
 * empty.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class EnumeratedFileCondensed : AbstractSchemaPathObject
  {
    [DataMember(Name = "path")]
    public string Path { get; set; }

    public EnumeratedFileCondensed()
    {
      this.Path = "";
    }
  }
}
