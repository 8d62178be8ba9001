using System.Diagnostics;
using System.IO;
using NUnit.Framework;
using Garvovex.Backend.Test.Support.ServiceHelpers;

namespace Garvovex.Backend.Test.Support.EntityHelpers
{
    /// <summary>
    /// Only the name of the started process is kept, so Stop kills the first process with that
    /// name, which may not be the one started here.
    /// </summary>
    public class ExternalProcessHelper
    {
        private string _processName;

        public void Start(string path, string flags)
        {
            var process = Process.Start(path, flags);
            // Stays null when Process.Start reuses an existing process, and Stop then does
            // nothing. The name is the started file's, as ProcessName gives it once the program
            // runs; just after the start Mono may still give its own name or the whole path.
            _processName = process == null ? null : Path.GetFileNameWithoutExtension(path);
        }

        public void Stop(string hostname)
        {
            if (string.IsNullOrEmpty(_processName))
            {
                return;
            }

            var processHandler = new ProcessHandler();
            Assert.IsTrue(processHandler.KillGivenProcess(_processName, hostname), string.Format("The process: {0} could not get killed", _processName));
            // Cleared so that a second Stop returns early instead of failing the assertion.
            _processName = "";
        }
    }
}
