/*
 * Carries a request's type string, selection set ID, Actions value, result limit and user filter.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Diagnosing;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class UserInput : AbstractSchemaPathObject
    {
        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "selectionSetID")]
        public Guid SelectionSetID { get; set; }

        [DataMember(Name = "actions")]
        public long Actions { get; set; }

        [DataMember(Name = "limit")]
        public int Limit { get; set; }

        [DataMember(Name = "userFilter")]
        public string UserFilter { get; set; }

        /// <summary>
        /// Only the two strings get defaults. SelectionSetID keeps its default Guid, and Actions
        /// and Limit start at 0.
        /// </summary>
        public UserInput()
        {
            Type = "";
            UserFilter = "";
        }
    }
}
