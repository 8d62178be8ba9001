/*
 * Records one license access use: identity and audit fields, when the use started, the latest
 * activity time, the host name, and a server node configuration id held as a string rather than a
 * Guid.
 */
using Garvovex.Sense.Common.Serialization;
using System;

namespace Garvovex.Backend.SDK.Model
{
  public interface ILicenseAccessUsage
  {
    System.Guid ID { get; set; }

    System.DateTime CreatedDate { get; set; }

    System.DateTime ModifiedDate { get; set; }

    string ModifiedByUserName { get; set; }

    System.DateTime UseStartTime { get; set; }

    System.DateTime LatestActivity { get; set; }

    string HostName { get; set; }

    string ServerNodeConfigurationId { get; set; }
  }
}
