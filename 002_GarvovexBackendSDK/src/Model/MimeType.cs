using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{ 
    /// <summary>
    /// Representation of a MIME type as used by the DataConnections.
    /// </summary>
    [DataContract]
    public class MimeType : AbstractRepositoryRootObject
    { 
      /// <summary>
      /// Gets or sets the ID of the existing Garvovex Sense resource. The ID is actually a UUID as defined by RFC 4122
      /// </summary>
      [InCondensed]
      [DataMember(Name = "id")]
      public override Guid ID { get; set; }

      /// <summary>
      /// Gets or sets the creation date of the Garvovex Sense resource.
      /// </summary>
      [DataMember(Name = "createdDate")]
      public override DateTime CreatedDate { get; set; }
      
      /// <summary>
      /// Gets or sets the last modification date of the Garvovex Sense resource.
      /// </summary>
      [DataMember(Name = "modifiedDate")]
      public override DateTime ModifiedDate { get; set; }
      
      /// <summary>
      /// Gets or sets the identifier of the user who modified the DataConnection.
      /// </summary>
      [DataMember(Name = "modifiedByUserName")]
      public override string ModifiedByUserName { get; set; }
      
      /// <summary>
      /// Gets or sets the MIME type definition. Non null.
      /// </summary>
      [InCondensed]
      [DataMember(Name = "mime")]
      public string Mime { get; set; }
      
      /// <summary>
      /// Gets or sets comma separated list of extensions associated with the MIME type. Non null.
      /// </summary>
      [InCondensed]
      [DataMember(Name = "extensions")]
      public string Extensions { get; set; }
      
      /// <summary>
      /// Gets or sets comma separated list of additional HTTP headers associated with the MIME type. Non null.
      /// </summary>
      [InCondensed]
      [DataMember(Name = "additionalHeaders")]
      public string AdditionalHeaders { get; set; }
      
      /// <summary>
      /// Gets or sets whether the mime type is binary. Possible values false, true.
      /// </summary>
      [InCondensed]
      [DataMember(Name = "binary")]
      public bool Binary { get; set; }
      
        /// <summary>
        /// Every string member starts as an empty string rather than null, so a fresh instance
        /// already meets the non-null rule the member docs state. Equals and GetDiff still handle
        /// null, because deserialization or callers can set null later.
        /// </summary>
        public MimeType()
        {
            /// initalized to avoid null warning
            
            ID = new Guid();
            // Both dates start at the SQL minimum rather than DateTime.MinValue. An unsaved
            // instance then holds a date that a SQL date column can store.
            CreatedDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
            ModifiedDate = Garvovex.Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            Mime = "";
            Extensions = "";
            AdditionalHeaders = "";
            Binary = false;
        }


        /// <summary>
        /// Two instances are equal only if the base comparison passes and every MIME field matches.
        /// String comparison is ordinal and case-sensitive, so "text/html" and "TEXT/HTML" differ.
        /// Null equals only null.
        /// </summary>
        public override bool Equals(object obj)
        {
            MimeType v = obj as MimeType;
            return
                 v != null&&
                 base.Equals(v) &&
                 (Mime == null ? v.Mime == null : Mime.Equals(v.Mime)) &&
                 (Extensions == null ? v.Extensions == null : Extensions.Equals(v.Extensions)) &&
                 (AdditionalHeaders == null ? v.AdditionalHeaders == null : AdditionalHeaders.Equals(v.AdditionalHeaders)) &&
                 Binary.Equals(v.Binary);

        }

        /// <summary>
        /// Each field hash is multiplied by 397 before the XOR. Fields that are equal hash the
        /// same, which keeps this in step with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode()
                    ^ (Mime != null ? (Mime.GetHashCode()) : 0) * 397
                    ^ (Extensions != null ? (Extensions.GetHashCode()) : 0) * 397
                    ^ (AdditionalHeaders != null ? (AdditionalHeaders.GetHashCode()) : 0) * 397
                    ^ (Binary.GetHashCode()) * 397;
        }
        
        /// <summary>
        /// Compares two instances from the root, so property names in the result have no prefix.
        /// Neither argument may be null, because the overload reads their members directly.
        /// </summary>
        public static ModelObjectDiff GetDiff(MimeType x1, MimeType x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        // Provides the calculated delta between the modified version (object 2) and the original (object 1).
        // Or, informally, "What happens when you transform object 1 into object 2."
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, MimeType x1, MimeType x2)
        {
            // Each changed field is added under propertyNamePath plus the field name. For example,
            // a path of "Parent." gives "Parent.Mime". Unchanged fields add nothing, so equal
            // objects return an empty diff.
            if(!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if(!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if(!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            // A null name and an empty name count as different and are reported as a change.
            if(!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            if(!(x1.Mime == null ? x2.Mime == null : x1.Mime.Equals(x2.Mime)))
                diff.Add(propertyNamePath + "Mime", new PropertyValues<string>(x1.Mime, x2.Mime));
            if(!(x1.Extensions == null ? x2.Extensions == null : x1.Extensions.Equals(x2.Extensions)))
                diff.Add(propertyNamePath + "Extensions", new PropertyValues<string>(x1.Extensions, x2.Extensions));
            if(!(x1.AdditionalHeaders == null ? x2.AdditionalHeaders == null : x1.AdditionalHeaders.Equals(x2.AdditionalHeaders)))
                diff.Add(propertyNamePath + "AdditionalHeaders", new PropertyValues<string>(x1.AdditionalHeaders, x2.AdditionalHeaders));
            if(!x1.Binary.Equals(x2.Binary))
                diff.Add(propertyNamePath + "Binary", new PropertyValues<bool>(x1.Binary, x2.Binary));
            return diff;
        }
    }
}
