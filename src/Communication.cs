using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;



namespace EController
{
    /// <summary>
    /// Drives the serial exchange with the box. Each operation sends start byte 26, and the reply
    /// 30 in Data_received sends the command picked by the first active flag. The reply 28 then
    /// closes the operation or starts the next round. Only one operation flag should be set at a
    /// time, because the handler checks them in a fixed order and serves only the first match.
    /// </summary>
    public class Communication
    {
        /* attributes specifying communication with PC */
        private SerialPort serialPort = new SerialPort();
        private string communicationStatus;
        private bool isTestingCommunication = false;

        /* attributes specifying static intensity regulation */
        private bool isBroadcastSendingRegulationActive = false;

        /* attributes specifying group regulation */
        private bool isGroupSendingRegulationActive = false;

        /* attributes specifying ID regulation */
        private bool isIdSendingRegulationActive = false;

        /* attribute which specify which type of regulation is selected in group regulation */
        private bool isCodeControlGroupRegulationType = true;


        /* attributes specifying sending code for setting ID to ballast */
        private bool isIdSettingActive = false;

        /* attributes specifying sending code for setting ID to ballast for eco-street */
        private bool isIdSettingForEcoStreetActive = false;

        /* attributes specifying sending code for changing ID of ballast */
        private bool isIdChangingActive = false;

        /* attributes specifying sending code for changing ID of ballast for eco-street */
        private bool isIdChangingForEcoStreetActive = false;

        /* attribute specifying whether we are working with reference */
        private bool isWorkingWithReference = false;

        /* attribute specifying whether we are setting reference */
        private bool isSettingReference = false;

        /* attribute specifying whether we are saving reference */
        private bool isSavingReference = false;

        /* attribute specifying whether we are getting version from ecobox */
        private bool isGettingVersionFromEcobox = false;

        /* attribute specifying whether we are getting comsumption from ecobox */
        private bool isGettingComsumptionFromEcobox = false;

        /* id attribute specifying whether device is connected */
        private bool isDeviceConnected = true;

        /// <summary>
        /// Set when a 28 reply ends a broadcast, group or ID regulation transmission.
        /// </summary>
        private DateTime startTime;
        private double consumptionFromEcobox = 0;
        private bool isComsumptionFromEcoboxReceived = true;

        /* attribute specifying whether serial port was successfully opened */
        private bool isSuccesslyOpened = false;

        /* attribute specifying software version of ecobox */
        private string versionOfEcoboxSw;

        /* attribute specifying whether ecobox is ready */
        private bool isEcoboxReady = true;

        /* attribute containing time when start byte was sent */
        private DateTime timeOfSentStartByte;

        /* attribute specifying timeout for sending next byte */
        private int timeoutForReadyInMilliseconds = 500;

        

        /* attributes specifying transmitted data */
        private byte actualIntensity = 255;

        /// <summary>
        /// Consumed from the front by Data_received, one group per start-byte round, until it is
        /// empty.
        /// </summary>
        private List<int> groups = new List<int>();
            
        /// <summary>
        /// Sent as two bytes. Without PVR it is split as id % 256 and id / 256; with PVR it is
        /// split as id % 64 and id / 64.
        /// </summary>
        private int lampID = 1;
        private int newLampID = 1;

        private byte groupID = 1;

        private byte reference = 10;

        /* attribute containing pause in miliseconds, which is sent before sending start byte */
        private int pauseBeforeSendingStartByte = 300;

        /* attribute specifying whether communication with ballast was started in order to work with groups (for assigning or removing groups) */
        private bool isWorkingWithGroups = false;

        /* attribute specifying if we are going to assign groups to ballast (if false, we are going to remove selected groups) */
        private bool isAssigningGroups = false;

        /* attribute specifying if we are removing all groups of ballast */
        private bool isRemovingAllGroups = false;

        /* attribute specifying if communications for setting up groups was started */
        private bool isGroupSettingForBallast = false;

        /* internal attribute containing last time when some statement was sent to dimming device */
        private DateTime lastSentDataTime;

        /* atribute in order to stop updating of progress bar for sending intervals in remote control control */
        private bool stopProgressBarForSendingIntervals = false;


        /* attributes for storing id bytes of ballast with old ID */
        private byte oldBallastIdStartAddress = 0;
        private byte oldBallastIdEndAddress = 0;

        /* attributes for storing id bytes of ballast with new ID */
        private byte newBallastIdStartAddress = 0;
        private byte newBallastIdEndAddress = 0;

        /* atribute for diagnosting whether changing of settings was sent successfully */
        private bool isSentChangingOrAssigningStatmentForId = false;

        /* attribute for storing value for changing or assigning at the end of long settings statement */
        private byte changingOrAssigningCodeValue = 96;

        /* attribute for diagnosting whether start address was sent */
        private bool isSentStartAddress = false;

