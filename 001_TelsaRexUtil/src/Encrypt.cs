using System.Configuration;

namespace TelsaRex.Util
{
    /// <summary>
    /// Writes and reads the connectionStrings section of an arbitrary config file, encrypted with
    /// DPAPI.
    /// </summary>
    class Encrypt
    {
        private static readonly string ConnectionStringsSectionName = "connectionStrings";

        public static void EncryptConfigFile(string filePath, string rawXml)
        {
            Configuration config = OpenConfigurationFile(filePath);

            // Removing the section first means the raw XML set below replaces the whole section
            // rather than merging into it.
            config.Sections.Remove("connectionStrings");
            ConfigurationSection section = config.GetSection(ConnectionStringsSectionName);

            ConfigurationSection connectionStringSection = config.GetSection("connectionStrings");

            // store the raw contents in the file, so it can be inserted directly
            connectionStringSection.SectionInformation.SetRawXml(rawXml);

            // Encryption is skipped when the section is already protected, so protection is never
            // applied twice.
            if (!connectionStringSection.SectionInformation.IsProtected)
            {
                // encrypts the section with the DPAPIProtection provider
                section.SectionInformation.ProtectSection("DPAPIProtection");
            }

            // forces the section to be saved
            connectionStringSection.SectionInformation.ForceSave = true;

            // ForceSave makes the section be written even when the configuration system sees no
            // change.
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Reading the raw XML of a protected section yields the decrypted contents, so the caller
        /// receives plain connection strings.
        /// </summary>
        public static string DecryptConnectionString(string filePath)
        {
            Configuration config = OpenConfigurationFile(filePath);

            ConfigurationSection section = config.GetSection(ConnectionStringsSectionName);

            // decrypts section and reads out xml contents unencrypted
            return section.SectionInformation.GetRawXml();
        }

        private static Configuration OpenConfigurationFile(string filePath)
        {
            var configFileMap = new ExeConfigurationFileMap { ExeConfigFilename = filePath };
            return ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
        }
    }
}
