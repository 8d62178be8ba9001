/*
 * Data contract for one enumerated file path that starts empty. Path is marked InCondensed and is
 * the only member of EnumeratedFileCondensed.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class EnumeratedFile : AbstractSchemaPathObject
  {
    [DataMember(Name = "path")]
    [InCondensed]
    public string Path { get; set; }

    public EnumeratedFile()
    {
      this.Path = "";
    }
  }
}
