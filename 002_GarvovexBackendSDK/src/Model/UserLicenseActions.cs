/*
 * Pairs a user with one count for each LicenseActions key.
 */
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
    public class UserLicenseActions : AbstractSchemaPathObject
    {
        [DataMember(Name = "user")]
        public User User { get; set; }

        [DataMember(Name = "actionCounts")]
        public Dictionary<LicenseActions, int> ActionCounts { get; set; }

        /// <summary>
        /// The dictionary starts empty while User stays null. Each key can appear only once, so an
        /// action has a single count.
        /// </summary>
        public UserLicenseActions()
        {
            ActionCounts = new Dictionary<LicenseActions,int>();
        }
    }
}
