/*
 * Carries three byte arrays, Client, Server and Root, under the wire names _expClnt, _expServ and
 * _expRootPk, which differ from the property names.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class CertificatePackageData : AbstractSchemaPathObject
  {
    [DataMember(Name = "_expClnt")] public byte[] Client { get; set; }
    [DataMember(Name = "_expServ")] public byte[] Server { get; set; }
    [DataMember(Name = "_expRootPk")] public byte[] Root { get; set; }

    /// <summary>
    /// Each array starts empty, not null.
    /// </summary>
    public CertificatePackageData()
    {
      this.Client = new byte[0];
      this.Server = new byte[0];
      this.Root = new byte[0];
    }
  }
}
