/*
 * Models one key/value configuration entry bound to a host name, in two forms: a full repository
 * object with audit fields and a condensed one without them. Key, Value and HostName are all
 * marked InCondensed, and LocalConfigCondensed carries exactly those plus the ID. Both classes
 * default strings to empty and the ID to Guid.Empty, and extend the base type's equality and
 * hashing over their own strings. Each exposes a GetDiff pair that records every differing
 * property into a ModelObjectDiff under a path-prefixed key.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Wire names come from the DataMember Name values, so serialized payloads use key, value and
    /// hostName regardless of the C# property names.
    /// </summary>
    [DataContract]
    public class LocalConfig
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
        /// Key and Value are stored exactly as given; the constructor leaves both as empty strings
        /// until they are set.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "key")]
        public string Key { get; set; }
        [InCondensed]
        [DataMember(Name = "value")]
        public string Value { get; set; }
        [InCondensed]
        [DataMember(Name = "hostName")]
        public string HostName { get; set; }


		/// <summary>
		/// Dates start at the SQLMinValue constant and strings at empty, so two fresh instances
		/// already match on Key, Value and HostName, and whether they are equal rests on the base
		/// type.
		/// </summary>
		public LocalConfig()
		{
					this.ID = Guid.Empty;
					this.CreatedDate = DateTimeUtilities.SQLMinValue;
					this.ModifiedDate = DateTimeUtilities.SQLMinValue;
					this.ModifiedByUserName = "";
					this.Key = "";
					this.Value = "";
					this.HostName = "";
					
		}

        /// <summary>
        /// Compares Key, Value and HostName ordinally and case-sensitively, after the type check
        /// and base equality. The audit fields are not compared here, so any effect they have on
        /// equality comes from the base type.
        /// </summary>
        override public System.Boolean Equals(System.Object obj)
        {
            var o = obj as LocalConfig;
            return o != null && base.Equals(o)
            && (this.Key == null ? o.Key == null : this.Key.Equals(o.Key))
            && (this.Value == null ? o.Value == null : this.Value.Equals(o.Value))
			&& (this.HostName == null ? o.HostName == null : this.HostName.Equals(o.HostName));
		}

		/// <summary>
		/// XORs the base hash with each string's hash times 397, with null strings giving 0; these
		/// are the same three fields Equals compares, so equal instances hash alike provided the
		/// base type is consistent.
		/// </summary>
		override public System.Int32 GetHashCode()
		{
			return base.GetHashCode()
						 ^ ((this.Key != null ? this.Key.GetHashCode() : 0) * 397)
						 ^ ((this.Value != null ? this.Value.GetHashCode() : 0) * 397)
						 ^ ((this.HostName != null ? this.HostName.GetHashCode() : 0) * 397)
						 ;
		}

        public static ModelObjectDiff GetDiff(LocalConfig x1, LocalConfig x2)
        {
            return LocalConfig.GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }
        
            
        /// <summary>
        /// Checks the audit fields first, then Key, Value and HostName, appending one entry per
        /// difference. For example, Value "1" against "2" under prefix "Config." adds key
        /// "Config.Value" with ("1", "2"). A null x1 or x2 throws on the first access.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LocalConfig x1, LocalConfig x2)
        {
        if (!x1.ID.Equals(x2.ID))
			    diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

        if (!x1.CreatedDate.Equals(x2.CreatedDate))
			    diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));

        if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
			    diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));

        if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
			    diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<System.String>(x1.ModifiedByUserName, x2.ModifiedByUserName));

        if (!(x1.Key == null ? x2.Key == null : x1.Key.Equals(x2.Key)))
			    diff.Add(propertyNamePath + "Key", new PropertyValues<System.String>(x1.Key, x2.Key));

        if (!(x1.Value == null ? x2.Value == null : x1.Value.Equals(x2.Value)))
			    diff.Add(propertyNamePath + "Value", new PropertyValues<System.String>(x1.Value, x2.Value));

        if (!(x1.HostName == null ? x2.HostName == null : x1.HostName.Equals(x2.HostName)))
			    diff.Add(propertyNamePath + "HostName", new PropertyValues<System.String>(x1.HostName, x2.HostName));

		return diff;
		}
      
    
	}

    /// <summary>
    /// Condensed twin holding the ID and the three InCondensed properties of LocalConfig, without
    /// the audit dates or user name.
    /// </summary>
    [DataContract]
    public class LocalConfigCondensed
        :
        AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }
        [DataMember(Name = "key")]
        public string Key { get; set; }
        [DataMember(Name = "value")]
        public string Value { get; set; }
        [DataMember(Name = "hostName")]
        public string HostName { get; set; }


		public LocalConfigCondensed()
		{
					this.ID = Guid.Empty;
					this.Key = "";
					this.Value = "";
					this.HostName = "";
					
		}

        /// <summary>
        /// Uses the same string comparisons as LocalConfig.Equals, but the as cast requires
        /// LocalConfigCondensed, so a full object never equals a condensed one even when their
        /// values match.
        /// </summary>
        override public System.Boolean Equals(System.Object obj)
        {
            var o = obj as LocalConfigCondensed;
            return o != null && base.Equals(o)
            && (this.Key == null ? o.Key == null : this.Key.Equals(o.Key))
            && (this.Value == null ? o.Value == null : this.Value.Equals(o.Value))
			&& (this.HostName == null ? o.HostName == null : this.HostName.Equals(o.HostName));
		}

		override public System.Int32 GetHashCode()
		{
			return base.GetHashCode()
						 ^ ((this.Key != null ? this.Key.GetHashCode() : 0) * 397)
						 ^ ((this.Value != null ? this.Value.GetHashCode() : 0) * 397)
						 ^ ((this.HostName != null ? this.HostName.GetHashCode() : 0) * 397)
						 ;
		}

        public static ModelObjectDiff GetDiff(LocalConfigCondensed x1, LocalConfigCondensed x2)
        {
            return LocalConfigCondensed.GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }
        
            
        /// <summary>
        /// Diffs only the ID and the three strings, in declaration order; the path prefix works as
        /// in LocalConfig.GetDiff.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LocalConfigCondensed x1, LocalConfigCondensed x2)
        {
        if (!x1.ID.Equals(x2.ID))
			    diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

        if (!(x1.Key == null ? x2.Key == null : x1.Key.Equals(x2.Key)))
			    diff.Add(propertyNamePath + "Key", new PropertyValues<System.String>(x1.Key, x2.Key));

        if (!(x1.Value == null ? x2.Value == null : x1.Value.Equals(x2.Value)))
			    diff.Add(propertyNamePath + "Value", new PropertyValues<System.String>(x1.Value, x2.Value));

        if (!(x1.HostName == null ? x2.HostName == null : x1.HostName.Equals(x2.HostName)))
			    diff.Add(propertyNamePath + "HostName", new PropertyValues<System.String>(x1.HostName, x2.HostName));

		return diff;
		}
      
    
	}
}
