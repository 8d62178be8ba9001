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
    public class MimeTypeCondensed : AbstractCondensedRepositoryRootObject
    { 
      /// <summary>
      /// Gets or sets the ID of the existing Garvovex Sense resource. The ID is actually a UUID as defined by RFC 4122
      /// </summary>
      [DataMember(Name = "id")]
      public override Guid ID { get; set; }
      
      /// <summary>
      /// Gets or sets the MIME type definition. Non null.
      /// </summary>
      [DataMember(Name = "mime")]
      public string Mime { get; set; }
      
      /// <summary>
      /// Gets or sets comma separated list of extensions associated with the MIME type. Non null.
      /// </summary>
      [DataMember(Name = "extensions")]
      public string Extensions { get; set; }
      
      /// <summary>
      /// Gets or sets comma separated list of additional HTTP headers associated with the MIME type. Non null.
      /// </summary>
      [DataMember(Name = "additionalHeaders")]
      public string AdditionalHeaders { get; set; }
      
      /// <summary>
      /// Gets or sets whether the mime type is binary. Possible values false, true.
      /// </summary>
      [DataMember(Name = "binary")]
      public bool Binary { get; set; }
      
        /// <summary>
        /// Strings start empty to match the non-null rule. Unlike the full model, this one has no
        /// dates or modifier name to initialise.
        /// </summary>
        public MimeTypeCondensed()
        {
            /// initalized to avoid null warning
            
            ID = new Guid();
            Mime = "";
            Extensions = "";
            AdditionalHeaders = "";
            Binary = false;
        }


        /// <summary>
        /// Uses the same field rules as MimeType.Equals, but only over the condensed fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            MimeTypeCondensed v = obj as MimeTypeCondensed;
            return
                 v != null&&
                 base.Equals(v) &&
                 (Mime == null ? v.Mime == null : Mime.Equals(v.Mime)) &&
                 (Extensions == null ? v.Extensions == null : Extensions.Equals(v.Extensions)) &&
                 (AdditionalHeaders == null ? v.AdditionalHeaders == null : AdditionalHeaders.Equals(v.AdditionalHeaders)) &&
                 Binary.Equals(v.Binary);

        }

        public override int GetHashCode()
        {
            return base.GetHashCode()
                    ^ (Mime != null ? (Mime.GetHashCode()) : 0) * 397
                    ^ (Extensions != null ? (Extensions.GetHashCode()) : 0) * 397
                    ^ (AdditionalHeaders != null ? (AdditionalHeaders.GetHashCode()) : 0) * 397
                    ^ (Binary.GetHashCode()) * 397;
        }
        
        /// <summary>
        /// Starts a diff with no path prefix. Both arguments must be non-null.
        /// </summary>
        public static ModelObjectDiff GetDiff(MimeTypeCondensed x1, MimeTypeCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        // Provides the calculated delta between the modified version (object 2) and the original (object 1).
        // Or, informally, "What happens when you transform object 1 into object 2."
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, MimeTypeCondensed x1, MimeTypeCondensed x2)
        {
            // Reports only ID and the MIME fields. Date or modifier changes made in the full model
            // never show up here.
            if(!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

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