        /* attribute for diagnosting whether end address was sent */
        private bool isSentEndAddress = false;

        /* attribute for diagnosting whether start address for new ID was sent */
        private bool isSentStartAddressForNewId = false;

        /* attribute for diagnosting whether end address for new ID was sent */
        private bool isSentEndAddressForNewId = false;


        /* attribute for specifying whether code for SW run should be added */
        private bool isPvrCode = false;


        /* getters and setters */
        public SerialPort SerialPort
        {
            get { return serialPort; }
            set { serialPort = value; }
        }

        public bool IsTestingCommunication
        {
            get { return isTestingCommunication; }
            set { isTestingCommunication = value; }
        }

        public bool IsBroadcastSendingRegulationActive
        {
            get { return isBroadcastSendingRegulationActive; }
            set { isBroadcastSendingRegulationActive = value; }
        }

        public bool IsGroupSendingRegulationActive
        {
            get { return isGroupSendingRegulationActive; }
            set { isGroupSendingRegulationActive = value; }
        }

        public bool IsIdSendingRegulationActive
        {
            get { return isIdSendingRegulationActive; }
            set { isIdSendingRegulationActive = value; }
        }

        public bool IsCodeControlGroupRegulationType
        {
            get { return isCodeControlGroupRegulationType; }
            set { isCodeControlGroupRegulationType = value; }
        }

        public bool IsIdSettingActive
        {
            get { return isIdSettingActive; }
            set { isIdSettingActive = value; }
        }

        public bool IsIdSettingForEcoStreetActive
        {
            get { return isIdSettingForEcoStreetActive; }
            set { isIdSettingForEcoStreetActive = value; }
        }

        public bool IsIdChangingActive
        {
            get { return isIdChangingActive; }
            set { isIdChangingActive = value; }
        }

        public bool IsIdChangingForEcoStreetActive
        {
            get { return isIdChangingForEcoStreetActive; }
            set { isIdChangingForEcoStreetActive = value; }
        }

        public bool IsWorkingWithReference
        {
            get { return isWorkingWithReference; }
            set { isWorkingWithReference = value; }
        }

        public bool IsSettingReference
        {
            get { return isSettingReference; }
            set { isSettingReference = value; }
        }

        public bool IsSavingReference
        {
            get { return isSavingReference; }
            set { isSavingReference = value; }
        }

        public bool IsGettingVersionFromEcobox
        {
            get { return isGettingVersionFromEcobox; }
            set { isGettingVersionFromEcobox = value; }
        }

        public bool IsGettingComsumptionFromEcobox
        {
            get { return isGettingComsumptionFromEcobox; }
            set { isGettingComsumptionFromEcobox = value; }
        }

        public bool IsDeviceConnected
        {
            get { return isDeviceConnected; }
            set { isDeviceConnected = value; }
        }

        public DateTime StartTime
        {
            get { return startTime; }
        }

        public double ConsumptionFromEcobox
        {
            get { return consumptionFromEcobox; }
            set { consumptionFromEcobox = value; }
        }

        public bool IsComsumptionFromEcoboxReceived
        {
            get { return isComsumptionFromEcoboxReceived; }
            set { isComsumptionFromEcoboxReceived = value; }
        }

        public bool IsSuccesslyOpened
        {
            get { return isSuccesslyOpened; }
            set { isSuccesslyOpened = value; }
        }

        public string VersionOfEcoboxSw
        {
            get { return versionOfEcoboxSw; }
            set { versionOfEcoboxSw = value; }
        }

        public bool IsEcoboxReady
        {
            get { return isEcoboxReady; }
            set { isEcoboxReady = value; }
        }

        public DateTime TimeOfSentStartByte
        {
            get { return timeOfSentStartByte; }
            set { timeOfSentStartByte = value; }
        }

        public int TimeoutForReadyInMilliseconds
        {
            get { return timeoutForReadyInMilliseconds; }
            set { timeoutForReadyInMilliseconds = value; }
        }
        
        public byte ActualIntensity
        {
            get { return actualIntensity; }
            set { actualIntensity = value; }
        }

        public List<int> Groups
        {
            get { return groups; }
            set { groups = value; }
        }
        
        public int LampID
        {
            get { return lampID; }
            set { lampID = value; }
        }
        
        public int NewLampID
        {
            get { return newLampID; }
            set { newLampID = value; }
        }
        
        public byte GroupID
        {
            get { return groupID; }
            set { groupID = value; }
        }

        public byte Reference
        {
            get { return reference; }
            set { reference = value; }
        }

        public int PauseBeforeSendingStartByte
        {
            get { return pauseBeforeSendingStartByte; }
            set { pauseBeforeSendingStartByte = value; }
        }

