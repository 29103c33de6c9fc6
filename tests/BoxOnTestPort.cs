using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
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
        /// Hands a reply to the port in two parts, as a serial line may: the first part raises
        /// DataReceived, and the rest arrives 30 ms later, while the handler runs.
        /// </summary>
        public static void receiveInTwoParts(Communication communication, byte[] firstPart, byte[] rest)
        {
            // The stand-in port, whose type the test sees twice, beside the framework's.
            object serialPort = communication.SerialPort;
            List<byte> receivedBytes = (List<byte>)serialPort.GetType().GetField("receivedBytes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(serialPort);
            SerialDataReceivedEventHandler dataReceived = (SerialDataReceivedEventHandler)serialPort.GetType().GetField("DataReceived", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(serialPort);
            lock (receivedBytes)
            {
                receivedBytes.AddRange(firstPart);
            }
            new Thread(delegate ()
            {
                Thread.Sleep(30);
                lock (receivedBytes)
                {
                    receivedBytes.AddRange(rest);
                }
            }).Start();
            dataReceived(serialPort, null);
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
