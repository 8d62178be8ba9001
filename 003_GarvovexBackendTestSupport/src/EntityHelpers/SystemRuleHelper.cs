/*
 * Test-support helpers that switch security system rules on or off in the repository service and
 * poll its audit endpoints until given rules appear as cached or applied. Most helpers rebuild the
 * shared static repository client from the local host name on every call, so the static fields
 * hold whichever client the latest call created. HTTP outcomes are checked with NUnit asserts on
 * LastResponse, so a bad status fails the test at once instead of yielding false. Polling helpers
 * retry for WAIT_FOR_CACHE seconds or WAIT_FOR_CACHE attempts, sleep WAIT_IN_MILLI_SECONDS between
 * tries, and return false or fail when time runs out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using NUnit.Framework;
using static Garvovex.Backend.SDK.Interface.Repository;
using Garvovex.Backend.SDK.Model;
using static Garvovex.Backend.SDK.Support;

namespace Garvovex.Backend.Test.Support.EntityHelpers
{
    public static class SystemRuleHelper
    {
        /// <summary>
        /// Names that IsCustomEnvironmentVariable treats as built-in; entries are lower case
        /// because the input is lower-cased before comparing.
        /// </summary>
        private static readonly List<string> _nonEncodedEnvironmentVarList = new List<string>
        {
            "browser",
            "ip",
            "os",
            "device"
        };

        /// <summary>
        /// Shared across all helpers and replaced by most of them on each call, so concurrent
        /// callers overwrite each other's client and host name.
        /// </summary>
        private static Main _repository;
        private static string _hostName;

        /// <summary>
        /// Pause between polling attempts in every retry loop.
        /// </summary>
        public const int WAIT_IN_MILLI_SECONDS = 500;
        /// <summary>
        /// Used two ways: as a number of seconds for the stopwatch loops (10 s) and as an attempt
        /// count for the for-loops (10 attempts × 500 ms sleep ≈ 5 s plus request time).
        /// </summary>
        public const int WAIT_FOR_CACHE = 10;

        /// <summary>
        /// Disables all the default rules.
        /// </summary>
        /// <param name="disabled">if true, the rules will be disabled, otherwise will they be enabled</param>
        /// <returns></returns>
        public static bool DisableAllDefaultRules(bool disabled)
        {
            _hostName = DnsUtility.GetLocalHostName();
            _repository = new Main(_hostName, "INTERNAL", "sa_repository");

            // The monitor is created and subscribed before any rule is changed so that no update
            // notification for the rules below can be missed.
            var changeMonitor = new ChangeMonitor(_repository, _hostName, "systemrulehelper");
            try
            {
                // Subscribes by the type name of SystemRule, so notifications cover every system
                // rule change, not only the ones made here.
                changeMonitor.AddSubscription(typeof(SystemRule).Name);
                changeMonitor.StartMonitoring();

                // keep the logs as it helps us to debug a problem
                Console.WriteLine("Default system rules to be: {0}", disabled ? "Disabled" : "Enabled");

                // Disabling adds the catch-all Test1 rule first; with Actions set to uint.MaxValue
                // every action bit is granted for unowned resources.
                if (disabled)
                {
                    // Add a system rule for testing, allowing fetching any resource that doesnt have an owner.
                    _repository.SystemRule.Add(new SystemRule
                    {
                        Name = "Test1",
                        Rule = "!resource.IsOwned()",
                        ResourceFilter = "*",
                        Actions = uint.MaxValue,
                        Category = "Security",
                        Comment = "My custom rule for unowned object",
                    });

                    Assert.AreEqual(HttpStatusCode.Created, _repository.LastResponse.StatusCode, string.Format("Body: {0}", _repository.LastResponse.Body));
                }
                else
                {
                    // Indexing [0] throws when no rule named Test1 exists, so enabling assumes an
                    // earlier disable call created it.
                    var testRuleID = _repository.SystemRule.GetAll(filter: "name eq 'Test1'")[0].ID;
                    Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, string.Format("Body: {0}", _repository.LastResponse.Body));

                    _repository.SystemRule.Delete(testRuleID);
                    Assert.AreEqual(HttpStatusCode.NoContent, _repository.LastResponse.StatusCode, string.Format("Body: {0}", _repository.LastResponse.Body));
                }

                // Excludes Test1 and read-only rules, so only the default rules that can be edited
                // are toggled.
                var defaultRules = _repository.SystemRule.GetAll(filter: "name ne 'Test1'  and type ne 'ReadOnly'");
                Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, string.Format("Body: {0}", _repository.LastResponse.Body));

                // IDs are captured before updating so the wait loop below knows which change
                // notifications are still pending.
                var ids = defaultRules.Select(rule => rule.ID).ToList();
                foreach (SystemRule rule in defaultRules)
                {
                    // Sets the flag on the fetched object and sends the whole object back, so the
                    // other fields are written unchanged.
                    rule.Disabled = disabled;
                    _repository.SystemRule.Update(rule.ID, rule);

                    Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, string.Format("Body: {0}", _repository.LastResponse.Body));
                }

                // There is no deadline here; the loop ends only once a change notification has
                // been seen for every updated rule.
                while (ids.Count > 0)
                {
                    ChangeDetails result;
                    if (changeMonitor.EntityChanges.TryDequeue(out result))
                    {
                        // Removing an ID that is not pending is a no-op, so notifications for the
                        // Test1 add or delete, or for other rules, are simply discarded.
                        ids.Remove(result.ChangeInfo.ObjectID);
                    }
                    else
                    {
                        // Blocks for at most one second for a new notification, then retries the
                        // dequeue, so a signal missed between the two calls costs at most a
                        // second.
                        changeMonitor.EntityChanges.Waiter.WaitOne(TimeSpan.FromSeconds(1));
                    }
                }
            }
            finally
            {
                // Runs even when an assert throws, so the monitor is always stopped.
                changeMonitor.StopMonitoring();
            }
            // Returns the requested state unchanged; failures surface as assert exceptions, not as
            // a false result.
            return disabled;
        }

        /// <summary>
        /// Disables/enables the selected default rules.
        /// </summary>
        /// <param name="disabled">if true, the rules will be disabled, otherwise will they be enabled</param>
        /// <param name="selectedRules">selected rules to disable</param>
        public static bool DisableSelectedDefaultRules(bool disabled, List<string> selectedRules)
        {
            _hostName = DnsUtility.GetLocalHostName();
            _repository = new Main(_hostName, "INTERNAL", "sa_repository");

            // Fetches every rule and filters on Type locally, so only rules typed exactly
            // "Default" can be selected by name.
            var allDefaultRules = _repository.SystemRule.GetAll().Where(r => r.Type == "Default").ToList();

            foreach (var rule in selectedRules)
            {
                // First throws when a selected name is not among the default rules, ending the
                // loop with earlier rules already updated.
                var selectedRule = allDefaultRules.Where(r => r.Name == rule).ToList().First();

                selectedRule.Disabled = disabled;
                _repository.SystemRule.Update(selectedRule.ID, selectedRule);
                // check status
                Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);

                // Reads the rule back so the assert checks the stored state rather than the local
                // object that was sent.
                selectedRule = _repository.SystemRule.Get(selectedRule.ID);
                Assert.AreEqual(selectedRule.Disabled, disabled, _repository.LastResponse.Body);
            }
            return disabled;
        }

        /// <summary>
        /// Checks if the specified variable is considered non encoded custom environment variable
        /// </summary>
        /// <param name="varName"></param>
        public static bool IsCustomEnvironmentVariable(string varName)
        {
            // Trim and lower-case make " Browser " match "browser"; a null name throws here.
            varName = varName.Trim().ToLower();
            // True only when the name matches none of the list: "region" gives true, " OS "
            // becomes "os" and gives false.
            return _nonEncodedEnvironmentVarList.TrueForAll(x => x != varName);
        }

        /// <summary>
        /// Checks whether the rule is cached for the specified user
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="ruleId"></param>
        /// <param name="resourceType"></param>
        /// <param name="resourceFilter"></param>
        /// <param name="environmentAttributes"></param>
        /// <returns></returns>
        public static bool IsRuleCached(string userId, Guid ruleId, string resourceType, string resourceFilter = "", string environmentAttributes = "")
        {
            _hostName = DnsUtility.GetLocalHostName();
            _repository = new Main(_hostName, "INTERNAL", "sa_repository");

            // An empty userId leaves UserFilter empty; otherwise the id is placed between single
            // quotes in the filter text as given.
            string userFilter = "";
            if (userId != "")
            {
                userFilter = "userId eq '" + userId + "'";
            }

            var s = TimeSpan.FromSeconds(WAIT_FOR_CACHE);
            // StartNew already starts the watch, so the following Start call has no further
            // effect.
            var stopWatch = Stopwatch.StartNew();
            stopWatch.Start();
            // The elapsed check runs only between attempts, so a slow audit call can push the
            // total past ten seconds.
            while (stopWatch.Elapsed < s)
            {
                var audit = _repository.SecurityRuleAudit.AuditRules(new AuditParameters
                {
                    ResourceFilter = resourceFilter, // = ""
                    UserFilter = userFilter, // = "userId eq 'ANONYMOUS\anonymous'"
                    ResourceType = resourceType, // = "Resource"
                    EnvironmentAttributes = environmentAttributes // browser=web;device=pc;ip=10.10.10.10;os=2008r2
                });
                // Success as soon as any rule application in the audit result refers to the
                // requested rule id.
                if (audit.RuleApplication.Any(r => r.RuleID == ruleId))
                {
                    return true;
                }
                Thread.Sleep(WAIT_IN_MILLI_SECONDS);
            }
            stopWatch.Stop();

            return false;
        }

        /// <summary>
        /// Checks if the rule for certin user name is applied.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="ruleId"></param>
        /// <param name="resourceType"></param>
        /// <param name="actions"></param>
        /// <param name="resourceFilter"></param>
        /// <param name="environmentAttributes"></param>
        /// <returns></returns>
        public static bool IsRuleApplied(string userName, Guid ruleId, string resourceType, SecurityActions actions, string resourceFilter = "", string environmentAttributes = "")
        {
            _hostName = DnsUtility.GetLocalHostName();
            _repository = new Main(_hostName, "INTERNAL", "sa_repository");

            var s = TimeSpan.FromSeconds(WAIT_FOR_CACHE);
            var stopWatch = Stopwatch.StartNew();
            stopWatch.Start();

            // Built once and reused on every attempt; the subject is selected by exact user name
            // and the audit is limited to the requested action mask.
            var auditMatrixParameters = new AuditMatrixParameters
            {
                Actions = (long)actions,
                AuditLimit = 999999,
                EnvironmentAttributes = environmentAttributes,
                OutputObjectsPrivileges = 4L,
                ResourceRef = new AuditMatrixParametersResourceRef(),
                ResourceType = resourceType,
                SubjectRef = new AuditMatrixParametersResourceRef { ResourceFilter = "((((name eq '" + userName + "'))))" },
                SubjectProperties = new[] { "id", "name", "userId", "userDirectory" }
            };

            while (stopWatch.Elapsed < s)
            {
                var auditMatrix = _repository.SecurityRuleAudit.AuditMatrix(auditMatrixParameters);

                // Keeps polling until the matrix contains an entry whose resource id equals the
                // rule id.
                if (auditMatrix.Matrix.Any(i => i.ResourceId == ruleId))
                {
                    // Single throws if more than one matrix entry carries the same id.
                    var item = auditMatrix.Matrix.Single(i => i.ResourceId == ruleId);
                    long audit = item.Audit.FirstOrDefault().Value;
                    // A matching entry whose audited actions differ from the requested mask fails
                    // the test instead of returning false.
                    Assert.AreEqual(audit, (long)actions);
                    return true;
                }
                Thread.Sleep(WAIT_IN_MILLI_SECONDS);
            }
            stopWatch.Stop();
            return false;
        }

        /// <summary>
        /// Checking in a iterative way till we receive as many resources in the audited rules that is equal to 'minAmountOfResources'
        /// </summary>
        public static bool AuditChecker(Main repository, string resourceType, int minAmountOfResources)
        {
            // Uses the caller's repository, so only the host name field is refreshed and the
            // shared client is left as it was.
            _hostName = DnsUtility.GetLocalHostName();
            var s = TimeSpan.FromSeconds(WAIT_FOR_CACHE);
            var stopWatch = Stopwatch.StartNew();
            stopWatch.Start();
            while (stopWatch.Elapsed < s)
            {
                var audit = repository.SecurityRuleAudit.AuditRules(new AuditParameters
                {
                    ResourceType = resourceType // = "Resource"
                });
                // The check is greater than or equal, so with minAmountOfResources = 3 it needs at
                // least 3 resources to pass.
                if (audit.Resources.Count >= minAmountOfResources)
                {
                    return true;
                }
                Thread.Sleep(WAIT_IN_MILLI_SECONDS);
            }
            stopWatch.Stop();
            return false;
        }

        /// <summary>
        /// Checks if the rule for certain user is cached.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="ruleIds"></param>
        /// <param name="resourceType"></param>
        /// <param name="resourceFilter"></param>
        /// <returns></returns>
        public static bool AreRulesCached(string userId, List<Guid> ruleIds, string resourceType, string resourceFilter = "")
        {
            _hostName = DnsUtility.GetLocalHostName();
            _repository = new Main(_hostName, "INTERNAL", "sa_repository");

            string userFilter = "";
            if (userId != "")
            {
                userFilter = "userId eq '" + userId + "'";
            }

            // Counts attempts rather than time: ten audit calls with a 500 ms pause after each
            // failed one.
            for (int i = 0; i < WAIT_FOR_CACHE; i++)
            {
                Audit audit = _repository.SecurityRuleAudit.AuditRules(new AuditParameters
                {
                    ResourceFilter = resourceFilter, // = ""
                    UserFilter = userFilter, // = "userId eq 'ANONYMOUS\anonymous'"
                    ResourceType = resourceType // = "Resource"
                });

                // All-of check: the flag ends true only if every id is found, and the first
                // missing id stops the scan.
                bool ruleFound = false;
                foreach (var ruleId in ruleIds)
                {
                    if (audit.RuleApplication.Any(r => r.RuleID == ruleId)) // rule found
                    {
                        ruleFound = true;
                    }
                    else
                    {
                        ruleFound = false;
                        break;
                    }
                }

                // With an empty ruleIds list the flag stays false, so the method never succeeds
                // and returns false after all attempts.
                if (ruleFound)
                {
                    return true;
                }

                Thread.Sleep(WAIT_IN_MILLI_SECONDS);
            }
            return false;
        }

        /// <summary>
        /// Checks whether the rule is cached for the specified user
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="ruleId"></param>
        /// <param name="resourceType"></param>
        /// <param name="resourceFilter"></param>
        /// <returns></returns>
        public static bool IsLicenseRuleCached(string userId, Guid ruleId, string resourceType, string resourceFilter = "")
        {
            _hostName = DnsUtility.GetLocalHostName();
            _repository = new Main(_hostName, "INTERNAL", "sa_repository");

            // Unlike the other helpers, an empty userId is not special-cased and still produces a
            // filter on an empty userId.
            for (int i = 0; i < WAIT_FOR_CACHE; i++)
            {
                // Queries the license rule audit instead of the security rule audit used by
                // IsRuleCached.
                var audit = _repository.LicenseRuleAudit.AuditRules(new AuditParameters
                {
                    ResourceFilter = resourceFilter, // = ""
                    UserFilter = "userId eq '" + userId + "'",
                    ResourceType = resourceType // = "Resource"
                });
                if (audit.RuleApplication.Any(r => r.RuleID == ruleId))
                {
                    return true;
                }
                Thread.Sleep(WAIT_IN_MILLI_SECONDS);
            }
            return false;
        }

        // Metod to ensure we wait till all caches have been refreshed
        public static void WaitForCache()
        {
            // Fixed five-second pause with no check of any cache state.
            Thread.Sleep(5000);
        }

        /// <summary>
        /// Checks if the license rules are cached
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="ruleIds"></param>
        /// <param name="resourceType"></param>
        /// <param name="resourceFilter"></param>
        /// <returns></returns>
        public static bool AreLicenseRulesCached(string userId, List<Guid> ruleIds, string resourceType, string resourceFilter = "")
        {
            _hostName = DnsUtility.GetLocalHostName();
            _repository = new Main(_hostName, "INTERNAL", "sa_repository");

            string userFilter = "";
            if (userId != "")
            {
                userFilter = "userId eq '" + userId + "'";
            }

            // Same all-of polling as AreRulesCached, but against the license rule audit.
            for (int i = 0; i < WAIT_FOR_CACHE; i++)
            {
                Audit audit = _repository.LicenseRuleAudit.AuditRules(new AuditParameters
                {
                    ResourceFilter = resourceFilter, // = ""
                    UserFilter = userFilter, // = "userId eq 'ANONYMOUS\anonymous'"
                    ResourceType = resourceType // = "Resource"
                });

                // An empty ruleIds list leaves this false on every attempt, so the method returns
                // false.
                bool ruleFound = false;
                foreach (var ruleId in ruleIds)
                {
                    if (audit.RuleApplication.Any(r => r.RuleID == ruleId)) // rule found
                    {
                        ruleFound = true;
                    }
                    else
                    {
                        ruleFound = false;
                        break;
                    }
                }

                if (ruleFound)
                {
                    return true;
                }

                Thread.Sleep(WAIT_IN_MILLI_SECONDS);
            }
            return false;
        }

        /// <summary>
        /// Logs in with some resource, checks if the resource is cached in the repository.
        /// This way we ensure that we are going to actually update the cache with our default roles.
        /// </summary>
        /// <param name="repository"></param>
        public static void CheckIfDefaultRoleIsCached(Main repository)
        {
            // Up to ten checks, each asking which of the listed resources the repository's user
            // may access.
            for (int i = 0; i < WAIT_FOR_CACHE; i++)
            {
                var qmcSections = repository.SecurityRule.GetAllowedResources(new[] { "QmcSection_Tag" });
                // Check that we have the expected audited output which we have cached
                if(qmcSections.Contains("QmcSection_Tag"))
                {
                    return;
                }

                Thread.Sleep(WAIT_IN_MILLI_SECONDS);
            }

            // The reported limit is 10 × 500 = 5000 ms, which counts the sleeps only and not the
            // time spent in requests.
            Assert.Fail(" Role was not updated in user cache within the time limit of " + WAIT_FOR_CACHE * WAIT_IN_MILLI_SECONDS + " milli seconds.");
        }

        /// <summary>
        /// This method is used to create system roles
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="name"></param>
        /// <param name="resourceFilter"></param>
        /// <param name="rule"></param>
        /// <param name="securityActions"></param>
        /// <param name="category"></param>
        /// <param name="ruleDisabled"></param>
        /// <returns></returns>
        public static SystemRule CreateSystemRule(Main repository, string name, string resourceFilter, string rule, long securityActions, string category, bool ruleDisabled, string comment = "")
        {
            // Creates the rule from the given values and keeps the server's returned copy, which
            // carries the assigned ID.
            SystemRule expectedSystemRule = repository.SystemRule.Add(new SystemRule
            {
                Name = name,
                ResourceFilter = resourceFilter,
                Rule = rule,
                Actions = securityActions,
                Category = category,
                Comment = comment,
                Disabled = ruleDisabled
            });
            // A status other than Created fails the test before the returned fields are compared.
            Assert.AreEqual(HttpStatusCode.Created, repository.LastResponse.StatusCode, repository.LastResponse.Body);
            // The echo checks cover name, category, filter and rule text; comment, actions and the
            // disabled flag are not compared.
            Assert.AreEqual(name, expectedSystemRule.Name, "Incorrect rule name was returned while creating system rule: " + repository.LastResponse.Body);
            Assert.AreEqual(category, expectedSystemRule.Category, "Incorrect category was returned while creating system rule: " + repository.LastResponse.Body);
            Assert.AreEqual(resourceFilter, expectedSystemRule.ResourceFilter, "Incorrect resource filter was returned while creating system rule: " + repository.LastResponse.Body);
            Assert.AreEqual(rule, expectedSystemRule.Rule, "Incorrect rule was returned while creating system rule: " + repository.LastResponse.Body);
            // Returns the server's copy so callers can use its ID for later updates, deletes or
            // cache checks.
            return expectedSystemRule;
        }
    }
}
