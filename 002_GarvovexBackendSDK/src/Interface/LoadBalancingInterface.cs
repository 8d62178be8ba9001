/*
 * Exposes a single POST that sends a LoadBalancingRequest to the valid engines path through
 * _repositoryMain.RESTClient and returns the LoadBalancingResult from the reply.
 */
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public partial class Repository
    {
        public partial class Main
        {
            public class LoadBalancingInterface
            {
                private readonly Main _repositoryMain;

                public LoadBalancingInterface(Main repositoryMain)
                {
                    this._repositoryMain = repositoryMain;
                }

                [HTTPSignature("POST", "/qrs", "/loadbalancing/validengines")]
                public LoadBalancingResult ValidEngines(LoadBalancingRequest request)
                {
                    // No query values are sent; request is the whole input.
                    return _repositoryMain.RESTClient.Post<LoadBalancingRequest, LoadBalancingResult>("/loadbalancing/validengines", request);
                }
            }
        }
    }
}
