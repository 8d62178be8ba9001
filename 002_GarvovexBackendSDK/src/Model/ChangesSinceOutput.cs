/*
 * Data contract for one change record: a ChangeType, the id and type name of the changed object,
 * the change date and the RepositoryObject itself. All five members are marked InCondensed, and
 * the same five make up ChangesSinceOutputCondensed.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class ChangesSinceOutput : AbstractSchemaPathObject
  {
    [DataMember(Name = "changetype")]
    [InCondensed]
    public ChangeType ChangeType { get; set; }

    [DataMember(Name = "id")]
    [InCondensed]
    public System.Guid Id { get; set; }

    [DataMember(Name = "type")]
    [InCondensed]
    public string Type { get; set; }

    [DataMember(Name = "changedate")]
    [InCondensed]
    public System.DateTime ChangeDate { get; set; }

    [DataMember(Name = "object")]
    [InCondensed]
    public RepositoryObject Object { get; set; }

    /// <summary>
    /// ChangeDate starts at DateTimeUtilities.SQLMinValue instead of default(DateTime), and Object
    /// stays null.
    /// </summary>
    public ChangesSinceOutput()
    {
      this.Type = "";
      this.ChangeDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
    }
  }
}
