/*
 * Pairs a TermsAcceptance with a License. There is no constructor, so both start null.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class DataMarketLicenseBundle : AbstractSchemaPathObject
  {
    [DataMember(Name = "termsAcceptance")]
    public TermsAcceptance TermsAcceptance { get; set; }

    [DataMember(Name = "license")] public License License { get; set; }
  }
}
