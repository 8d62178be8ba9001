/*
 * Describes a lock record tied to a host name, with a lock type and an integer duration that
 * defaults to 10 in both forms. Lock is the full repository object with audit dates and user name;
 * LockCondensed mirrors its InCondensed properties, which are ID, Hostname, LockType and Duration.
 * Each class overrides equality and hashing to add those own fields to the base type's checks.
 * Each also offers a GetDiff pair that writes every mismatched property into a ModelObjectDiff
 * keyed by a caller-supplied path prefix.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class Lock
        :
        AbstractRepositoryRootObject
    {
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }
        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }
        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }
        /// <summary>
        /// The wire name here is "hostname" in lowercase, unlike "hostName" in the other models, so
        /// serialized Lock payloads must use this exact spelling.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "hostname")]
        public string Hostname { get; set; }
        /// <summary>
        /// LockType is an enum that the constructor leaves at its default zero value.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "lockType")]
        public LockTypeEnum LockType { get; set; }
        [InCondensed]
        [DataMember(Name = "duration")]
        public Int32 Duration { get; set; }


		/// <summary>
		/// Duration starts at 10 and Hostname at empty; LockType is not assigned, so a new Lock
		/// holds the enum's zero value.
		/// </summary>
		public Lock()
		{
					this.ID = Guid.Empty;
					this.CreatedDate = DateTimeUtilities.SQLMinValue;
					this.ModifiedDate = DateTimeUtilities.SQLMinValue;
					this.ModifiedByUserName = "";
					this.Hostname = "";
					this.Duration = 10;
					
		}

        /// <summary>
        /// Hostname is compared ordinally, while LockType and Duration are compared by value; two
        /// locks that differ only in Duration, such as 10 and 30, are therefore unequal.
        /// </summary>
        override public System.Boolean Equals(System.Object obj)
        {
            var o = obj as Lock;
            return o != null && base.Equals(o)
            && (this.Hostname == null ? o.Hostname == null : this.Hostname.Equals(o.Hostname))
            && this.LockType.Equals(o.LockType)
			&& this.Duration.Equals(o.Duration);
		}

		/// <summary>
		/// Hashes the enum and the int through their own GetHashCode, each times 397, XORed with
		/// the base hash and the Hostname hash (0 when null).
		/// </summary>
		override public System.Int32 GetHashCode()
		{
			return base.GetHashCode()
						 ^ ((this.Hostname != null ? this.Hostname.GetHashCode() : 0) * 397)
						 ^ (this.LockType.GetHashCode() * 397)
						 ^ (this.Duration.GetHashCode() * 397)
						 ;
		}

        public static ModelObjectDiff GetDiff(Lock x1, Lock x2)
        {
            return Lock.GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }
        
            
        /// <summary>
        /// Diffs the audit fields, then Hostname, LockType and Duration. For example, Duration 10
        /// against 15 adds key propertyNamePath + "Duration" with PropertyValues&lt;int&gt;(10,
        /// 15). Both arguments must be non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, Lock x1, Lock x2)
        {
        if (!x1.ID.Equals(x2.ID))
			    diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

        if (!x1.CreatedDate.Equals(x2.CreatedDate))
			    diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));

        if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
			    diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));

        if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
			    diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<System.String>(x1.ModifiedByUserName, x2.ModifiedByUserName));

        if (!(x1.Hostname == null ? x2.Hostname == null : x1.Hostname.Equals(x2.Hostname)))
			    diff.Add(propertyNamePath + "Hostname", new PropertyValues<System.String>(x1.Hostname, x2.Hostname));

        // Enum values go into a PropertyValues typed on LockTypeEnum, so the diff keeps the enum
        // type rather than a bare number.
        if (!x1.LockType.Equals(x2.LockType))
			    diff.Add(propertyNamePath + "LockType", new PropertyValues<LockTypeEnum>(x1.LockType, x2.LockType));

        if (!x1.Duration.Equals(x2.Duration))
			    diff.Add(propertyNamePath + "Duration", new PropertyValues<System.Int32>(x1.Duration, x2.Duration));

		return diff;
		}
      
    
	}

    /// <summary>
    /// Condensed lock carrying the same four InCondensed properties, with the same lowercase
    /// "hostname" wire name and the same Duration default of 10.
    /// </summary>
    [DataContract]
    public class LockCondensed
        :
        AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }
        [DataMember(Name = "hostname")]
        public string Hostname { get; set; }
        [DataMember(Name = "lockType")]
        public LockTypeEnum LockType { get; set; }
        [DataMember(Name = "duration")]
        public Int32 Duration { get; set; }


		public LockCondensed()
		{
					this.ID = Guid.Empty;
					this.Hostname = "";
					this.Duration = 10;
					
		}

        /// <summary>
        /// Makes the same field checks as Lock.Equals, but the as cast means a Lock and a
        /// LockCondensed never compare equal.
        /// </summary>
        override public System.Boolean Equals(System.Object obj)
        {
            var o = obj as LockCondensed;
            return o != null && base.Equals(o)
            && (this.Hostname == null ? o.Hostname == null : this.Hostname.Equals(o.Hostname))
            && this.LockType.Equals(o.LockType)
			&& this.Duration.Equals(o.Duration);
		}

		override public System.Int32 GetHashCode()
		{
			return base.GetHashCode()
						 ^ ((this.Hostname != null ? this.Hostname.GetHashCode() : 0) * 397)
						 ^ (this.LockType.GetHashCode() * 397)
						 ^ (this.Duration.GetHashCode() * 397)
						 ;
		}

        public static ModelObjectDiff GetDiff(LockCondensed x1, LockCondensed x2)
        {
            return LockCondensed.GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }
        
            
        /// <summary>
        /// Follows the same steps as Lock's GetDiff without the audit fields, with the prefix
        /// concatenated the same way.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LockCondensed x1, LockCondensed x2)
        {
        if (!x1.ID.Equals(x2.ID))
			    diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

        if (!(x1.Hostname == null ? x2.Hostname == null : x1.Hostname.Equals(x2.Hostname)))
			    diff.Add(propertyNamePath + "Hostname", new PropertyValues<System.String>(x1.Hostname, x2.Hostname));

        if (!x1.LockType.Equals(x2.LockType))
			    diff.Add(propertyNamePath + "LockType", new PropertyValues<LockTypeEnum>(x1.LockType, x2.LockType));

        if (!x1.Duration.Equals(x2.Duration))
			    diff.Add(propertyNamePath + "Duration", new PropertyValues<System.Int32>(x1.Duration, x2.Duration));

		return diff;
		}
      
    
	}
}
