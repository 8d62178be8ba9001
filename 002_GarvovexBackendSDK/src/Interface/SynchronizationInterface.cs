/*
 * Triggers snapshot operations on the sync service. CreateSnapshot posts an empty body and returns
 * the server's bool reply, while RestoreSnapShot posts to the restore route and returns nothing to
 * the caller.
 */
using Garvovex.Backend.SDK.Interface.Attributes;

namespace Garvovex.Backend.SDK.Interface
{
  public abstract partial class Repository
  {
    public partial class Main : IRESTInterface
    {
      public class SynchronizationInterface
      {
        private readonly Main _repositoryMain;

        public SynchronizationInterface(Main repositoryMain)
        {
          _repositoryMain = repositoryMain;
        }

        [HTTPSignature("POST", "/qrs", "/sync/snapshot")]
        public bool CreateSnapshot()
        {
          return _repositoryMain.RESTClient.Post<object, bool>("/sync/snapshot", null, null, null, true);
        }

        [HTTPSignature("POST", "/qrs", "/sync/snapshot/restore")]
        public void RestoreSnapShot()
        {
          // The single-type Post overload is used with a null body, and its result is not passed
          // on.
          _repositoryMain.RESTClient.Post<object>("/sync/snapshot/restore", null, null, null, true);
        }
      }
    }
  }
}
