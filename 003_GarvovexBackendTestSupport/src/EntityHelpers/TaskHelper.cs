/*
 * Builds task and event model objects for tests; no method here calls a repository. The pieces
 * chain together: a ReloadTask goes into a CompositeEventRule, rules go into a CompositeEvent, and
 * events plus a schema event list go into a ReloadTaskBundle. The one-item list builders wrap
 * single pieces for the places that take lists.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.Test.Support.EntityHelpers
{
    public class TaskHelper
    {
        /// <summary>
        /// Uses testName unchanged as the name, while the other builders add a suffix.
        /// </summary>
        public UserSyncTask CreateUserSyncTask(string testName, UserDirectory userDirectory)
        {
            var userSyncTask = new UserSyncTask
            {
                Name = testName,
                Enabled = true,
                TaskType = TaskTypeEnum.UserSync,
                UserDirectory = userDirectory
            };


            return userSyncTask;
        }

        /// <summary>
        /// Sets a new GUID as ID on the client side, which no other builder here does. The name is
        /// the test name plus " task".
        /// </summary>
        public ReloadTask ReloadTask(App app, string testName)
        {
            var task = new ReloadTask
            {
                App = app, ID = Guid.NewGuid(), Name = testName + " task", Enabled = true, TaskType = TaskTypeEnum.Reload
            };
            return task;
        }

        /// <summary>
        /// StartDate is the local time at the call, so repeated calls give different start dates.
        /// The increment string and the far-future expiration are fixed values passed as they
        /// stand.
        /// </summary>
        public SchemaEvent SchemaEvent(string testName)
        {
            var schemaEvent = new SchemaEvent
            {
                Name = testName + " SchemaEvent",
                Enabled = true,
                IncrementDescription = "1 0 0 0",
                EventType = EventTypeEnum.Schema,
                StartDate = DateTime.Now,
                ExpirationDate = DateTime.Parse("9999-12-13 23:59"),
            };

            return schemaEvent;
        }

        public List<SchemaEvent> SchemaEventList(SchemaEvent schemaEvent)
        {
            var schemaList = new List<SchemaEvent>();
            schemaList.Add(schemaEvent);
            return schemaList;
        }

        /// <summary>
        /// The rule ties the event to the given reload task finishing with a successful state.
        /// </summary>
        public CompositeEventRule CompositeEventRule(ReloadTask reloadTask)
        {
            var compositeEventRule = new CompositeEventRule
            {
                ReloadTask = reloadTask,
                RuleState = RuleStateEnum.TaskSuccessful
            };

            return compositeEventRule;
        }

        public List<CompositeEventRule> CompositeEventRulesList(CompositeEventRule compositeEventRule)
        {
            var compositeRulesList = new List<CompositeEventRule>();
            compositeRulesList.Add(compositeEventRule);
            return compositeRulesList;
        }

        /// <summary>
        /// The rules list is assigned by reference, so later changes to it appear in the event.
        /// </summary>
        public CompositeEvent CompositeEvent(string testName, List<CompositeEventRule> compositeRulesList)
        {
            var compositeEvent = new CompositeEvent
            {
                Name = testName + " event",
                EventType = EventTypeEnum.Composite,
                Enabled = true,
                CompositeRules = compositeRulesList
            };

            return compositeEvent;
        }

        public List<CompositeEvent> CompositeEventsList(CompositeEvent compositeEvent)
        {
            var compositeEventsList = new List<CompositeEvent>();
            compositeEventsList.Add(compositeEvent);
            return compositeEventsList;

        }

        /// <summary>
        /// Only assigns the three parts; the lists are kept by reference, not copied.
        /// </summary>
        public ReloadTaskBundle ReloadTaskBundle(List<CompositeEvent> compositeEventList, ReloadTask reloadTask, List<SchemaEvent> schemaEventList)
        {
            var reloadTaskBundle = new ReloadTaskBundle
            {
                CompositeEvents = compositeEventList,
                Task = reloadTask,
                SchemaEvents = schemaEventList
            };
            return reloadTaskBundle;
        }
    }
}
