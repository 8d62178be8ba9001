/*
 * Blocks until the repository reports the engine service as running, polling about once a second.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Garvovex.Backend.SDK;
using static Garvovex.Backend.SDK.Interface.Repository;
using Garvovex.Backend.SDK.Model;
using static Garvovex.Backend.SDK.Support;
using NUnit.Framework;

namespace Garvovex.Backend.Test.Support.ServiceHelpers
{
    public class EngineStatusHelper
    {
        private readonly Main _repository;

        public EngineStatusHelper(Main repository = null)
        {
            string hostName = DnsUtility.GetLocalHostName();
            // A supplied repository client is used as it is; otherwise one is built for the local
            // host.
            _repository = repository ?? new Main(hostName);
        }

        /// <summary>
        /// Tries waitFor times, one second apart, so the default allows about 300 seconds, and zero
        /// returns false at once. Every poll asserts an OK response, so an HTTP error fails the
        /// test instead of being retried. A missing engine entry only logs and waits.
        /// </summary>
        public bool WaitUntilReady(int waitFor = 300)
        {           
            for(int i = 0; i < waitFor; i++) {
                List<ServiceStatus> serviceStatusObjects = null;
                serviceStatusObjects = _repository.ServiceStatus.GetAll();
                Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
                if (serviceStatusObjects.Find(s => s.ServiceType == ServiceTypeEnum.Engine) != null)
                {
                    ServiceStateEnum engineState = serviceStatusObjects.Find(s => s.ServiceType == ServiceTypeEnum.Engine).ServiceState;
                    Console.WriteLine("Enginestate is {0} in iteration {1}", engineState, i);
                    if (engineState == ServiceStateEnum.Running)
                    {
                        return true;
                    }
                }
                else
                {
                    Console.WriteLine("Enginestatus is null");
                }
                Thread.Sleep(1000);
            }
            return false;
        }
    }
}
