/*
 * Prepares, starts and stops an external Node.js module for proxy tests. SetupExternalModule
 * copies the module folder from the share into the current directory and adds the host's exported
 * certificates to it. StartModule runs the module's script through cmd.exe after nodevars.bat.
 * StopModule kills the node process started closest to now and can delete the copied folder.
 * StopModule reads the instance fields set during setup, so the calls go setup, start, then stop
 * on one instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using NUnit.Framework;
using static Garvovex.Backend.SDK.Interface.Repository;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.Test.Support.GenericHelpers;

namespace Garvovex.Backend.Test.Support.Proxy
{
    public class ExternalModuleHelper
    {
        #region Initialization

        private readonly FileHelper _fileHelper = new FileHelper();
        /// <summary>
        /// The current directory with any double quotes turned into spaces and the ends trimmed; it
        /// prefixes each start argument below.
        /// </summary>
        private static readonly string _commandArguments = Directory.GetCurrentDirectory().Replace('"', ' ').Trim();
        private static readonly string EXTERNAL_MODULES_FILEPATH = TestUtilities.SystemPath("\\\\fileshare.example\\share\\server\\test_data\\" + "\\ExternalModules\\");

        /// <summary>
        /// Each module's source folder on the share is named after its enum value.
        /// </summary>
        private readonly IDictionary<ExternalModuleType, string> _externalModulePaths = new Dictionary<ExternalModuleType, string>
        {
            {ExternalModuleType.AuthenticationModule, $"{EXTERNAL_MODULES_FILEPATH}{ExternalModuleType.AuthenticationModule}"},
            {ExternalModuleType.SessionModule, $"{EXTERNAL_MODULES_FILEPATH}{ExternalModuleType.SessionModule}"},
            {ExternalModuleType.LoadBalancingModule, $"{EXTERNAL_MODULES_FILEPATH}{ExternalModuleType.LoadBalancingModule}"}
        };

        /// <summary>
        /// Each script folder is the module-named folder under the current directory, which is
        /// where SetupExternalModule copies to.
        /// </summary>
        private readonly IDictionary<ExternalModuleType, string> _externalModuleStartArgs = new Dictionary<ExternalModuleType, string>()
        {
            {ExternalModuleType.AuthenticationModule, $"{_commandArguments}\\{ExternalModuleType.AuthenticationModule}"},
            {ExternalModuleType.SessionModule, $"{_commandArguments}\\{ExternalModuleType.SessionModule}"},
            {ExternalModuleType.LoadBalancingModule, $"{_commandArguments}\\{ExternalModuleType.LoadBalancingModule}"}

        }; 

        #endregion

        private string _pathToModule;
        private string _temporaryModuleFolder;


        public void SetupExternalModule(Main repository,  string hostName, ExternalModuleType externalModuleType)
        {
            // Copy source files from network share to current folder
            _pathToModule = _externalModulePaths[externalModuleType];
            // The copy target takes the last segment of the share path, so SessionModule gives
            // <current directory>\SessionModule, matching the start argument folder.
            _temporaryModuleFolder = Directory.GetCurrentDirectory() + "\\" + new DirectoryInfo(_pathToModule).Name;
            _fileHelper.CopyFilesAndFolderRecursive(_pathToModule, _temporaryModuleFolder);

            // Export certificates and copy to module folder
            var certificatePath = CertificateHelper.ExportCertificates(repository, hostName, ExportFormatEnum.Windows) + "\\" + hostName;
            var certificatesFilesInRepository = Directory.GetFiles(certificatePath);

            foreach (var file in certificatesFilesInRepository)
            {
                try
                {
                    if (System.IO.File.Exists(file))
                    {
                        // Overwrites any file of the same name already in the module folder.
                        System.IO.File.Copy(file, $"{Directory.GetCurrentDirectory()}\\{externalModuleType.ToString()}\\{new FileInfo(file).Name}", true);
                        Assert.IsTrue(System.IO.File.Exists($"{Directory.GetCurrentDirectory()}\\{externalModuleType.ToString()}\\\\{new FileInfo(file).Name}"),
                            "The \\" + new FileInfo(file).Name + " was not found in the destination folder");
                    }
                }
                catch (Exception e)
                {
                    // Any exception, including a failed existence assert above, ends the test here
                    // with the file name in the message.
                    Assert.Fail("Could not copy \\" + new FileInfo(file).Name + " file. Error message " + e);
                }
            }
        }

        public void StartModule(ExternalModuleType externalModuleType)
        {

            // With current directory C:\run and SessionModule, this gives node
            // C:/run/SessionModule/SessionModule.js, since every backslash becomes a forward
            // slash.
            var arguments = $"node {_externalModuleStartArgs[externalModuleType]}\\{externalModuleType}.js".Replace("\\", "/");

            // QT_NODEJS_HOME names the Node.js folder; if it is unset, the path becomes
            // \nodevars.bat.
            var nodeVars = "/C " + Environment.GetEnvironmentVariable("QT_NODEJS_HOME") + "\\nodevars.bat";

            // Run command cmd tu run nodevars.bat and external 
            var externalAuthenticationNodeJsProcess = new Process();
            // cmd /C runs nodevars.bat, then the node command joined by &, which runs even if
            // nodevars.bat fails; the window is hidden.
            var info = new ProcessStartInfo
            {
                WindowStyle = ProcessWindowStyle.Hidden,
                Verb = "runas",
                FileName = "cmd.exe",
                Arguments = nodeVars + "&" + arguments
            };

            externalAuthenticationNodeJsProcess.StartInfo = info;

            try
            {
                // Start is not awaited and no process id is kept. VerifyModuleIsRunning needs an
                // id from elsewhere, and StopModule finds the process by name.
                externalAuthenticationNodeJsProcess.Start();
            }
            catch (Exception e)
            {

                Assert.Fail("Could not start " +externalModuleType+". Error message: " + e);
            }
        }

        public bool VerifyModuleIsRunning(int pid)
        {
            try
            {
                // First throws InvalidOperationException when no running process has this id; that
                // is the "not running" signal. (Mono's GetProcessById still finds a process it has
                // held, after it exited.)
                var p = Process.GetProcesses().First(x => x.Id == pid);
            }
            catch (InvalidOperationException)
            {
                Console.WriteLine(@"External authentication module is not running");
                return false;
            }
            Console.WriteLine(@"External authentication module is running");
            return true;
        }

        public void StopModule(bool cleanUp = true)
        {
            try
            {
                // The node process whose start time is nearest to now, in either direction, is
                // taken as the module. First throws if there is none, and the catch turns that
                // into a test failure.
                var targetTime = DateTime.Now;

                var processTargetId = Process.GetProcessesByName("node")
                    .OrderBy(x => (x.StartTime - targetTime).Duration())
                    .First().Id;

                var externalModule = Process.GetProcessById(processTargetId);

                // Returning here skips the folder cleanup below, even when cleanUp is true.
                if (externalModule.HasExited)
                {
                    return;
                }

                externalModule.Kill();

                // Implemented a potential wait of 10 seconds - Usually the module closes immediately, but process should fail if something odd is going on
                for (var i = 0; i < 10; i++)
                {
                    // Allows up to ten one-second waits and logs each miss; after the tenth miss
                    // the method goes on to cleanup.
                    if (externalModule.WaitForExit(1000))
                    {
                        break;
                    }
                    Console.WriteLine($"External module {externalModule.ProcessName} hasn't stopped after waiting {i} time");
                }
            }
            catch (Exception e)
            {
                Assert.Fail("Could not stop the process. Error message: " + e);
            }

            // Deletes the folder that SetupExternalModule recorded on this instance.
            if (cleanUp)
            {
                _fileHelper.RemoveTempFilesAndFolders(new List<string>() { _temporaryModuleFolder });
            }
        }
    }
}
