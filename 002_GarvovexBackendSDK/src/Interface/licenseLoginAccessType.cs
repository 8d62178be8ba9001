using System;
using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {
        public partial class Main
        {
public partial class LicenseLoginAccessTypeInterface
    {
        /// <summary>
        /// From a LicenseLoginAccessType item, update the LicenseLoginAccessType in the repository.
        /// </summary> 
        /// <param name="id">GUID of LicenseLoginAccessType to modify</param>
        /// <param name="item">LicenseLoginAccessType object containing the data...</param>
        /// <param name="appendPrivileges">If set to true, privileges are sent back...</param>
        [StandardMethod(StandardMethod.CRUD_Update)]
        [HTTPSignature ("PUT", "/qrs","/license/loginaccesstype/{id}?privileges={appendPrivileges}")]
        public Model.LicenseLoginAccessType Update(System.Guid id, Model.LicenseLoginAccessType item, bool? appendPrivileges = null)
        {
            System.Collections.Generic.IDictionary<string, string> queryParameters = new System.Collections.Generic.Dictionary<string, string>();
            // The nullable flag is sent only when set, lowercased so the query reads "true" or
            // "false" rather than the "True" or "False" that bool.ToString gives; null leaves the
            // server default.
            if (appendPrivileges != null) queryParameters.Add("privileges", appendPrivileges.ToString().ToLower());
            return _repositoryMain.RESTClient.Put<Model.LicenseLoginAccessType>("/license/loginaccesstype/" + id, item, queryParameters);
        }

        /// <summary>
        /// Delete LicenseLoginAccessType item
        /// </summary>
        /// <param name="id">id of existing LicenseLoginAccessType</param>
        [StandardMethod(StandardMethod.CRUD_Delete)]
        [HTTPSignature ("DELETE", "/qrs", "/license/loginaccesstype/{id}")]
        public void Delete(System.Guid id)
        {
            // No query parameters are passed, so this call has no filter and removes only the one
            // item named by id.
            _repositoryMain.RESTClient.Delete("/license/loginaccesstype/" + id);
        }
    }
        }
    }
}
