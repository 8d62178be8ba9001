/*
 * Receives change notifications from the repository over HTTP and queues them for tests to
 * inspect. AddSubscription only records deferred calls. StartMonitoring starts an HttpListener on
 * port 9999 under the rim node path, starts a background accept thread, and sends each recorded
 * subscription to the repository. Every request body is read as a JSON list of ExternalChangeInfo,
 * and each item is enqueued into EntityChanges with one shared receive timestamp. StopMonitoring
 * removes every collected subscription id and stops the listener, which ends the worker loop. The
 * listener prefix and the callback URL are built from the same host, port and rim node, so they
 * must stay in step.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using static Garvovex.Backend.SDK.Interface.Repository;
using System;
using System.Net;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.Test.Support
{


    public class ChangeMonitor
    {
        private readonly Main _repository;
        private readonly string _hostName;
        /// <summary>
        /// The listener prefix uses RimNode as it was at construction, while subscription callbacks
        /// read it when StartMonitoring invokes them, so changing it later splits the two URLs.
        /// </summary>
        public string RimNode;
        /// <summary>
        /// Subscription ids returned by the repository; they are appended on each StartMonitoring
        /// call and never cleared by this class.
        /// </summary>
        private readonly List<Guid> _handlers;
        private readonly HttpListener _listener;
        private readonly List<Func<Guid>> _subscriptions; 
        
        private readonly int _port = 9999;

        public NotifyingConcurrentQueue<ChangeDetails> EntityChanges { get; set; }

        public ChangeMonitor(Main repository, string hostname, string rimnode)
        {
            _repository = repository;
            _hostName = hostname;
            RimNode = rimnode;
            _subscriptions = new List<Func<Guid>>();
            _handlers = new List<Guid>();
            EntityChanges = new NotifyingConcurrentQueue<ChangeDetails>();
            _listener = new HttpListener();
            _listener.Prefixes.Add(string.Format("http://{0}:{1}/{2}/", _hostName,_port, RimNode));
        }

        /// <summary>
        /// Returns the live list itself, so callers see ids added later.
        /// </summary>
        public List<Guid> GetAllHandlers()
        {
            return _handlers;
        }


        public void AddSubscription(string typename, Guid? id = null, string filter = null,
            ChangeType? changeType = null, string propertyName = null)
        {
            // Nothing is sent here; the call captures this instance and runs only when
            // StartMonitoring invokes it.
            _subscriptions.Add(() => _repository.Notification.AddChangeSubscription(
                string.Format("http://{0}:{1}/{2}/", _hostName,_port, RimNode),
                        typename, id, filter, null, changeType, propertyName));
        }
        public void StartMonitoring()
        {
            
            // The listener and thread start only once, but every call re-sends all recorded
            // subscriptions.
            if (!_listener.IsListening)
            {
                _listener.Start();
                var asyncListenerThread = new Thread(WorkerThread) { IsBackground = true , Name = "ListenerThread_" + RimNode};
                asyncListenerThread.Start();
            }
            foreach (var subscription in _subscriptions)
            {
                // The returned id is kept whatever the status, and success is judged from
                // LastResponse immediately after the call, expecting 201 Created.
                _handlers.Add(subscription.Invoke());
                if (_repository.LastResponse.StatusCode == HttpStatusCode.Created)
                {
                    Console.WriteLine("Added subscription on " + RimNode + " for " + subscription.GetInvocationList());
                }
                else
                {
                    Console.WriteLine("Failed to add subscription for " + RimNode + " for " +
                                      subscription.GetInvocationList());
                    Console.WriteLine("StatusCode: " + _repository.LastResponse.StatusCode + " Body: " +
                                      _repository.LastResponse.Body);
                }
            }
        }

        public void StopMonitoring()
        {
            foreach (var guid in _handlers)
            {
                _repository.Notification.RemoveChangeSubscription(guid);
                // Removal counts as successful only on 204 No Content.
                if (_repository.LastResponse.StatusCode == HttpStatusCode.NoContent)
                {
                    Console.WriteLine("Removed subscription id " + guid + " on " + RimNode);
                }
                else
                {
                    Console.WriteLine("Failed to remove subscription id " + guid + " on " + RimNode);
                    Console.WriteLine("StatusCode: " + _repository.LastResponse.StatusCode + " Body: " +
                                      _repository.LastResponse.Body);
                }
            }
            if (_listener.IsListening)
            {
                // Mono's Close alone leaves IsListening true, and WorkerThread would spin.
                _listener.Stop();
                _listener.Close();
            }
        }

        private void MonitorCallback(IAsyncResult result)
        {
            try
            {
                // The timestamp is taken before the body is read, so all changes in one request
                // share the same time.
                var now = DateTime.Now.ToUniversalTime();
            
                // After StopMonitoring the pending accept can still complete; returning here skips
                // EndGetContext on a stopped listener.
                if (!_listener.IsListening) return;
                var context = _listener.EndGetContext(result);
                var request = context.Request;
              
                using (var body = request.InputStream)
                {
                    using (var reader = new StreamReader(body, request.ContentEncoding))
                    {
                        var jsonMessage = reader.ReadToEnd();
                        // Any exception, including a body that is not a JSON array, is caught
                        // below and only written to the console.
                        var info = JsonConvert.DeserializeObject<List<ExternalChangeInfo>>(jsonMessage);
                        foreach (var changeInfo in info)
                        {
                            EntityChanges.Enqueue(new ChangeDetails {ChangeInfo = changeInfo, Time = now});
                        }
                    }
                }
                // 200 is sent only after every item has been enqueued.
                context.Response.StatusCode = 200;
                context.Response.Close();
            }
            catch (HttpListenerException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Issues one BeginGetContext at a time and waits for it to complete before issuing the
        /// next, so at most one accept is pending; the loop ends once Stop makes IsListening false.
        /// </summary>
        private void WorkerThread()
        {
            while (_listener.IsListening)
            {
                try
                {
                    var result = _listener.BeginGetContext(MonitorCallback, _listener);
                    if (!result.IsCompleted)
                        result.AsyncWaitHandle.WaitOne();
                }
                catch (HttpListenerException exception)
                {
                    Console.WriteLine(exception.Message);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }
    }
}
