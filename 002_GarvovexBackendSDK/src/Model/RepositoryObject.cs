/*
 * Common data for a repository object on top of AbstractGeneratedRepositoryObject. It has a Guid
 * id, a deleted flag, created, modified and sync dates, and the name of the user who last modified
 * it. Only Id is marked InCondensed, matching the single member of RepositoryObjectCondensed.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class RepositoryObject : AbstractGeneratedRepositoryObject
  {
    [DataMember(Name = "id")]
    [InCondensed]
    public System.Guid Id { get; set; }

    [DataMember(Name = "deleted")] public bool Deleted { get; set; }

    [DataMember(Name = "createdDate")] public System.DateTime CreatedDate { get; set; }

    [DataMember(Name = "modifiedDate")] public System.DateTime ModifiedDate { get; set; }

    [DataMember(Name = "syncDate")] public System.DateTime SyncDate { get; set; }

    [DataMember(Name = "modifiedByUserName")]
    public string ModifiedByUserName { get; set; }

    /// <summary>
    /// All three dates start at DateTimeUtilities.SQLMinValue rather than default(DateTime), and
    /// ModifiedByUserName starts empty rather than null.
    /// </summary>
    public RepositoryObject()
    {
      this.CreatedDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
      this.ModifiedDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
      this.SyncDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
      this.ModifiedByUserName = "";
    }
  }
}
