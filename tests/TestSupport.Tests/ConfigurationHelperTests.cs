using System;
using System.IO;
using Xunit;

namespace Garvovex.Backend.Test.Support.Tests
{
    public class ConfigurationHelperTests
    {
        [Fact]
        public void AnAppSettingsKeyIsAddedAndRemoved()
        {
            // An empty .exe with a .config beside it. The existing Port key must survive the add
            // and the delete.
            var exe = Path.Combine(Path.GetTempPath(), "config_" + Guid.NewGuid().ToString("N") + ".exe");
            File.WriteAllText(exe, string.Empty);
            File.WriteAllText(exe + ".config", "<configuration><appSettings><add key=\"Port\" value=\"4242\" /></appSettings></configuration>");
            try
            {
                var helper = new ConfigurationHelper.ConfigurationHelper();

                helper.AddToConfigFile(exe, "LogLevel", "Debug");
                Assert.Contains("key=\"LogLevel\" value=\"Debug\"", File.ReadAllText(exe + ".config"));
                helper.DeleteRow(exe, "LogLevel");

                var config = File.ReadAllText(exe + ".config");
                Assert.DoesNotContain("LogLevel", config);
                Assert.Contains("key=\"Port\" value=\"4242\"", config);
            }
            finally
            {
                // Both files are removed even when an assertion fails.
                File.Delete(exe);
                File.Delete(exe + ".config");
            }
        }
    }
}
