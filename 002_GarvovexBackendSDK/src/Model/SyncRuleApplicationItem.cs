/*
 * Records the outcome of applying one rule to one resource on one node in a sync audit, each named
 * by Guid. It also holds whether the result was allowed, an error position, an error message and
 * an evaluation state.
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
    public class SyncRuleApplicationItem : AbstractSchemaPathObject
    {
        [DataMember(Name = "nodeID")]
        public Guid NodeID { get; set; }

        [DataMember(Name = "resourceID")]
        public Guid ResourceID { get; set; }

        [DataMember(Name = "ruleID")]
        public Guid RuleID { get; set; }

        [DataMember(Name = "allowed")]
        public bool Allowed { get; set; }

        [DataMember(Name = "errorAt")]
        public int ErrorAt { get; set; }

        [DataMember(Name = "errorMessage")]
        public string ErrorMessage { get; set; }

        [DataMember(Name = "evaluationState")]
        public EvaluationStateEnum EvaluationState { get; set; }

        /// <summary>
        /// Only ErrorMessage gets a default, an empty string. Allowed starts false and ErrorAt
        /// starts at 0, while the Guids and EvaluationState keep their type defaults.
        /// </summary>
        public SyncRuleApplicationItem()
        {
            ErrorMessage="";
        }
    }
}
