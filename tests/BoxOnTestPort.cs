using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using EController;
using Xunit;

// Every test reads standard output, where the box stand-in prints the packets it takes.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EController.Tests
{
    /// <summary>
    /// A Communication opened on the test port, with the box stand-in behind it.
    /// </summary>
    internal static class BoxOnTestPort
    {
        public const string PortName = "COMT";

        public static Communication open()
        {
            Environment.SetEnvironmentVariable("SERIAL_PORTS", PortName);
            Communication communication = new Communication();
            Assert.True(communication.Open(PortName, 9600, 8, Parity.None, StopBits.One));
            return communication;
        }

        /// <summary>
        /// Pumps events as the window does until the condition holds, for ten seconds at most.
        /// </summary>
        public static void waitUntil(Func<bool> condition)
        {
            DateTime limit = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < limit)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }
            Assert.True(condition());
        }

        /// <summary>
        /// The packets that the box takes while run runs, as the stand-in prints them.
        /// </summary>
        public static string[] packetsOf(Action run)
        {
            TextWriter standardOutput = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                run();
            }
            finally
            {
                Console.SetOut(standardOutput);
            }
            return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
