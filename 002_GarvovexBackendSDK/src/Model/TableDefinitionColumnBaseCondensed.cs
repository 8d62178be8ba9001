using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// A condensedembed table definition column base.  The embed can only show database column information regarding
    /// the segregation of information.
    /// </summary>
    [DataContract]
	public class TableDefinitionColumnBaseCondensed : AbstractCondensedRepositoryRootObject, ITableDefinitionColumnBaseCondensed
    {
		#region Properties
		/// <summary>
		/// Unique ID for the object.
		/// </summary> 
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
        #endregion // Properties

    }
}
