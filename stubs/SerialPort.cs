// Stand-in for System.IO.Ports.SerialPort and the box behind it, compiled in place of the
// framework's class when the build is not on Windows (Mono never raises DataReceived and fails to
// open a pseudo-terminal with DTR and RTS set). The ports are the names listed in the environment
// variable SERIAL_PORTS, space-separated, and a box stands behind each. The box answers every
// packet written to it after a short delay, on one background thread, and the port prints each
// packet it takes on standard output, port and bytes in decimal, e.g. "COM3 <- 12 255 102".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort
    {
        private const int delayOfAnswerInMilliseconds = 20;
        private const byte firmwareMajorVersion = 2;
        private const byte firmwareMinorVersion = 7;

        private readonly Queue<byte[]> answers = new Queue<byte[]>();
        private readonly List<byte> receivedBytes = new List<byte>();
        private Thread answeringThread;
        private bool isOpen = false;

        /* last dimming value the box took, from which it works out its consumption */
        private byte lastDimmingValue = 0;

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }
        public Encoding Encoding { get; set; }
        public int WriteTimeout { get; set; }
        public bool DtrEnable { get; set; }
        public bool RtsEnable { get; set; }

        public bool IsOpen
        {
            get { return isOpen; }
        }

        public static string[] GetPortNames()
        {
            string ports = Environment.GetEnvironmentVariable("SERIAL_PORTS") ?? "";
            return ports.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public void Open()
        {
            if (!GetPortNames().Contains(PortName))
            {
                throw new IOException("The port '" + PortName + "' does not exist.");
            }
            isOpen = true;
            answeringThread = new Thread(answer);
            answeringThread.IsBackground = true;
            answeringThread.Start();
        }

        public void Close()
        {
            lock (answers)
            {
                isOpen = false;
                answers.Clear();
                Monitor.Pulse(answers);
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!isOpen)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            byte[] packet = buffer.Skip(offset).Take(count).ToArray();
            Console.WriteLine(PortName + " <- " + string.Join(" ", packet));
            byte[] answer = getAnswerOfBox(packet);
            if (answer != null)
            {
                lock (answers)
                {
                    answers.Enqueue(answer);
                    Monitor.Pulse(answers);
                }
            }
        }

        public string ReadExisting()
        {
            lock (receivedBytes)
            {
                string text = Encoding.GetString(receivedBytes.ToArray());
                receivedBytes.Clear();
                return text;
            }
        }

        /* the box: start byte 26 gives 30, a command packet 28, 16 its version, 13 its consumption, 18 the end of a sequence */
        private byte[] getAnswerOfBox(byte[] packet)
        {
            switch (packet[0])
            {
                case 26:
                    return new byte[] { 30 };
                case 12:
                case 17:
                    lastDimmingValue = packet[2];
                    return new byte[] { 28 };
                case 4:
                case 5:
                    lastDimmingValue = packet[packet.Length - 1];
                    return new byte[] { 28 };
                case 1:
                case 2:
                case 3:
                case 6:
                case 7:
                case 9:
                    return new byte[] { 28 };
                case 16:
                    return new byte[] { 35, firmwareMajorVersion, firmwareMinorVersion };
                case 13:
                    // A full load of 1000 W at dimming value 255.
                    int consumption = lastDimmingValue * 1000 / 255;
                    return new byte[] { 34, (byte)(consumption / 256), (byte)(consumption % 256) };
                case 18:
                    return new byte[] { 31 };
            }
            return null;
        }

        private void answer()
        {
            while (true)
            {
                byte[] answer;
                lock (answers)
                {
                    while (isOpen && answers.Count == 0)
                    {
                        Monitor.Wait(answers);
                    }
                    // A thread of an earlier opening of this port ends too.
                    if (!isOpen || answeringThread != Thread.CurrentThread)
                    {
                        return;
                    }
                    answer = answers.Dequeue();
                }
                Thread.Sleep(delayOfAnswerInMilliseconds);
                lock (receivedBytes)
                {
                    receivedBytes.AddRange(answer);
                }
                // The framework's event arguments have no public constructor; the handler does not
                // read them.
                if (DataReceived != null)
                {
                    DataReceived(this, null);
                }
            }
        }
    }
}
