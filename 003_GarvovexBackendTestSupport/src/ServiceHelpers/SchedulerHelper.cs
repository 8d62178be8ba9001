/*
 * Waits on scheduler services and tasks in tests, polling until a condition holds or a limit runs
 * out. The startup and slave checks poll for up to 60 seconds and report the result as a bool; the
 * slave checks read a JSON list from a monitor endpoint on port 5252 through GetSlaves. The task
 * helpers poll the repository a given number of times at a given interval, assert an OK response
 * on every fetch and assert the final status. The constructor sets the static host name that
 * GetSlaves uses, and WaitUntilReadyStartup creates the scheduler client it polls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using NUnit.Framework;
using Garvovex.Backend.SDK;
using static Garvovex.Backend.SDK.Interface.Repository;
using static Garvovex.Backend.SDK.Interface.Scheduler;
using Garvovex.Backend.SDK.Model;
using static Garvovex.Backend.SDK.Support;
using Newtonsoft.Json;

namespace Garvovex.Backend.Test.Support.ServiceHelpers
{
    public class SchedulerHelper
    {
        /// <summary>
        /// Created only in WaitUntilReadyStartup, and null until that runs.
        /// </summary>
        private Master _scheduler;

        /// <summary>
        /// Static, so every instance shares it and the last constructor to run sets it. GetSlaves
        /// reads it.
        /// </summary>
        public static string _hostName;
        private const int TIMEOUT = 60; // seconds
        /// <summary>
        /// Total seconds that WaitUntilReadyStartup and WaitUntilReadyRollLog poll.
        /// </summary>
        private const int WAIT_TIME_STARTUP = 60;
        private readonly Main _repository;

        public SchedulerHelper()
        {
            _hostName = DnsUtility.GetLocalHostName();
            _repository = new Main(_hostName);
        }

        public bool WaitUntilReadyStartup()
        {
             _scheduler = new Master(_hostName);
            bool status = false;
            TimeSpan timeout = TimeSpan.FromSeconds(WAIT_TIME_STARTUP);
            var stopWatch = Stopwatch.StartNew();
            stopWatch.Start();
            while(stopWatch.Elapsed < timeout) {
                TimeSpan taskTimeOut = new TimeSpan(0, 0, 0, 10);
                var aliveResourceInterface = new Master.MasterAliveInterface(_scheduler);
                // Each alive request runs on its own task and gets 10 seconds. One that has not
                // returned by then is retried immediately, without the one-second pause.
                Task<AliveMessage> task = new Task<AliveMessage>(() => aliveResourceInterface.Get());
                task.Start();
                if (!task.Wait(taskTimeOut)) {
                    continue;
                }

                // Ready only when the alive message equals the expected text exactly, compared
                // ordinally.
                if (String.CompareOrdinal(task.Result.Message, "Shatner Rules!") == 0) {
                    status = true;
                    break;
                }
                Thread.Sleep(1000);
            }

            stopWatch.Stop();
            return status;
        }

        /// <summary>
        /// Succeeds once the file at path no longer exists. If the file is already absent at the
        /// first check, it returns true without waiting.
        /// </summary>
        public bool WaitUntilReadyRollLog(string path)
        {
            bool status = false;
            TimeSpan timeout = TimeSpan.FromSeconds(WAIT_TIME_STARTUP);
            var stopWatch = Stopwatch.StartNew();
            stopWatch.Start();
            while(stopWatch.Elapsed < timeout) {
                if(!File.Exists(path)) {
                    status = true;
                }
                if(status) {
                    break;
                }
                Thread.Sleep(1000);
            }
            stopWatch.Stop();
            return status;
        }

        /// <summary>
        /// Each poll asks the monitor once, waiting up to 10 seconds, then sleeps one second, so
        /// slow answers leave room for only about five polls in the 60 seconds.
        /// </summary>
        public bool IsSchedulerSlaveAlive()
        {
            bool status = false;

            Console.WriteLine("Waiting up to 60 seconds for Scheduler Slave to report alive...");
            TimeSpan timeout = TimeSpan.FromSeconds(TIMEOUT);
            var stopWatch = Stopwatch.StartNew();
            stopWatch.Start();
            while(stopWatch.Elapsed < timeout) {
                var schedulerSlaveResponeObejcts = GetSlaves();
                
                // A null or empty list, such as after a monitor timeout, counts as not ready and
                // is polled again.
                if(schedulerSlaveResponeObejcts != null && schedulerSlaveResponeObejcts.Length > 0)
                {
                    // Every reported slave must be alive: with 3 slaves and 2 alive, it keeps
                    // waiting.
                    var actual = schedulerSlaveResponeObejcts.Count(slave => slave.isAlive);
                    if (actual == schedulerSlaveResponeObejcts.Count())
                    {
                        status = true;
                        foreach(var resp in schedulerSlaveResponeObejcts) {
                            Console.WriteLine("Slave is up! : " + resp.uri);
                        }
                        break;
                    }
                }
                Thread.Sleep(1000); // 1 second increments
            }

            stopWatch.Stop();
            return status;
        }

        /// <summary>
        /// A single check with no retry. It returns true only when more than one slave is reported,
        /// and false when the monitor gives no answer within 10 seconds.
        /// </summary>
        public bool MultipleSlavesEnvironment()
        {
            bool status = false;

            var schedulerSlaveResponeObejcts = GetSlaves();
            if (schedulerSlaveResponeObejcts != null && schedulerSlaveResponeObejcts.Count() > 1)
            {
                status = true;
            }
            return status;
        }

        private static SchedulerSlaveResponseObject[] GetSlaves()
        {
            const int monitorPort = 5252;
            var monitorclient = new RESTClient(_hostName, "/monitor/", monitorPort, "INTERNAL", "sa_repository", false);
            
            try {
                TimeSpan timeout = new TimeSpan(0, 0, 0, 10);
                // The request runs on its own task and gets 10 seconds; on timeout the method
                // returns null.
                Task<String> task = new Task<String>(() => monitorclient.RawGet("slaves"));
                task.Start();
                if (!task.Wait(timeout)) {
                    return null;
                }
                return JsonConvert.DeserializeObject<SchedulerSlaveResponseObject[]>(task.Result);
            } catch (ArgumentNullException) {
                return null;
            }
        }

        /// <summary>
        /// Refreshes the task before the first poll, then checks, sleeps and refetches on each
        /// iteration. The wait therefore lasts up to numberOfIterations ×
        /// loopIterationInMilliSeconds; for example, 30 × 1000 ms is about 30 seconds plus request
        /// time. With breakIfConditionMet false it never stops early, and the final assert judges
        /// the status after the last fetch. Returns the most recently fetched task.
        /// </summary>
        public ReloadTask WaitForTaskStatus(StatusEnum taskStatusEnum, ReloadTask reloadTask, int numberOfIterations, int loopIterationInMilliSeconds, bool breakIfConditionMet = true)
        {
            reloadTask = _repository.ReloadTask.Get(reloadTask.ID);
            Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
            Assert.IsNotNull(reloadTask);

            for (int loopIteration = 0; loopIteration < numberOfIterations; loopIteration++)
            {

                //Check if Operational part of the Task exists, it will be initialized when task has been completed at least once.
                if (reloadTask.Operational != null)
                {
                    //Check if LastExecutionResult of the Operational part of the Task exists, it will be initialized when task has been completed at least once.
                    if (reloadTask.Operational.LastExecutionResult != null)
                    {
                        Console.WriteLine("Task Result for task: {0} - poll nbr ({1}): {2}", reloadTask.Name, loopIteration,
                            reloadTask.Operational.LastExecutionResult.Status);

                        if (reloadTask.Operational.LastExecutionResult.Status == taskStatusEnum && breakIfConditionMet)
                        {
                            break;
                        }
                    }
                    else
                    {
                        Console.WriteLine("Task Result for task: {0} - poll nbr ({1}): {2}", reloadTask.Name, loopIteration, null);
                    }
                }
                else
                {
                    Console.WriteLine("Task Result for task: {0} - poll nbr ({1}): {2}", reloadTask.Name, loopIteration, null);
                }

                Thread.Sleep(loopIterationInMilliSeconds);
                reloadTask = _repository.ReloadTask.Get(reloadTask.ID);
                Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
                Assert.IsNotNull(reloadTask);

            }

            // The final assert checks the latest fetched status, whether the loop ended early or
            // ran out.
            Console.WriteLine("Final Task Result: {0} Expected: {1}", reloadTask.Operational.LastExecutionResult.Status, taskStatusEnum);
            Assert.AreEqual(taskStatusEnum, reloadTask.Operational.LastExecutionResult.Status, string.Format("Wrong status on task - Expected : {0} but was : {1}", taskStatusEnum, reloadTask.Operational.LastExecutionResult.Status));
            return reloadTask;
        }

        /// <summary>
        /// Fetches at the start of each iteration and stops as soon as the last result is any of
        /// the listed statuses. Only a match sets status, so running out of iterations fails the
        /// assert below.
        /// </summary>
        public UserSyncTask WaitForSyncTaskStatus(Guid usersyncTaskId, List<StatusEnum> listOfExpectedStatus, int numberOfIterations, int loopIterationInMilliSeconds) 
        {
            var usersyncTask = new UserSyncTask();
            var status = false;
            for (int loopIteration = 0; loopIteration < numberOfIterations; loopIteration++)
            {
                usersyncTask = _repository.UserSyncTask.Get(usersyncTaskId);
                Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
                Assert.IsNotNull(usersyncTask);

                //Check if Operational part of the Task exists, it will be initialized when task has been completed at least once.
                if (usersyncTask.Operational != null)
                {
                    //Check if LastExecutionResult of the Operational part of the Task exists, it will be initialized when task has been completed at least once.
                    if (usersyncTask.Operational.LastExecutionResult != null)
                    {
                        Console.WriteLine("Task Result for task: {0} - poll nbr ({1}): {2}", usersyncTask.Name, loopIteration, usersyncTask.Operational.LastExecutionResult.Status);

                        if (listOfExpectedStatus.Contains(usersyncTask.Operational.LastExecutionResult.Status))
                        {
                            status = true;
                            break;            
                        }
                    }
                    else
                    {
                        Console.WriteLine("Task Result for task: {0} - poll nbr ({1}): {2}", usersyncTask.Name, loopIteration, null);
                    }
                }
                else
                {
                    Console.WriteLine("Task Result for task: {0} - poll nbr ({1}): {2}", usersyncTask.Name, loopIteration, null);
                }

                Thread.Sleep(loopIterationInMilliSeconds);
            }
            // The list is joined with leading spaces, so a list holding only FinishedSuccess reads
            // "Expected any of FinishedSuccess".
            Assert.True(status, String.Format("Wrong status on task - Expected any of{0}, but was : {1}", listOfExpectedStatus.Aggregate("", (current, expectedStatus) => current + " " + expectedStatus), usersyncTask.Operational.LastExecutionResult.Status));
            return usersyncTask;
        }

       
        /// <summary>
        /// Uses the same fetch, poll and final assert as WaitForTaskStatus, but for external
        /// program tasks, and returns nothing.
        /// </summary>
        public void AssertExternalProgramTaskStatus(StatusEnum taskStatusEnum, ExternalProgramTask externalProgramTask, int numberOfIterations, int loopIterationInMilliSeconds, bool breakIfConditionMet = true)
        {
            externalProgramTask = _repository.ExternalProgramTask.Get(externalProgramTask.ID);
            Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
            Assert.IsNotNull(externalProgramTask);

            for (int loopIteration = 0; loopIteration < numberOfIterations; loopIteration++)
            {

                //Check if Operational part of the Task exists, it will be initialized when task has been completed at least once.
                if (externalProgramTask.Operational != null)
                {
                    //Check if LastExecutionResult of the Operational part of the Task exists, it will be initialized when task has been completed at least once.
                    if (externalProgramTask.Operational.LastExecutionResult != null)
                    {
                        Console.WriteLine("Task Result for task: {0} - poll nbr ({1}): {2}", externalProgramTask.Name, loopIteration,
                            externalProgramTask.Operational.LastExecutionResult.Status);

                        if (externalProgramTask.Operational.LastExecutionResult.Status == taskStatusEnum && breakIfConditionMet)
                        {
                            break;
                        }
                    }
                    else
                    {
                        Console.WriteLine("Task Result for task: {0} - poll nbr ({1}): {2}", externalProgramTask.Name, loopIteration, null);
                    }
                }
                else
                {
                    Console.WriteLine("Task Result for task: {0} - poll nbr ({1}): {2}", externalProgramTask.Name, loopIteration, null);
                }

                Thread.Sleep(loopIterationInMilliSeconds);
                externalProgramTask = _repository.ExternalProgramTask.Get(externalProgramTask.ID);
                Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
                Assert.IsNotNull(externalProgramTask);

            }

            Console.WriteLine("Final Task Result: {0} Expected: {1}", externalProgramTask.Operational.LastExecutionResult.Status, taskStatusEnum);
            Assert.AreEqual(taskStatusEnum, externalProgramTask.Operational.LastExecutionResult.Status, string.Format("Wrong status on task - Expected : {0} but was : {1}", taskStatusEnum, externalProgramTask.Operational.LastExecutionResult.Status));
        }

        /// <summary>
        /// Returns true only when the trigger count equals expectedNbrOfTimesTriggered exactly at a
        /// poll. If the count passes that value between polls, for example expected 2 but read as
        /// 3, the method runs out of iterations and returns false. Each fetch asserts an OK
        /// response.
        /// </summary>
        public bool WaitForCompositeEventToBeTriggered(CompositeEvent compositeEvent, int numberOfIterations, int loopIterationInMilliSeconds, int expectedNbrOfTimesTriggered)
        {
            for (int loopIteration = 0; loopIteration < numberOfIterations; loopIteration++)
            {
                compositeEvent = _repository.CompositeEvent.Get(compositeEvent.ID);
                Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);


                //Check if Operational part of the Composite Event exists
                if (compositeEvent.Operational != null)
                {
                    if (compositeEvent.Operational.TimesTriggered == expectedNbrOfTimesTriggered)
                    {
                        return true;
                    }
                }
                Thread.Sleep(loopIterationInMilliSeconds);
            }

            return false;
        }

        /// <summary>
        /// Starts the tasks one by one in list order and asserts 201 Created for each. When waiting
        /// is requested, each task must reach FinishedSuccess within nbrOfIterations polls before
        /// the next one starts, so the defaults allow each task about 30 seconds.
        /// </summary>
        public void StartReloadTasks(List<ReloadTask> reloadTasks, bool waitForTasksToFinishSuccessfully = false, int nbrOfIterations = 30, int loopIterationInMilliSeconds = 1000)
        {
            foreach (var reloadTask in reloadTasks)
            {
                _repository.Task.Start(reloadTask.ID);
                Assert.AreEqual(HttpStatusCode.Created, _repository.LastResponse.StatusCode, "Wrong statusCode on starting task {0}, with body {1}", reloadTask.Name, _repository.LastResponse.Body);
                if (waitForTasksToFinishSuccessfully)
                {
                    var fetchedTask = _repository.ReloadTask.Get(reloadTask.ID);
                    Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
                    WaitForTaskStatus(StatusEnum.FinishedSuccess, fetchedTask, nbrOfIterations, loopIterationInMilliSeconds);
                }
            }
        }

        /// <summary>
        /// Returns the first scheduler service whose server node configuration is named Central, or
        /// null if none matches. The OK assert runs after the query.
        /// </summary>
        public static SchedulerService GetCentralScheduler(Main repository)
        {
            var centralScheduler = repository.SchedulerService.GetAll(null, "ServerNodeConfiguration.Name eq 'Central'").FirstOrDefault();
            Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);
            return centralScheduler;
        }
    }

    /// <summary>
    /// Deserialization target for each entry of the monitor's slaves list; Newtonsoft fills these
    /// by property name.
    /// </summary>
    class SchedulerSlaveResponseObject
    {
        public string uri { get; set; }
        public string LastCheckTimestamp { get; set; }
        public bool isAlive { get; set; }
    }
}
