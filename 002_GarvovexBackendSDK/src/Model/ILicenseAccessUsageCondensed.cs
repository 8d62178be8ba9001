/*
 * Condensed form of ILicenseAccessUsage that exposes nothing but the Guid ID.
 */
using System;

namespace Garvovex.Backend.SDK.Model
{
  public interface ILicenseAccessUsageCondensed
  {
    System.Guid ID { get; set; }
  }
}
