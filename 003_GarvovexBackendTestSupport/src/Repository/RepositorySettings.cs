/*
 * Extension on the repository client that returns the repository service whose server node
 * configuration is named 'Central'. It asserts that the listing call returned HTTP OK. The result
 * is null when no such service exists.
 */
using System.Linq;
using System.Net;
using NUnit.Framework;
using Garvovex.Backend.SDK;
using static Garvovex.Backend.SDK.Interface.Repository;
using Garvovex.Backend.SDK.Model;
using static Garvovex.Backend.SDK.Support;

namespace Garvovex.Backend.Test.Support.Repository
{
    public static class RepositorySettings
    {
        public static RepositoryService GetCentralRepository(this Main repository)
        {
            var response = repository.RepositoryService.GetAll(filter: "ServerNodeConfiguration.Name eq 'Central'").FirstOrDefault();
            Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);
            return response;
        }
    }
}
