/*
 * Adds or removes appSettings entries in the configuration file of the executable at a given path,
 * saving after each change.
 */
using System.Configuration;
using NUnit.Framework;
namespace Garvovex.Backend.Test.Support.ConfigurationHelper
{
    public class ConfigurationHelper
    {
        public void AddToConfigFile(string path, string key, string value)
        {
            var config = ConfigurationManager.OpenExeConfiguration(path);
            // Skips the write when the key's current value already contains the given text.
            // Otherwise it adds the value and asserts, failing the running test, that the value is
            // present after saving.
            if (config.AppSettings.Settings[key] == null || !(config.AppSettings.Settings[key].Value.Contains(value)))
            {
                config.AppSettings.Settings.Add(key, value);
                config.Save();
                Assert.IsTrue(config.AppSettings.Settings[key].Value.Contains(value));
            }
        }
        public void DeleteRow(string path, string key) {
            var config = ConfigurationManager.OpenExeConfiguration(path);
            if (config.AppSettings.Settings[key] != null)
            {
                config.AppSettings.Settings.Remove(key);
                config.Save();
            }
        }
    }
}
