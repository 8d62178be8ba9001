/*
 * Checks in parallel that an object written on one node has reached every node's repository. For
 * each repository client it finds the nested SDK interface that matches the object's schema path
 * and calls its Get with the object's ID. It polls every half second for up to 60 seconds, until
 * the copy matches or the node answers not found. NUnit assertions run inside Parallel.ForEach, so
 * a failure on any node reaches the caller wrapped in an AggregateException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Garvovex.Backend.SDK;
using static Garvovex.Backend.SDK.Interface.Repository;
using Garvovex.Backend.SDK.Model.Common;
using NUnit.Framework;
using Newtonsoft.Json;

namespace Garvovex.Backend.Test.Support.ServiceHelpers
{
    public static class MultiNodeHelper
    {
        
        public static void MultinodeAssertAreEqual(object actual, String property, List<Main> allRepositories)
        {
            var cancellationTokenSource = new CancellationTokenSource();
            Parallel.ForEach(allRepositories, new ParallelOptions { CancellationToken = cancellationTokenSource.Token }, (repository) =>
            {
                // The schema path with its dots removed must name a property of Main; for example
                // "A.B" looks up a property named "AB". That property's value must have a Get
                // method that takes the ID and a bool.
                var nestedSchemaPath = typeof(Main).GetProperty(((AbstractSchemaPathObject)actual).SchemaPath.Replace(".", string.Empty));
                var nestedSchemaPathValue = nestedSchemaPath.GetValue(repository, null);
                var getMethod = nestedSchemaPathValue.GetType().GetMethod("Get");
                object expected = null;
                TimeSpan timeout = TimeSpan.FromSeconds(60);
                var stopWatch = Stopwatch.StartNew();
                stopWatch.Start();
                while (stopWatch.Elapsed < timeout)
                {
                    expected = getMethod.Invoke(nestedSchemaPathValue, new object[] { ((AbstractRepositoryObject)actual).ID, false });

                    // The loop compares the property's string forms, but the final assert compares
                    // the raw values, so they must also be equal there.
                    if (expected == null || (actual.GetType().GetProperty(property).GetValue(actual, null).ToString() != expected.GetType().GetProperty(property).GetValue(expected, null).ToString()))
                    {
                        Thread.Sleep(500);
                        if (expected != null)
                        {
                            Console.WriteLine(expected.GetType().GetProperty(property).GetValue(expected, null) + " on host " + repository.RESTClient.HostName);
                        }
                        else
                        {
                            Console.WriteLine("object is null on host " + repository.RESTClient.HostName);
                        }
                        continue;
                    }
                    break;

                }
                stopWatch.Stop();

                // If the object never appeared within 60 seconds, this fails with the object
                // serialized as JSON and the node's host name.
                Assert.IsNotNull(expected, String.Format("Object {0} is not synced on node: {1}", JsonConvert.SerializeObject(actual), repository.RESTClient.HostName));
                Assert.AreEqual(actual.GetType().GetProperty(property).GetValue(actual, null), expected.GetType().GetProperty(property).GetValue(expected, null));
            });
        }

        public static void MultinodeAssertAreNotFound(object actual, List<Main> allRepositories)
        {
            var cancellationTokenSource = new CancellationTokenSource();
            Parallel.ForEach(allRepositories, new ParallelOptions { CancellationToken = cancellationTokenSource.Token }, (repository) =>
            {
                var nestedSchemaPath = typeof(Main).GetProperty(((AbstractSchemaPathObject)actual).SchemaPath.Replace(".", string.Empty));
                var nestedSchemaPathValue = nestedSchemaPath.GetValue(repository, null);
                var getMethod = nestedSchemaPathValue.GetType().GetMethod("Get");

                object expected = null;
                TimeSpan timeout = TimeSpan.FromSeconds(60);
                var stopWatch = Stopwatch.StartNew();
                stopWatch.Start();
                while (stopWatch.Elapsed < timeout)
                {
                    // The fetched object is not used. Only the status code that the call leaves in
                    // the polled repository's LastResponse decides.
                    expected = getMethod.Invoke(nestedSchemaPathValue, new object[] { ((AbstractRepositoryObject)actual).ID, false });

                    if (repository.LastResponse.StatusCode != HttpStatusCode.NotFound) 
                    {
                        Thread.Sleep(500);
                        Console.WriteLine("Waiting 500ms");
                        continue;
                    }
                    break;

                }
                stopWatch.Stop();

                Assert.AreEqual(HttpStatusCode.NotFound, repository.LastResponse.StatusCode);
            });
        }
    }
}
