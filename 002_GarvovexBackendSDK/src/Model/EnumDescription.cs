/*
 * Data contract holding two string arrays serialized under the lowercase names "values" and
 * "usages"; the constructor makes both empty arrays, so a freshly built instance has no null
 * array.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class EnumDescription : AbstractSchemaPathObject
    {
        [DataMember(Name = "values")]
        public string[] Values { get; set; }

        [DataMember(Name = "usages")]
        public string[] Usages { get; set; }

        public EnumDescription()
            : base()
        {
            Values = new string[0];
            Usages = new string[0];
        }
    }
}
