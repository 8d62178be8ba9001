/*
 * Queries how sync rules link resources and server nodes. GetLinkedNodes takes a resource and
 * returns node ids, while GetLinkedObjects takes a node and returns ids of resources of the given
 * type. Both send every argument as a query parameter and read back a list of Guids.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Interface.Attributes;

namespace Garvovex.Backend.SDK.Interface
{
  public abstract partial class Repository
  {
    public partial class Main : IRESTInterface
    {
      public class SyncRuleInterface
      {
        private readonly Main _repositoryMain;

        public SyncRuleInterface(Main repositoryMain)
        {
          _repositoryMain = repositoryMain;
        }

        [HTTPSignature("GET", "/qrs", "/systemrule/sync/linkednodes?resourcetype={resourceType}&resourceid={resourceId}")]
        public List<Guid> GetLinkedNodes(string resourceType, Guid resourceId)
        {
          // Both keys are added unconditionally, unlike the optional filters elsewhere, so
          // resourceType is always sent. The Guid goes out as its default hyphenated string.
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          restQueryDictionary.Add("resourcetype", resourceType);
          restQueryDictionary.Add("resourceid", resourceId.ToString());

          return _repositoryMain.RESTClient.Get<List<Guid>>("/systemrule/sync/linkednodes", restQueryDictionary, null, true); 
        }

        [HTTPSignature("GET", "/qrs", "/systemrule/sync/linkedobjects?node={serverNodeConfigurationId}&resourcetype={resourceType}")]
        public List<Guid> GetLinkedObjects(Guid serverNodeConfigurationId, string resourceType)
        {
          IDictionary<string, string> restQueryDictionary = new Dictionary<string, string>();

          // node carries the server node configuration id as a string. It is paired with the
          // resource type whose linked ids are wanted.
          restQueryDictionary.Add("node", serverNodeConfigurationId.ToString());
          restQueryDictionary.Add("resourcetype", resourceType);

          return _repositoryMain.RESTClient.Get<List<Guid>>("/systemrule/sync/linkedobjects", restQueryDictionary, null, true); 
        }
      }
    }
  }
}
