/*
 * Describes a reference to static content: audit fields, a blob id with its data location, size
 * and file name, the data type, logical and external paths, and a cache policy.
 */
using System;

namespace Garvovex.Backend.SDK.Model
{
  public interface IStaticContentReferenceBase
  {
    System.Guid ID { get; set; }

    System.DateTime CreatedDate { get; set; }

    System.DateTime ModifiedDate { get; set; }

    string ModifiedByUserName { get; set; }

    string DataLocation { get; set; }

    System.Guid BlobId { get; set; }

    long Size { get; set; }

    string FileName { get; set; }

    /// <summary>
    /// Tells whether the content is a file, directory, zip or client-side route.
    /// </summary>
    StaticContentDataTypeEnum StaticContentDataType { get; set; }

    string LogicalPath { get; set; }

    string ExternalPath { get; set; }

    CachePolicyEnum CachePolicy { get; set; }

    long ServeOptions { get; set; }
  }
}
