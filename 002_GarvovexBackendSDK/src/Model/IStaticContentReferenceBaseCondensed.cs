/*
 * Condensed static content reference keeping ID, DataLocation, LogicalPath, ExternalPath and
 * ServeOptions, but no blob, size or cache fields.
 */
using System;

namespace Garvovex.Backend.SDK.Model
{
  public interface IStaticContentReferenceBaseCondensed
  {
    System.Guid ID { get; set; }

    string DataLocation { get; set; }

    string LogicalPath { get; set; }

    string ExternalPath { get; set; }

    long ServeOptions { get; set; }
  }
}