        public bool IsWorkingWithGroups
        {
            get { return isWorkingWithGroups; }
            set { isWorkingWithGroups = value; }
        }

        public bool IsAssigningGroups
        {
            get { return isAssigningGroups; }
            set { isAssigningGroups = value; }
        }

        public bool IsRemovingAllGroups
        {
            get { return isRemovingAllGroups; }
            set { isRemovingAllGroups = value; }
        }

        public bool IsGroupSettingForBallast
        {
            get { return isGroupSettingForBallast; }
            set { isGroupSettingForBallast = value; }
        }

        public DateTime LastSentDataTime
        {
            get { return lastSentDataTime; }
            set { lastSentDataTime = value; }
        }

        public bool StopProgressBarForSending
        {
            get { return stopProgressBarForSendingIntervals; }
            set { stopProgressBarForSendingIntervals = value; }
        }

        

        public bool IsSentChangingOrAssigningStatmentForId
        {
            get { return isSentChangingOrAssigningStatmentForId; }
            set { isSentChangingOrAssigningStatmentForId = value; }
        }

        public byte ChangingOrAssigningCodeValue
        {
            get { return changingOrAssigningCodeValue; }
            set { changingOrAssigningCodeValue = value; }
        }

        public bool IsSentStartAddress
        {
            get { return isSentStartAddress; }
            set { isSentStartAddress = value; }
        }

        public bool IsSentEndAddress
        {
            get { return isSentEndAddress; }
            set { isSentEndAddress = value; }
        }

        public bool IsSentStartAddressForNewId
        {
            get { return isSentStartAddressForNewId; }
            set { isSentStartAddressForNewId = value; }
        }

        public bool IsSentEndAddressForNewId
        {
            get { return isSentEndAddressForNewId; }
            set { isSentEndAddressForNewId = value; }
        }


        public bool IsPvrCode
        {
            get { return isPvrCode; }
            set { isPvrCode = value; }
        }



        /* constructor of Communication class */
        public Communication()
        {
            // Data_received runs on a thread owned by SerialPort, not on the UI thread. Everything
            // it calls, including MessageBox and wait, runs on that thread.
            serialPort.DataReceived += new SerialDataReceivedEventHandler(Data_received);
            serialPort.DtrEnable = true;
            serialPort.RtsEnable = true;
        }




        public bool Open(string portName, int baudRate, int databits, Parity parity, StopBits stopBits)
        {
            if (!serialPort.IsOpen)
            {
                if (portName != null)
                {
                    // Null and empty names are rejected before anything is assigned to the port.
                    // The assignments below sit outside the try, so a failure there would not be
                    // turned into a false result.
                    if (portName.Equals(""))
                    {
                        communicationStatus = "Empty port name";
                        return false;
                    }
                }
                else
                {
                    communicationStatus = "null port name";
                    return false;
                }


                serialPort.PortName = portName;
                serialPort.BaudRate = baudRate;
                serialPort.DataBits = databits;
                serialPort.Parity = parity;
                serialPort.StopBits = stopBits;
                // Must stay the same code page as the one Data_received uses to turn ReadExisting
                // text back into bytes. Writes pass byte arrays, so the encoding does not change
                // what is sent.
                serialPort.Encoding = Encoding.GetEncoding(1252);
                // A Write that cannot finish within 100 ms throws TimeoutException. The start-byte
                // senders swallow it; the command senders pass it to their caller.
                serialPort.WriteTimeout = 100;

                try
                {
                    serialPort.Open();
                    // Stays false after opening until the box answers with 30, so an open port
                    // alone does not count as connected.
                    isDeviceConnected = false;

                    
                }
                catch (Exception e)
                {
                    communicationStatus = "Error opening " + portName + ": " + e.Message;
                    return false;
                }

                
                isSuccesslyOpened = true;
                communicationStatus = portName + " opened successfully";
                return true;
            }
            else { communicationStatus = portName + " already opened"; return false; }
        }




        public bool Close()
        {
            // Cleared even when the port was not open, so a failed Close still leaves both flags
            // false.
            isSuccesslyOpened = false;
            isDeviceConnected = false;
            if (serialPort.IsOpen)
            {
                try
                {
                    serialPort.Close();
                }
                catch (Exception e)
                {
                    communicationStatus = "Error closing " + serialPort.PortName + ": " + e.Message;
                    return false;
                }
                communicationStatus = serialPort.PortName + " closed successfully";
                return true;
            }
            else { communicationStatus = serialPort.PortName + " is not open"; return false; }
        }




        /// <summary>
        /// Three-byte packet: command 12, address 255, value. With PVR the value must be 0..63; for
        /// example 40 goes out as 209.
        /// </summary>
        public void sendActualIntensityUsingBroadcast(byte actualIntenzity)
        {
            byte code = actualIntenzity;
            if (isPvrCode)
            {
                code = getPvrCode(actualIntenzity);
            }
            serialPort.Write(new byte[] {12,
                255,code}, 0, 3);
        }




