/*
 * Starts a process under mono for the SenseServices collection, one instance shared by every class
 * in it. The executable is found by walking up from the test directory to the folder holding
 * Backend.sln. Startup waits until the first output line contains "ready". Dispose kills the
 * process if it hasn't exited within 10 seconds.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

/// <summary>
/// Runs the Sense services stand-in (stubs/SenseServices) while the tests of the "SenseServices"
/// collection run, and stops it by closing its input.
/// </summary>
public sealed class SenseServicesFixture : IDisposable
{
    private readonly Process _process;

    public SenseServicesFixture()
    {
        var root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Backend.sln")))
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
        var exe = Path.Combine(root, "stubs", "SenseServices", "bin", "Debug", "net48", "SenseServices.exe");
        _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"")
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            WorkingDirectory = root
        });
        // A null line means output closed before anything was written, for example when the
        // process exits at once.
        var ready = _process.StandardOutput.ReadLine();
        if (ready == null || !ready.Contains("ready"))
            throw new InvalidOperationException("The Sense services stand-in did not start (a port in use?): " + ready);
    }

    public void Dispose()
    {
        _process.StandardInput.Close();
        if (!_process.WaitForExit(10000))
            _process.Kill();
    }
}

[CollectionDefinition("SenseServices")]
public class SenseServicesCollection : ICollectionFixture<SenseServicesFixture>
{
}
