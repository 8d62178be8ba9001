/*
 * Condensed form of ChangesSinceOutput, with the same five data members and wire names but no
 * InCondensed markers. Nothing in either class links them, so a member added to one does not
 * appear in the other.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class ChangesSinceOutputCondensed : AbstractSchemaPathObject
  {
    [DataMember(Name = "changetype")]
    public ChangeType ChangeType { get; set; }

    [DataMember(Name = "id")]
    public System.Guid Id { get; set; }

    [DataMember(Name = "type")]
    public string Type { get; set; }

    [DataMember(Name = "changedate")]
    public System.DateTime ChangeDate { get; set; }

    [DataMember(Name = "object")]
    public RepositoryObject Object { get; set; }

    /// <summary>
    /// Defaults match the full form: Type is empty and ChangeDate starts at SQLMinValue.
    /// </summary>
    public ChangesSinceOutputCondensed()
    {
      this.Type = "";
      this.ChangeDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
    }
  }
}
