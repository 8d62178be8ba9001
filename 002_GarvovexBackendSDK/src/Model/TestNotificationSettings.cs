/*
 * Carries the notification types and the URI for a test notification.
 */
using System;
using System.Collections.Generic;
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
    public class TestNotificationSettings : AbstractSchemaPathObject
    {
        [DataMember(Name = "types")]
        public List<TestNotificationType> Types { get; set; }

        [DataMember(Name = "uri")]
        public string Uri { get; set; }

        /// <summary>
        /// The list and the URI start empty rather than null, so a new instance can be filled or
        /// serialized without null checks.
        /// </summary>
        public TestNotificationSettings()
        {
            Types = new List<TestNotificationType>();
            Uri = "";
        }
    }
}