        public void sendActualIntensityUsingGroupControlCodeType(byte actualIntenzity, byte groupId)
        {
            byte code = actualIntenzity;
            if (isPvrCode)
            {
                code = getPvrCode(actualIntenzity);
            }
            // The group ID is sent raw even in PVR mode; only the intensity is encoded.
            serialPort.Write(new byte[] {17,
                groupId,code}, 0, 3);
        }




        /// <summary>
        /// Uses the same command byte 17 as group regulation. The ID change uses it to send the old
        /// ID one part at a time, after markers 250 and 251.
        /// </summary>
        public void sendOneStatement(byte address, byte code)
        {
            serialPort.Write(new byte[] { 17, 
                address, code }, 0, 3);
        }




        /// <summary>
        /// Five-byte packet that is never PVR-encoded, whatever isPvrCode says.
        /// </summary>
        public void sendActualIntensityUsingGroupEcoStreetType(byte actualIntenzity, byte groupId)
        {
            serialPort.Write(new byte[] {4,
                242,0,groupId,actualIntenzity},0,5);
        }




        public void sendActualIntensityUsingId(byte actualIntenzity, int lampId)
        {
            byte code = actualIntenzity;
            // Lamp 300 becomes 44 and 1. IDs above 65535 lose their upper bits in the byte cast.
            byte lampIdStart = (byte)(lampId % 256);
            byte lampIdEnd = (byte)(lampId / 256);
            // Under PVR each part must fit in 6 bits, so IDs run 0..4095. Lamp 300 becomes parts
            // 44 and 4, sent as 217 and 137. A part above 63 makes getPvrCode throw.
            if (isPvrCode)
            {
                code = getPvrCode(actualIntenzity);
                lampIdStart = getPvrCode((byte)(lampId % 64));
                lampIdEnd = getPvrCode((byte)(lampId / 64));
            }
            serialPort.Write(new byte[] {5,
                250,lampIdStart, 251, lampIdEnd,
                247, code}, 0, 7);
        }




        /// <summary>
        /// Seven-byte ID assignment: command 9, then 245 with a fixed value, then the ID parts
        /// after markers 250 and 251.
        /// </summary>
        public void setUpIdForBallast(int lampId)
        {
            byte lampIdStart = (byte)(lampId % 256);
            byte lampIdEnd = (byte)(lampId / 256);
            if (isPvrCode)
            {
                lampIdStart = getPvrCode((byte)(lampId % 64));
                lampIdEnd = getPvrCode((byte)(lampId / 64));
                // The fixed value after 245 is getPvrCode(0), which is 129 in PVR mode and 96
                // otherwise.
                serialPort.Write(new byte[] {9,
                    245,getPvrCode(0),
                    250, lampIdStart,
                    251, lampIdEnd}, 0, 7);
            }
            else
            {
                serialPort.Write(new byte[] {9,
                    245,96,
                    250, lampIdStart,
                    251, lampIdEnd}, 0, 7);
            }
            
        }




        /// <summary>
        /// Always sends raw bytes with value 82 after 245. There is no PVR branch here, unlike the
        /// assignment.
        /// </summary>
        public void changeIdForBallast(int newLampId)
        {
            byte newLampIdStart = (byte)(newLampId % 256);
            byte newLampIdEnd = (byte)(newLampId / 256);
            serialPort.Write(new byte[] {9,
                245,82,
                250, newLampIdStart,
                251, newLampIdEnd}, 0, 7);
        }



        public void setReference(byte reference)
        {
            byte code = reference;
            if (isPvrCode)
            {
                code = getPvrCode(reference);
            }
            serialPort.Write(new byte[] {6,
                253,code}, 0, 3);
        }




        /// <summary>
        /// Fixed three-byte packet that is never PVR-encoded.
        /// </summary>
        public void saveReference()
        {
            serialPort.Write(new byte[] {7,
                252,173 }, 0, 3);
        }




        /// <summary>
        /// Marker 249 carries the group to add. The group goes through getPvrCode under PVR, so it
        /// must then be 0..63.
        /// </summary>
        public void setUpGroupForBallast(int ballastId, byte group)
        {
            byte code = group;
            byte lampIdStart = (byte)(ballastId % 256);
            byte lampIdEnd = (byte)(ballastId / 256);
            if (isPvrCode)
            {
                code = getPvrCode(group);
                lampIdStart = getPvrCode((byte)(ballastId % 64));
                lampIdEnd = getPvrCode((byte)(ballastId / 64));
            }
            serialPort.Write(new byte[] {1,
                250, lampIdStart,
                251,lampIdEnd, 249,code}, 0, 7);
        }




