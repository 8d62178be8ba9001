using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Garvovex.Backend.Test.Support.SyncHelpers;
using NUnit.Framework;

namespace Garvovex.Backend.SDK.Interface.Service
{
    /// <summary> How a service's platform takes the password of a login. </summary>
    public class Platform
    {
        private readonly bool _passwordInBase64;

        public Platform(bool passwordInBase64)
        {
            _passwordInBase64 = passwordInBase64;
        }

        /// <summary> The password goes out encrypted with the secrets key, as Base64 text. </summary>
        public bool UsePasswordInBase64()
        {
            return _passwordInBase64;
        }
    }

    /// <summary>
    /// A client of one service's REST API on host:port as a user written "DIRECTORY\id". The
    /// constructor logs in: a GET of the service's health check with the user and password as HTTP
    /// Basic credentials, which must end within the timeout with the expected status, and succeed
    /// exactly when successfulLogin says so.
    /// </summary>
    public abstract class ServiceRepository
    {
        protected ServiceRepository(string rootPath, string hostName, string user, string password, int timeoutMs, bool useSSL, int port, bool encryptPasswordBeforeLoggingIn, bool successfulLogin, HttpStatusCode expectedStatusCode)
        {
            Platform = new Platform(encryptPasswordBeforeLoggingIn);
            var identity = user.Split('\\');
            RESTClient = new RESTClient(hostName, rootPath, port, identity[0], identity[identity.Length - 1], useSSL);
            if (Platform.UsePasswordInBase64())
            {
                EncryptionHelper.SecuritySetup = EncryptionHelper.SecuritySetup ?? Support.SecuritySetup;
                password = EncryptionHelper.Encrypt(password);
            }
            RESTClient.Headers["Authorization"] = BasicCredentials(user, password);

            var login = Task.Run(() => RESTClient.RawGet("/health"));
            Assert.IsTrue(login.Wait(timeoutMs), "No answer to the login on " + hostName + ":" + port + " within " + timeoutMs + " ms");
            var status = RESTClient.LastResponse.StatusCode;
            Assert.AreEqual(expectedStatusCode, status, RESTClient.LastResponse.Body);
            Assert.AreEqual(successfulLogin, (int)status >= 200 && (int)status < 300, "Login of " + user + " gave " + status);
        }

        public Platform Platform { get; private set; }

        public RESTClient RESTClient { get; private set; }

        internal static string BasicCredentials(string user, string password)
        {
            return "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
        }
    }

    public class EngineServiceRepository : ServiceRepository
    {
        /// <summary> usePowerShell is taken for the factories' forms; nothing here runs PowerShell. </summary>
        public EngineServiceRepository(string hostName, string user, string password, int timeoutMs, bool useSSL, int port, bool encryptPasswordBeforeLoggingIn, bool successfulLogin, HttpStatusCode expectedStatusCode, bool usePowerShell = true)
            : base("/", hostName, user, password, timeoutMs, useSSL, port, encryptPasswordBeforeLoggingIn, successfulLogin, expectedStatusCode)
        {
        }
    }

    public class PrintingServiceRepository : ServiceRepository
    {
        public PrintingServiceRepository(string hostName, string user, string password, int timeoutMs, bool useSSL, int port, bool encryptPasswordBeforeLoggingIn, bool successfulLogin, HttpStatusCode expectedStatusCode)
            : base("/", hostName, user, password, timeoutMs, useSSL, port, encryptPasswordBeforeLoggingIn, successfulLogin, expectedStatusCode)
        {
        }
    }

    public class ProxyServiceRepository : ServiceRepository
    {
        public ProxyServiceRepository(string hostName, string user, string password, int timeoutMs, bool useSSL, int port, bool encryptPasswordBeforeLoggingIn, bool successfulLogin, HttpStatusCode expectedStatusCode)
            : base("/qps", hostName, user, password, timeoutMs, useSSL, port, encryptPasswordBeforeLoggingIn, successfulLogin, expectedStatusCode)
        {
        }
    }

    public class DataConnectionServiceRepository : ServiceRepository
    {
        public DataConnectionServiceRepository(string hostName, string user, string password, int timeoutMs, bool useSSL, int port, bool encryptPasswordBeforeLoggingIn, bool successfulLogin, HttpStatusCode expectedStatusCode)
            : base("/", hostName, user, password, timeoutMs, useSSL, port, encryptPasswordBeforeLoggingIn, successfulLogin, expectedStatusCode)
        {
        }
    }
}
