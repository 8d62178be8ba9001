/*
 * Holds the options for a certificate export request: an array of machine names, a password,
 * whether to include the secrets key, and an ExportFormatEnum format.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
  [DataContract()]
  public class CertificateExportParameters : AbstractSchemaPathObject
  {
    [DataMember(Name = "machineNames")] public string[] MachineNames { get; set; }
    [DataMember(Name = "certificatePassword")] public string CertificatePassword { get; set; }

    [DataMember(Name = "includeSecretsKey")]
    public bool IncludeSecretsKey { get; set; }

    [DataMember(Name = "exportFormat")] public ExportFormatEnum ExportFormat { get; set; }

    /// <summary>
    /// Defaults are an empty machine name array rather than null, an empty password, no secrets key
    /// and the Windows format.
    /// </summary>
    public CertificateExportParameters()
    {
      this.MachineNames = new string[0];
      this.CertificatePassword = "";
      this.IncludeSecretsKey = false;
      this.ExportFormat = ExportFormatEnum.Windows;
    }
  }
}
