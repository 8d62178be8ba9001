/*
 * Condensed stream record holding only an ID and a name. Equals and GetHashCode combine the base
 * class result with Name. GetDiff records ID and Name changes into a ModelObjectDiff.
 */
namespace Garvovex.Backend.SDK.Model
{
    using System;
    using Garvovex.Backend.SDK.Model.Common;
    using Garvovex.Sense.Common.Types;
    using System.Runtime.Serialization;
    using Garvovex.Sense.Logging; 	
    using Garvovex.Sense.ExtendedFramework.Extensions;

    [DataContract]
    public class StreamCondensed : AbstractCondensedRepositoryRootObject
    {

	    [DataMember(Name = "id")]
	    public override Guid ID { get; set; }
        
	    [DataMember(Name = "name")]
	    public string Name { get; set; }

        #region Constructor(s)

        public StreamCondensed()
        {
            ID = default(Guid);
            Name = string.Empty;
        }

        #endregion

        #region Method(s)

        /// <summary>
        /// Returns false when obj is null or of another type. Otherwise both names must be null or
        /// equal.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            var x = obj as StreamCondensed;
            return
               x != null &&
                base.Equals(x) &&
                (this.Name == null ? x.Name == null : this.Name.Equals(x.Name));
        }

        /// <summary>
        /// A null Name contributes 0 before the multiply by 397, so two null names hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                   (Name != null ? Name.GetHashCode() : 0) * 397;
        }

        public static Sense.Common.Types.ModelObjectDiff GetDiff(StreamCondensed x1, StreamCondensed x2)
		{
			var m = GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);

			return m;
		}

		/// <summary>
		/// Neither object may be null. Keys are propertyNamePath plus "ID" or "Name", holding the
		/// (x1, x2) values.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, StreamCondensed x1, StreamCondensed x2)
	    {
		 	if (!x1.ID.Equals(x2.ID))
		    {
			    diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
		    }

			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
		    {
			    diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
		    }

	       return diff;
	    }

        #endregion
    }
}
