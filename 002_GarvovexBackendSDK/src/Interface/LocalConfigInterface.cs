/*
 * Holds the Main it is built with and exposes no calls; the stored _repositoryMain is its only
 * state.
 */
namespace Garvovex.Backend.SDK.Interface
{
    public partial class Repository
    {
        public partial class Main
        {
            public class LocalConfigInterface
            {
                private readonly Main _repositoryMain;

                public LocalConfigInterface(Main repositoryMain)
                {
                    this._repositoryMain = repositoryMain;
                }
            }
        }
    }
}
