/*
 * Nested in Main, it holds a reference to that Main and exposes no calls of its own.
 */
namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main
        {
            public class TermsAcceptanceInterface
            {
                private readonly Main _repositoryMain;
                public TermsAcceptanceInterface(Main repositoryMain) { _repositoryMain = repositoryMain; }
            }
        }
    }
}