        public void removeGroupFromBallast(int ballastId, byte group)
        {
            byte code = group;
            byte lampIdStart = (byte)(ballastId % 256);
            byte lampIdEnd = (byte)(ballastId / 256);
            if (isPvrCode)
            {
                code = getPvrCode(group);
                lampIdStart = getPvrCode((byte)(ballastId % 64));
                lampIdEnd = getPvrCode((byte)(ballastId / 64));
            }
            serialPort.Write(new byte[] {3,
                250, lampIdStart,
                251,lampIdEnd, 246, 
                code}, 0, 7);
        }




        /// <summary>
        /// Marker 248 is followed by 1, or by getPvrCode(0) (129) under PVR.
        /// </summary>
        public void removeAllGroupsOfBallast(int ballastId)
        {
            byte lampIdStart = (byte)(ballastId % 256);
            byte lampIdEnd = (byte)(ballastId / 256);
            if (isPvrCode)
            {
                lampIdStart = getPvrCode((byte)(ballastId % 64));
                lampIdEnd = getPvrCode((byte)(ballastId / 64));
                serialPort.Write(new byte[] {2,
                250, lampIdStart,
                251,lampIdEnd,
                248, getPvrCode(
                0) }, 0, 7);
            }
            else
            {
                serialPort.Write(new byte[] {2,
                250, lampIdStart,
                251,lampIdEnd,
                248, 
                1 }, 0, 7);
            }
            
        }




        /* method for sending activation code, which signalize dimming device to end sequence */
        private void sendActivateCodeForEndingSequence()
        {
            try
            {
                serialPort.Write(new byte[] { 18 }, 0, 1);
            }
            catch (Exception)
            {

            }
        }



        /* method for sending activation code, which signalize dimming device to send back software version */
        private void sendActivateCodeForGettingVersionAndID()
        {
            try
            {
                serialPort.Write(new byte[] { 16 }, 0, 1);
            }
            catch (Exception)
            {

            }
        }


        /* method for sending activation code, which signalize dimming device to send back comsumption */
        private void sendActivateCodeForGettingComsumption()
        {
            try
            {
                serialPort.Write(new byte[] { 13 }, 0, 1);
            }
            catch (Exception)
            {

            }
        }


        /* method for sending first byte of communication in order to start communication (testing communication phase) */
        public void sendStartByteTestComm(int millisecondsOfSleep)
        {
            try
            {
                // The readiness wait sits inside the try here. In the other start-byte senders it
                // runs before the try.
                if (!isEcoboxReady)
                {
                    waitUntilEcoboxIsReady();
                }
                // The argument is only stored as the readiness timeout; this method does not sleep
                // for it.
                setEcoboxStateToNotReady(millisecondsOfSleep);

                serialPort.Write(new byte[] { 26 }, 0, 1);
            }
            catch (Exception)
            {

            }
        }


        /* method for sending first byte for group assigning commands */
        public void sendStartByteForGroupAssigning()
        {
            if (!isEcoboxReady)
            {
                waitUntilEcoboxIsReady();
            }
            // The pause comes after readiness, so the box gets at least this gap (300 ms by
            // default) before each start byte.
            wait(pauseBeforeSendingStartByte);
            try
            {
                setEcoboxStateToNotReady(5000);

                serialPort.Write(new byte[] { 26 }, 0, 1);
            }
            catch (Exception)
            {

            }
        }


        /* method for sending first byte for broadcast regulation */
        public void sendStartByteForBroadcastRegulation()
        {
            if (!isEcoboxReady)
            {
                waitUntilEcoboxIsReady();
            }
            wait(pauseBeforeSendingStartByte);
            setEcoboxStateToNotReady(4000);
            try
            {
                setEcoboxStateToNotReady(4000);

                serialPort.Write(new byte[] { 26 }, 0, 1);
            }
            catch (Exception)
            {

            }

        }


        /* method for sending first byte for group regulation */
        public void sendStartByteForGroupRegulation()
        {
            if (!isEcoboxReady)
            {
                waitUntilEcoboxIsReady();
            }
            wait(pauseBeforeSendingStartByte);
            setEcoboxStateToNotReady(6000);
            try
            {
                serialPort.Write(new byte[] { 26 }, 0, 1);
            }
            catch (Exception)
            {

            }
        }


        /* method for sending first byte for id regulation */
        public void sendStartByteForIdRegulation()
        {
            if (!isEcoboxReady)
            {
                waitUntilEcoboxIsReady();
            }
            wait(pauseBeforeSendingStartByte);
            setEcoboxStateToNotReady(8000);
            try
            {
                serialPort.Write(new byte[] { 26 }, 0, 1);
            }
            catch (Exception)
            {

            }
        }


