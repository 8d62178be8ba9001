/*
 * Records the outcome of applying one system rule to one resource for one user, each named by
 * Guid, with the allowed flag, error position, error message and evaluation state. It matches
 * SyncRuleApplicationItem except that UserID takes the place of NodeID.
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
    public class SystemRuleApplicationItem : AbstractSchemaPathObject
    {
        [DataMember(Name = "userID")]
        public Guid UserID { get; set; }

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
        /// Only ErrorMessage is set, to an empty string. The other members keep their type
        /// defaults, such as false for Allowed and 0 for ErrorAt.
        /// </summary>
        public SystemRuleApplicationItem()
        {
            ErrorMessage = "";
        }
    }
}
