/*
 * Carries a condensed operational snapshot of a composite event rule (ID, timestamp, current
 * state) under data-contract member names. Equals and GetHashCode add TimeStamp and CurrentState
 * to the base comparison, and GetDiff records each property whose value differs between two
 * instances.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class CompositeEventRuleOperationalCondensed : AbstractCondensedRepositoryRootObject
	{
		[DataMember(Name="id")]
		public override System.Guid ID { get; set; }

		[DataMember(Name="timeStamp")]
		public System.DateTime TimeStamp { get; set; }

		[DataMember(Name="currentState")]
		public RuleStateEnum CurrentState { get; set; }

		/// <summary>
		/// Constructor with default values set on declared properties.
		/// </summary>
		public CompositeEventRuleOperationalCondensed() 
		{
			this.ID = default(System.Guid);
			// The date defaults to the framework's SQLMinValue rather than DateTime.MinValue.
			this.TimeStamp = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			this.CurrentState = RuleStateEnum.Undefined;
		}

		public override bool Equals(object obj) 
		{
            var other = obj as CompositeEventRuleOperationalCondensed;
            // ID is not compared directly here, and a null or differently typed obj fails the cast
            // and yields false.
            return other != null && base.Equals(other) && this.TimeStamp.Equals(other.TimeStamp) && this.CurrentState.Equals(other.CurrentState);
		}

		public override int GetHashCode() 
		{
			return base.GetHashCode() ^ (TimeStamp.GetHashCode() * 397) ^ (CurrentState.GetHashCode() * 397);
		}

        public static ModelObjectDiff GetDiff(CompositeEventRuleOperationalCondensed x1, CompositeEventRuleOperationalCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, CompositeEventRuleOperationalCondensed x1, CompositeEventRuleOperationalCondensed x2)
        {
            // Both arguments must be non-null. The prefix is joined without a separator, so a
            // caller passing "Rule." gets keys like "Rule.TimeStamp", while the public overload
            // passes an empty prefix and a new diff.
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
            if (!x1.TimeStamp.Equals(x2.TimeStamp)) diff.Add(propertyNamePath + "TimeStamp", new PropertyValues<System.DateTime>(x1.TimeStamp, x2.TimeStamp));
            if (!x1.CurrentState.Equals(x2.CurrentState)) diff.Add(propertyNamePath + "CurrentState", new PropertyValues<RuleStateEnum>(x1.CurrentState, x2.CurrentState));
            return diff;
        }
	}
}
