using Garvovex.Backend.SDK.Interface.Attributes;
using Garvovex.Backend.SDK.Model;
using System;
using System.Collections.Generic;

namespace Garvovex.Backend.SDK.Interface
{
    public abstract partial class Repository
    {

        public partial class Main
        {
            /// <summary>
            /// Interface for DataMarketLicense proxies
            /// </summary>
            public partial class DataMarketLicenseInterface
            {

                /// <summary>
                /// Recording the MainRepositoryInstance private object reference constructor
                /// </summary>
                private readonly Repository.Main _repositoryMain;

                /// <summary>
                /// 指派MainRepositoryInstance的私有物件參考的建構式
                /// </summary>
                /// <param name="repositoryMain"></param>
                public DataMarketLicenseInterface(Main repositoryMain)
                {

                    _repositoryMain = repositoryMain;

                }

                #region
                /// <summary>
                /// Retrieves the DataMarket license
                /// </summary>
                /// <param name="appendPrivileges">This refers to access rights. If we need it, we fill in true or it's fine that we don't need it</param>
                [HTTPSignature("GET", "/qrs", "/license/datamarket/?privileges={appendPrivileges}")]
                public License Get(bool? appendPrivileges = null)
                {

                    // A fresh dictionary per call keeps parameters from one request out of the
                    // next.
                    var Parameters = new Dictionary<String, String>();

                    // bool.ToString gives "True" or "False", so it is lowercased to send "true" or
                    // "false". When appendPrivileges is null the key is left out entirely, rather
                    // than sent empty.
                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The trailing slash in the path matches the HTTP signature attribute above.
                    return _repositoryMain.RESTClient.Get<License>("/license/datamarket/"
                       , Parameters, null, true);

                }

                /// <summary>
                /// Retrieves the DataMarket Terms Acceptance license
                /// </summary>
                /// <param name="appendPrivileges">This refers to access rights. If we need it, we fill in true or it's fine that we don't need it</param>
                [HTTPSignature("GET", "/qrs", "/license/datamarket/termsacceptance?privileges={appendPrivileges}")]
                public TermsAcceptance GetTermsAcceptance(bool? appendPrivileges = null)
                {

                    var Parameters = new Dictionary<String, String>();

                    // Same rule as Get: lowercase the flag and omit it when null.
                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Get<TermsAcceptance>("/license/datamarket/termsacceptance"
                       , Parameters, null, true);

                }

                /// <summary>
                /// Add DataMarket license
                /// </summary>
                /// <param name="item">Payload to be added</param>
                /// <param name="control">Control token</param>
                /// <param name="appendPrivileges">This refers to access rights. If we need it, we fill in true or it's fine that we don't need it</param>
                [HTTPSignature("POST", "/qrs", "/license/datamarket/?control={control}&privileges={appendPrivileges}")]
                public License Add(License item, string control, bool? appendPrivileges = null)
                {

                    var Parameters = new Dictionary<String, String>();

                    // Unlike the other flags, control is added even when null, so the dictionary
                    // then holds a null value under "control". How the REST client encodes that is
                    // decided there.
                    Parameters.Add("control", control);
                    // Dictionary.Add throws on a duplicate key, but each key is added at most once
                    // per call.
                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<License>("/license/datamarket/",
                        item, Parameters, null, true);

                }

                /// <summary>
                /// Add DataMarket license bundle
                /// </summary>
                /// <param name="item">Payload to be added</param>
                /// <param name="control">Optional token</param>
                /// <param name="appendPrivileges">This refers to access rights. If we need it, we fill in true or it's fine that we don't need it</param>
                [HTTPSignature("POST", "/qrs", "/license/datamarket/bundle?control={control}&privileges={appendPrivileges}")]
                public DataMarketLicenseBundle AddBundle(DataMarketLicenseBundle item, string control = null, bool? appendPrivileges = null)
                {

                    var Parameters = new Dictionary<String, String>();

                    // In AddBundle control is optional and is skipped when null, unlike Add and
                    // Update, which always add it.
                    if (control != null) Parameters.Add("control", control);
                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    return _repositoryMain.RESTClient.Post<DataMarketLicenseBundle>("/license/datamarket/bundle",
                        item, Parameters, null, true);

                }

                /// <summary>
                /// Update DataMarket license
                /// </summary>
                /// <param name="item">Payload to be updated</param>
                /// <param name="id">DataMarket Id</param>
                /// <param name="control">Control token</param>
                /// <param name="appendPrivileges">This refers to access rights. If we need it, we fill in true or it's fine that we don't need it</param>
                [HTTPSignature("PUT", "/qrs", "/license/datamarket/{id}?control={control}&privileges={appendPrivileges}")]
                public License Update(License item,Guid id, string control, bool? appendPrivileges = null)
                {

                    var Parameters = new Dictionary<String, String>();

                    // control is added unconditionally here, as in Add.
                    Parameters.Add("control", control);
                    if (appendPrivileges != null) Parameters.Add("privileges", appendPrivileges.ToString().ToLower());

                    // The id goes into the path, not the query, so the payload's own id field is
                    // not consulted for routing.
                    return _repositoryMain.RESTClient.Put<License>("/license/datamarket/"+id, 
                        item, Parameters, null, true);
                }

                #endregion

            }
        }
    }
}
