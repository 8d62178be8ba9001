/*
 * Describes an app component as a serializable data contract, giving its name, engine object ID,
 * linked app, content hash and size, plus the repository root fields. Unlike the sibling model
 * types, it declares no Equals, GetHashCode or GetDiff of its own.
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
    public class AppComponent : AbstractRepositoryRootObject, IAppComponent
    {
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override System.DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override System.DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        /// <summary>
        /// ID, Name, EngineObjectId and ContentHash are the members marked InCondensed, and they
        /// are the same set that AppComponentCondensed carries.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [InCondensed]
        [DataMember(Name = "engineObjectId")]
        public string EngineObjectId { get; set; }

        [DataMember(Name = "app")]
        public Model.App App { get; set; }

        [InCondensed]
        [DataMember(Name = "contentHash")]
        public string ContentHash { get; set; }

        [DataMember(Name = "size")]
        public long Size { get; set; }


        /// <summary>
        /// The empty constructor leaves every property at its language default: null strings and
        /// App, zero Size and the default Guid.
        /// </summary>
        public AppComponent() 
        {
        }
    }
}
