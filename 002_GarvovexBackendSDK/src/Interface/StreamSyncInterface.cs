/*
 * Sends a batch of stream ids to the stream sync route in one POST through the RESTClient of the
 * Main given to the constructor, and hands nothing back to the caller.
 */
using System;
using Garvovex.Backend.SDK.Interface.Attributes;

namespace Garvovex.Backend.SDK.Interface
{
  public abstract partial class Repository
  {
    public partial class Main : IRESTInterface
    {
      public class StreamSyncInterface
      {
        private readonly Main _repositoryMain;

        public StreamSyncInterface(Main repositoryMain)
        {
          _repositoryMain = repositoryMain;
        }

        [HTTPSignature("POST", "/qrs", "/stream/sync")]
        public void SyncStreamsToCloud(Guid[] streamIds)
        {
          _repositoryMain.RESTClient.Post<Guid[]>("/stream/sync/", streamIds, null, null, true);
        }
      }
    }
  }
}
