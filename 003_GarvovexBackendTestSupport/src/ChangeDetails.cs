/*
 * Pairs one received change notification with the UTC time ChangeMonitor handled its request.
 */
using System;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.Test.Support
{
    public class ChangeDetails
    {
        public ExternalChangeInfo ChangeInfo { get; set; }
        public DateTime Time { get; set; }
    }
}
