/*
 * Creates data connections through a repository for tests and queues each one for later deletion.
 * Unless includeAssert is false, it also asserts that the server answered Created and sent back
 * the submitted fields. Both methods share this flow and differ only in the model type and the SDK
 * call.
 */
using System;
using System.Net;
using NUnit.Framework;
using static Garvovex.Backend.SDK.Interface.Repository;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.Test.Support.EntityHelpers
{
    public class DataConnectionHelper
    {
        /// <summary>
        /// Returns the server's copy, not the input. With includeAssert false, the caller must
        /// check repository.LastResponse itself.
        /// </summary>
        public DataConnection CreateDataConnection(Main repository, DataConnection dataConnection, bool includeAssert = true)
        {
            var ret = repository.DataConnection.Add(dataConnection);
            // The delete action is queued before any assertion runs, so cleanup stays registered
            // even if a check below fails. It deletes by the returned ID.
            repository.AddDeleteAction(() => repository.DataConnection.Delete(ret.ID));
            if (includeAssert)
            {
                Assert.AreEqual(HttpStatusCode.Created, repository.LastResponse.StatusCode, repository.LastResponse.Body);
                Assert.AreEqual(dataConnection.Name, ret.Name, repository.LastResponse.Body);
                Assert.AreEqual(dataConnection.Connectionstring, ret.Connectionstring, repository.LastResponse.Body);
                Assert.AreEqual(dataConnection.Type, ret.Type, repository.LastResponse.Body);
                Assert.AreEqual(dataConnection.Username, ret.Username, repository.LastResponse.Body);
            }
            return ret;
        }

        /// <summary>
        /// Follows the same flow as CreateDataConnection for the engine model, whose fields carry a
        /// q prefix. The returned qID drives cleanup.
        /// </summary>
        public EngineDataConnection CreateEngineDataConnection(Main repository, EngineDataConnection engineDataConnection, bool includeAssert = true)
        {
            var ret = repository.DataConnection.AddEngineDataConnection(engineDataConnection);
            repository.AddDeleteAction(() => repository.DataConnection.Delete(ret.qID));
            if (includeAssert)
            {
                Assert.AreEqual(HttpStatusCode.Created, repository.LastResponse.StatusCode, repository.LastResponse.Body);
                Assert.NotNull(ret);
                Assert.AreEqual(engineDataConnection.qName, ret.qName, repository.LastResponse.Body);
                Assert.AreEqual(engineDataConnection.qConnectStatement, ret.qConnectStatement, repository.LastResponse.Body);
                Assert.AreEqual(engineDataConnection.qType, ret.qType, repository.LastResponse.Body);
                Assert.AreEqual(engineDataConnection.qUsername, ret.qUsername, repository.LastResponse.Body);
            }
            return ret;
        }
    }
}
