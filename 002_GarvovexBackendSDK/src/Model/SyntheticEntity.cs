/*
 * Describes one node in a tree of synthetic entities: a name, a type, access strings, child
 * entities of this same type, and a list of properties.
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
    /// <summary>
    /// No constructor sets the lists, so Access, Children and Properties start null, unlike in
    /// SyntheticRootEntity. Code that walks Children must allow for null.
    /// </summary>
    [DataContract]
    public class SyntheticEntity : AbstractSchemaPathObject, ISyntheticEntity
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "access")]
        public List<string> Access { get; set; }

        [DataMember(Name = "children")]
        public List<SyntheticEntity> Children { get; set; }

        [DataMember(Name = "properties")]
        public List<SyntheticProperty> Properties { get; set; }
    }
}
