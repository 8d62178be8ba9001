/*
 * Deletes one data connection by sending an HTTP DELETE for its identifier through the REST client
 * of the owning Main repository. No query parameters are built and nothing is returned to the
 * caller.
 */
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;
using System;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {

        public partial class Main
        {
 
            
            /// <summary>
            /// Interface for DataConnection proxies
            /// </summary>
            public partial class DataConnectionInterface
            {

                #region

                /// <summary>
                /// 透過物件識別碼刪除資料連線
                /// 
                /// Delete DataConnection by ID
                /// </summary>
                /// <param name="id">ID to be deleted
                /// 
                /// 待刪除的識別碼</param>
                [StandardMethod(StandardMethod.CRUD_Delete)]
                [HTTPSignature("DELETE", "/qrs", "/dataconnection/{id}")]
                public void Delete(Guid id)
                {

                    // The Guid is appended in its default hyphenated string form, so the path
                    // reads like /dataconnection/3f2504e0-4f89-11d3-9a0c-0305e82c3301.
                    _repositoryMain.RESTClient.Delete("/dataconnection/" + id);

                }

                #endregion

            }

        }
    }
}
