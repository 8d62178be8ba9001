/*
 * Declares the condensed wire shape of the base record, keeping only the five members marked
 * InCondensed there: ID, DataLocation, LogicalPath, ExternalPath and ServeOptions, under the same
 * data-contract names.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class StaticContentReferenceBaseCondensed : AbstractCondensedRepositoryRootObject, IStaticContentReferenceBaseCondensed
	{
		#region Constructors
		/// <summary>
		/// Assigns nothing, so the strings start null.
		/// </summary>
		public StaticContentReferenceBaseCondensed()
		{
		}
		#endregion

		#region Properties
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }

		[DataMember(Name = "dataLocation")]
		public string DataLocation { get; set; }

		[DataMember(Name = "logicalPath")]
		public string LogicalPath { get; set; }

		[DataMember(Name = "externalPath")]
		public string ExternalPath { get; set; }

		[DataMember(Name = "serveOptions")]
		public Int64 ServeOptions { get; set; }

		#endregion Properties

	}
}
