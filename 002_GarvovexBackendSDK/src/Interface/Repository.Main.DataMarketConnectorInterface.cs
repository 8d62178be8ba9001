using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {

        public partial class Main
        {
           
            /// <summary>
            /// Interface for DataMarketConnector services
            /// </summary>
            public partial class DataMarketConnectorInterface
            {

                /// <summary>
                /// Recording the MainRepositoryInstance private object reference constructor
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                ///  Recording the MainRepositoryInstance private object reference constructor
                /// </summary>
                /// <param name="repositoryMain"></param>
                public DataMarketConnectorInterface(Main repositoryMain)
                {

                    // Every call in this class goes through this reference's RESTClient, and the
                    // constructor does not check it, so a null here surfaces only at the first
                    // request.
                    _repositoryMain = repositoryMain;

                }


                #region

                /// <summary>
                /// Gets the DataMarket connector settings
                /// </summary>
                [HTTPSignature("GET", "/qrs", "/datamarket/settings")]
                public DataMarketConnectorSettings Get()
                {

                    // Neither query parameters nor the third argument are passed; the trailing
                    // true is passed the same way by every call in these files.
                    return _repositoryMain.RESTClient.Get<DataMarketConnectorSettings>(
                        "/datamarket/settings"
                        , null, null, true);



                }

                #endregion

            }
        }
    }
}
