using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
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
        /// Answers every modal window but the detection, which ends by itself, and lists each
        /// modal window seen, until the timer is stopped.
        /// </summary>
        public static System.Windows.Forms.Timer answerModalForms(DialogResult answer, List<Form> seen)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                {
                    if (!seen.Contains(form))
                        seen.Add(form);
                    if (!(form is CommunicationSetting))
                        form.DialogResult = answer;
                }
            };
            timer.Start();
            return timer;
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