        /* method for sending first byte for id assigning code */
        public void sendStartByteForIdAssigning()
        {
            if (!isEcoboxReady)
            {
                waitUntilEcoboxIsReady();
            }
            wait(pauseBeforeSendingStartByte);
            setEcoboxStateToNotReady(8000);
            try
            {
                serialPort.Write(new byte[] { 26 }, 0, 1);
            }
            catch (Exception)
            {

            }
        }


        /* method for sending first byte for working with reference (setting or saving) */
        public void sendStartByteWorkingWithReference()
        {
            if (!isEcoboxReady)
            {
                waitUntilEcoboxIsReady();
            }
            wait(pauseBeforeSendingStartByte);
            setEcoboxStateToNotReady(3000);
            try
            {
                serialPort.Write(new byte[] { 26 }, 0, 1);
            }
            catch (Exception)
            {

            }
        }


        /* method for sending first byte for sending one statement */
        public void sendStartByteForOneStatement(int pauseBeforeSending)
        {
            if (!isEcoboxReady)
            {
                waitUntilEcoboxIsReady();
            }
            wait(pauseBeforeSending);
            setEcoboxStateToNotReady(3000);
            try
            {
                serialPort.Write(new byte[] { 26 }, 0, 1);
            }
            catch (Exception)
            {

            }
        }




        /* method for setting up internal attributes for waiting until dimming device is ready again */
        private void setEcoboxStateToNotReady(int timeout)
        {
            // Marks the box busy from the moment a start byte goes out. Only replies 28, 29 and 31
            // set it ready again. Timeouts differ per operation: 3000 ms for reference and single
            // statements, 4000 ms for broadcast, 5000 ms for groups, 6000 ms for group regulation,
            // 8000 ms for IDs.
            isEcoboxReady = false;
            timeOfSentStartByte = DateTime.Now;
            timeoutForReadyInMilliseconds = timeout;
        }




        /* method for proper sleeping thread holding this method with all events processing */
        private void wait(int miliseconds)
        {
            // Sleeps in 10 ms slices and pumps messages between them, so the real delay can run
            // about 10 ms past the request. Zero or a negative value returns at once.
            DateTime limitTime = DateTime.Now.AddMilliseconds(miliseconds);
            while (limitTime > DateTime.Now)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }
        }




        /* method for waiting until dimming device is ready */
        private void waitUntilEcoboxIsReady()
        {
            DateTime startTime = DateTime.Now;
            // Spins without sleeping and gives up after about 1000 ms. The caller goes on to send
            // whether or not the box became ready.
            while (!isEcoboxReady && startTime.AddMilliseconds(1000) > DateTime.Now)
            {

            }
            wait(50);   // must be because on this lines execution of code continues much faster then in devices
        }



        /* making two id attributes of ballast with old ID */
        public void makeOldIdStartAndEndBallastIdParts(int oldBallastID)
        {
            // Must be called before an ID change starts, because that sequence sends these stored
            // bytes and not lampID. They are sent raw, never PVR-encoded.
            oldBallastIdStartAddress = (byte)(oldBallastID % 256);
            oldBallastIdEndAddress = (byte)(oldBallastID / 256);
        }




        /* making two id attributes of ballast with new ID */
        public void makeNewIdStartAndEndBallastIdParts(int newBallastID)
        {
            newBallastIdStartAddress = (byte)(newBallastID % 256);
            newBallastIdEndAddress = (byte)(newBallastID / 256);
        }


        /// <summary>
        /// Wraps a 6-bit value with a 1 bit on each side. For example, 5 gives 10001011 (139), 0
        /// gives 129 and 63 gives 255. Inputs above 63 build a string longer than 8 bits, and
        /// Convert.ToByte then throws OverflowException, so the default intensity 255 cannot be
        /// sent in PVR mode.
        /// </summary>
        private byte getPvrCode(byte code)
        {
            string codeString = "1";
            codeString += Convert.ToString(code, 2).PadLeft(6, '0');
            codeString += "1";
            return Convert.ToByte(codeString, 2);
        }




