/*
 * Exposes three POST calls under /systemrule/sync/audit. Each sends one parameter object as the
 * request body and reads the reply as the matching result type, and none adds query parameters.
 * All of them go through the RESTClient of the Main instance passed to the constructor.
 */
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
  public abstract partial class Repository
  {
    public partial class Main : IRESTInterface
    {
      public class SyncRuleAuditInterface
      {
        private readonly Main _repositoryMain;

        public SyncRuleAuditInterface(Main repositoryMain)
        {
          _repositoryMain = repositoryMain;
        }

        [HTTPSignature("POST", "/qrs", "/systemrule/sync/audit")]
        public SyncAudit AuditRules(SyncAuditParameters auditParameters)
        {
          // The first type argument names the body type and the second the reply type, so
          // auditParameters goes out and a SyncAudit comes back.
          return _repositoryMain.RESTClient.Post<SyncAuditParameters, SyncAudit>("/systemrule/sync/audit/", auditParameters, null, null, true);
        }

        [HTTPSignature("POST", "/qrs", "/systemrule/sync/audit/preview")]
        public SyncAuditPreview PreviewAuditRules(SyncAuditPreviewParameters previewParameters)
        {
          return _repositoryMain.RESTClient.Post<SyncAuditPreviewParameters, SyncAuditPreview>("/systemrule/sync/audit/preview", previewParameters, null, null, true);
        }

        [HTTPSignature("POST", "/qrs", "/systemrule/sync/audit/matrix")]
        public  AuditMatrix AuditMatrix(AuditMatrixParameters auditParameters)
        {
          return _repositoryMain.RESTClient.Post<AuditMatrixParameters, AuditMatrix>("/systemrule/sync/audit/matrix", auditParameters, null, null, true);
        }
      }
    }
  }
}
