/*
 * Holds connector settings: a customer id string, a TermsAcceptance object and an array of package
 * names.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class DataMarketConnectorSettings : AbstractSchemaPathObject
  {
    [DataMember(Name = "customerID")] public string CustomerID { get; set; }

    [DataMember(Name = "termsAcceptance")]
    public TermsAcceptance TermsAcceptance { get; set; }

    [DataMember(Name = "packages")] public string[] Packages { get; set; }

    /// <summary>
    /// CustomerID and Packages start empty, not null, while TermsAcceptance stays null until set.
    /// </summary>
    public DataMarketConnectorSettings()
    {
      this.CustomerID = "";
      this.Packages = new string[0];
    }
  }
}
