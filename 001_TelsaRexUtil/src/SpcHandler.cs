using System;
using System.IO;
using Newtonsoft.Json;
using TelsaRex.Util.Diagnostics.Models;

namespace TelsaRex.Util
{
    /// <summary>
    /// Writes the shared persistence configuration (spc) file that the Sense installer receives as
    /// spc=&lt;path&gt; on a restore, and deletes it again; the file holds the database password.
    /// </summary>
    public static class SpcHandler
    {
        public static string GenerateSpcFile(CommonUtil util)
        {
            var configuration = new SharedPersistenceConfiguration
            {
                DbUserName = CommonUtil.DefaultPgUser,
                DbUserPassword = util.DatabasePassword,
                DbHost = util.DatabaseHostName,
                DbPort = int.Parse(util.DatabasePort),
                RootDir = util.SharedRootPath,
                StaticContentRootDir = util.StaticContentRootFolder,
                CustomDataRootDir = util.DefaultCustomDataLocation,
                ArchivedLogsDir = util.DefaultArchivedLogsPath,
                AppsDir = util.DefaultSenseAppBinaryFilesPath,
                CreateCluster = true,
                InstallLocalDb = util.InstallLocalDb ?? false,
                ConfigureDbListener = util.InstallLocalDb ?? false,
                ListenAddresses = util.ListenAddress,
                IpRange = util.IpRange
            };
            var path = Path.Combine(Path.GetTempPath(), "telsarex_" + Guid.NewGuid() + ".spc");
            File.WriteAllText(path, JsonConvert.SerializeObject(configuration, Formatting.Indented));
            return path;
        }

        public static void DeleteSpcFile(CommonUtil util)
        {
            // A backup or a database cleanup never generates the file, so there may be nothing to delete.
            if (!string.IsNullOrEmpty(util.SpcPath) && File.Exists(util.SpcPath))
            {
                File.Delete(util.SpcPath);
            }
        }
    }
}
