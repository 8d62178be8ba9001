/*
 * Trace listener that forwards each Write and WriteLine message unchanged to the console.
 */
using System.Diagnostics;

namespace Garvovex.Backend.Test.Support
{
    public class MyListener : TraceListener
    {
        public override void Write(string message)
        {
            System.Console.Write(message);
        }

        public override void WriteLine(string message)
        {
            System.Console.WriteLine(message);
        }
    }
}
