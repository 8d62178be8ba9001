/*
 * Carries the condensed form of an app component as a serializable data contract, holding its ID,
 * name, engine object ID and content hash, with no comparison or diff logic of its own.
 */
using System;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.Communication.ModelRules;
using Garvovex.Sense.ExtendedFramework.Extensions;
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class AppComponentCondensed : AbstractCondensedRepositoryRootObject, IAppComponentCondensed
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "engineObjectId")]
        public string EngineObjectId { get; set; }

        [DataMember(Name = "contentHash")]
        public string ContentHash { get; set; }


        /// <summary>
        /// Nothing is initialized, so all three strings start as null.
        /// </summary>
        public AppComponentCondensed() 
        {
        }
    }
}
