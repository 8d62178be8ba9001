/*
 * Holds one named value of a synthetic entity, along with the two flags ValueIsDifferent and
 * ValueIsModified for that value.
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
    public class SyntheticProperty : AbstractSchemaPathObject
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Typed as Object, so any value can be stored here, and the reader has to check its
        /// runtime type.
        /// </summary>
        [DataMember(Name = "value")]
        public Object Value { get; set; }

        [DataMember(Name = "valueIsDifferent")]
        public bool ValueIsDifferent { get; set; }

        [DataMember(Name = "valueIsModified")]
        public bool ValueIsModified { get; set; }

        /// <summary>
        /// Each assignment equals the type default, so a new instance has no name, no value and
        /// both flags false.
        /// </summary>
        public SyntheticProperty()
        {
            Name = null;
            Value = null;
            ValueIsDifferent = false;
            ValueIsModified = false;
        }
    }
}
