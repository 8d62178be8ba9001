// Example of the test support library against the Sense services stand-in (stubs/SenseServices):
// adds a user and a stream, creates a security rule and asks whether the repository has it cached
// for that user. Run it in Mono's C# shell from the library's build folder while the stand-in runs:
//   cd 003_GarvovexBackendTestSupport/bin/Debug/net48
//   csharp -r:Garvovex.Backend.SDK.dll -r:Garvovex.Backend.Test.Support.dll -r:nunit.framework.dll ../../../example/rules.csx
using Garvovex.Backend.SDK;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.Test.Support.EntityHelpers;

var repository = new Repository.Main(Support.DnsUtility.GetLocalHostName(), "INTERNAL", "sa_repository");
var user = UserHelper.AddUser(repository, new User { UserId = "jdoe", UserDirectory = "EXAMPLE", Name = "J Doe" });
var stream = repository.Stream.Add(new Stream { Name = "Sales" });
var rule = SystemRuleHelper.CreateSystemRule(repository, "Read streams", "Stream_*", "resource.name like \"*\"", 1, "Security", false);
Console.WriteLine("user " + user.UserDirectory + "\\" + user.UserId + ", rule " + rule.Name + " cached: " + SystemRuleHelper.IsRuleCached("jdoe", rule.ID, "Stream"));
repository.CleanUp();