        /* event being generated when data are received from ecobox (dimming device */
        private void Data_received(object sender, SerialDataReceivedEventArgs e)
        {
            // Any exception in this handler, whether from a read, a send, parsing or an empty
            // group list, ends up in the catch below and marks the device disconnected.
            try
            {
                // One event may bring several bytes or only part of a reply. Only the first byte
                // picks the action; the extra bytes are used only by replies 34 and 35.
                byte[] receivedByte = Encoding.GetEncoding(1252).GetBytes(serialPort.ReadExisting());

                if (receivedByte.Length > 0)
                {
                    switch (receivedByte[0])
                    {
                        /* testing communication byte sent by ecobox after first testing communication statement */
                        case 30:

                            // Any 30 counts as proof that the box is connected, whatever operation
                            // is running.
                            isDeviceConnected = true;

                            // A test round consumes exactly one 30 and sends nothing back.
                            if (isTestingCommunication)
                            {
                                isTestingCommunication = false;
                            }
                            else if (isGettingComsumptionFromEcobox)
                            {
                                // Asks for consumption with code 13. The answer arrives as reply
                                // 34.
                                isComsumptionFromEcoboxReceived = false;
                                sendActivateCodeForGettingComsumption();
                            }

                            else if (isBroadcastSendingRegulationActive)
                            {
                                sendActualIntensityUsingBroadcast(actualIntensity);
                            }
                            else if (isGroupSendingRegulationActive)
                            {
                                if (isCodeControlGroupRegulationType)
                                {
                                    sendActualIntensityUsingGroupControlCodeType(actualIntensity, groupID);
                                }
                                else
                                {
                                    sendActualIntensityUsingGroupEcoStreetType(actualIntensity, groupID);
                                }
                            }
                            else if (isIdSendingRegulationActive)
                            {
                                sendActualIntensityUsingId(actualIntensity, lampID);

                            }
                            else if (isWorkingWithGroups)
                            {
                                if (isRemovingAllGroups)
                                {
                                    removeAllGroupsOfBallast(lampID);
                                    lastSentDataTime = DateTime.Now;
                                }
                                else if (isGroupSettingForBallast)
                                {
                                    // setting up and removing all remaining groups from list
                                    if (isAssigningGroups)
                                    {
                                        // The list must hold at least one entry here. An empty
                                        // list throws, and the catch then reports the device as
                                        // disconnected. Groups above 255 wrap in the byte cast.
                                        setUpGroupForBallast(lampID, (byte)groups[0]);
                                        groups.RemoveAt(0);
                                        lastSentDataTime = DateTime.Now;

                                    }
                                    else
                                    {
                                        removeGroupFromBallast(lampID, (byte)groups[0]);
                                        groups.RemoveAt(0);
                                        lastSentDataTime = DateTime.Now;
                                    }
                                }
                            }
                            else if (isIdSettingActive)
                            {
                                setUpIdForBallast(lampID);
                            }
                            else if (isIdChangingActive)
                            {
                                // sending long statements byte by byte
                                if (!isSentStartAddress)
                                {
                                    // The ID change takes three rounds: old low part, old high
                                    // part, then the change command with the new ID. Each round
                                    // needs its own 26/30/28 exchange.
                                    sendOneStatement(250, oldBallastIdStartAddress);
                                }
                                else if (!isSentEndAddress)
                                {
                                    // This handler only ever sets IsSentStartAddress and
                                    // IsSentEndAddress to true. They must be cleared before
                                    // another ID change, or the sequence jumps straight to the
                                    // change command.
                                    sendOneStatement(251, oldBallastIdEndAddress);
                                }
                                else
                                {
                                    // sending changing ID statement
                                    changeIdForBallast(newLampID);
                                }
                            }
                            else if (isWorkingWithReference)
                            {
                                // One flag serves both reference operations; isSavingReference
                                // picks between setting the value and saving it.
                                if (!isSavingReference)
                                    setReference(reference);
                                else
                                    saveReference();
                            }
                           
                            else if (isGettingVersionFromEcobox)
                            {
                                sendActivateCodeForGettingVersionAndID();
                            }
                            break;

                        /* byte signalizing that everything is ok to sent next byte (e.g. ready byte) and signal successful diagnosting statement */    
                        case 28:
                            // A 28 ends a regulation transmission after one value has been sent
                            // and records when it ended.
                            if (isBroadcastSendingRegulationActive)
                            {
                                isBroadcastSendingRegulationActive = false;
                                Application.DoEvents();
                                startTime = System.DateTime.Now;
                            }
                            else if (isGroupSendingRegulationActive)
                            {
                                isGroupSendingRegulationActive = false;
                                Application.DoEvents();
                                startTime = System.DateTime.Now;
                            }
                            else if (isIdSendingRegulationActive)
                            {
                                isIdSendingRegulationActive = false;
                                Application.DoEvents();
                                startTime = System.DateTime.Now;
                            }
                            else if (isWorkingWithGroups)
                            {
                                if (isRemovingAllGroups)
                                {
                                    isRemovingAllGroups = false;
                                    stopProgressBarForSendingIntervals = true;
                                    // MessageBox.Show blocks this handler until the user closes
                                    // it. isEcoboxReady becomes true only after that.
                                    MessageBox.Show("Vymazanie všetkých skupín prebehlo úspešne.", "Ecobox", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else if (isGroupSettingForBallast)
                                {
                                    // Each 28 sends the next queued group. The success message
                                    // appears only once the list is empty.
                                    if (groups.Count > 0)
                                    {
                                        // isEcoboxReady is still false at this point, so the
                                        // readiness wait runs its full 1000 ms. With the 50 ms
                                        // extra and the default 300 ms pause, each group round
                                        // starts about 1.35 s after the previous 28. The box
                                        // stays marked busy for the round just started.
                                        sendStartByteForGroupAssigning();
                                        break;
                                    }
                                    else
                                    {
                                        stopProgressBarForSendingIntervals = true;
                                        if (isAssigningGroups)
                                            MessageBox.Show("Priradenie skupín prebehlo úspešne.", "Ecobox", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        else
                                            MessageBox.Show("Odstránenie skupín prebehlo úspešne.", "Ecobox", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                            else if (isIdSettingActive)
                            {
                                isIdSettingActive = false;
                                MessageBox.Show("Priradenie ID prebehlo úspešne.", "Ecobox", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (isIdChangingActive)
                            {
                                if (!isSentStartAddress)
                                {
                                    isSentStartAddress = true;
                                    // The same 1000 ms readiness wait applies here, so each ID
                                    // part starts roughly 1.15 s after the 28 (1000 + 50 + 100
                                    // ms).
                                    sendStartByteForOneStatement(100);
                                    break;
                                }
                                else if (!isSentEndAddress)
                                {
                                    isSentEndAddress = true;
                                    sendStartByteForOneStatement(100);
                                    break;
                                }
                                else
                                {
                                    isIdChangingActive = false;
                                    MessageBox.Show("Zmena ID prebehla úspešne.", "Ecobox", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else if (isWorkingWithReference)
                            {
                                isWorkingWithReference = false;
                                if (isSavingReference)
                                    MessageBox.Show("Uloženie referencie prebehlo úspešne.", "Ecobox", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else
                                    MessageBox.Show("Nastavenie referencie prebehlo úspešne.", "Ecobox", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            // A 28 that starts no new round marks the box ready, including one
                            // that arrives when no operation flag is set.
                            isEcoboxReady = true;
                            break;

                        /* request to stop sending message actually being sent */
                        case 27:
                            break;

                        /* unsuccessful diagnosting byte, needs to start diagnosting again */
                        case 29:
                            // Readiness is restored first, so the new test round does not wait for
                            // the 1000 ms spin.
                            isEcoboxReady = true;
                            // 300 is the readiness timeout stored for this round, not a delay
                            // before sending.
                            sendStartByteTestComm(300);
                            break;

                        /* end of sequence byte, sent by ecobox when sequence-end code was sent */
                        case 31:
                            // Ends a sequence: it only restores readiness and leaves every
                            // operation flag as it was.
                            isEcoboxReady = true;
                            break;

                        /* byte indicating that 0 coefficient in regulation was sent */
                        case 32:
                            break;

                        /* byte indicating that 1 coefficient in regulation was sent */
                        case 33:
                            break;



                    /* COMMUNICATIONS WITH GETTING PARAMETERS */
                        /* first byte of comsumption communication sent by ecobox */
                        case 34:
                            // Reply layout is 34, high byte, low byte. When fewer than three bytes
                            // arrived, the handler waits 100 ms and appends whatever has come in
                            // since.
                            if (receivedByte.Length < 3)
                            {
                                wait(100);
                                byte[] helpByteArray = Encoding.GetEncoding(1252).GetBytes(serialPort.ReadExisting());

                                receivedByte = receivedByte.Concat(helpByteArray).ToArray();
                            }

                            // A value is taken only when exactly three bytes are in hand, and only
                            // then is the request done. Otherwise the previous consumption value
                            // stays.
                            if (receivedByte.Length == 3)
                            {
                                // For example, bytes 3 and 232 give 3 * 256 + 232 = 1000.
                                consumptionFromEcobox = (Convert.ToInt32(receivedByte[1]) * 256) + Convert.ToInt32(receivedByte[2]);
                                isComsumptionFromEcoboxReceived = true;
                                isGettingComsumptionFromEcobox = false;
                            }
                            break;

                        /* first byte code of getting version and id communication sent by ecobox */
                        case 35:
                            // Reply layout is 35, major, minor. Any further bytes are ignored.
                            if (receivedByte.Length < 3)
                            {
                                wait(100);
                                byte[] helpByteArray = Encoding.GetEncoding(1252).GetBytes(serialPort.ReadExisting());

                                receivedByte = receivedByte.Concat(helpByteArray).ToArray();
                            }

                            if (receivedByte.Length >= 3)
                            {
                                // For example, bytes 2 and 7 give "2.7". The request flag is
                                // cleared only when both bytes were read, so a short reply leaves
                                // it set.
                                versionOfEcoboxSw = receivedByte[1].ToString() + "." + receivedByte[2].ToString();
                                isGettingVersionFromEcobox = false;
                            }
                            break;

                    }
                }
            }
            catch (Exception)
            {
                // device is not connected to Ecobox and data can not be received
                isDeviceConnected = false;

            }
            
        }
    }
}
