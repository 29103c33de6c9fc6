/*
 * Scans the serial ports the system reports and tests each one for the device on a background
 * thread, waiting up to 10 seconds per port. Ports that answer go into the drop-down, and the user
 * confirms one with OK. A timer tick starts the scan, which can be repeated from the not-found
 * prompt. The UI thread and the worker share comPortName, isEcobox, isTesting and
 * testCommunicationThread. A worker writes its result only while it is still the current worker.
 * OK reopens the chosen port, reads the version again, and the caller reads SerialPortName and
 * VersionOfEcoboxSW afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;



namespace EController
{
    public class CommunicationSetting : Form
    {
        /// <summary>
        /// Class-style bit OR'ed into the window class in CreateParams, so the form leaves only
        /// through its own Close calls.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;
        private IContainer components = null;

        private ComboBox serialPortsComboBox;
        private Label serialPortLabel;
        private Button OKbutton;
        private Panel panel1;
        private Panel panel2;
        private Label detectionOfEcoboxLabel;
        private ProgressBar progressBar1;
        private Label statusLabel;
        private Label infoMessageForTakingItSeveralMinutesLabel;

        private string deviceName = "ECOBOX";
        private string applicationName = "E-Controller";
        private System.Windows.Forms.Timer startTimerForChooseComPort = new System.Windows.Forms.Timer();
        private String serialPortName;
        /// <summary>
        /// Port the next worker opens; testCommunication reads this field, so it must be set before
        /// the thread starts.
        /// </summary>
        private String comPortName = "";
        private String versionOfEcoboxSW;

        /// <summary>
        /// Result of the latest test, written by the worker and read by the UI thread once
        /// isTesting drops or the wait times out.
        /// </summary>
        private Boolean isEcobox = false;
        private Boolean isTesting = false; // testuje sa Ci je COM port ECOBOXom
        private Boolean isClosedCOMPortsDetecting = false;             // zatvorenie detegovania aktivnych serial portov 
        /// <summary>
        /// Retry counter shared by every caller of getVersionOfEcoboxAndID, on both the worker and
        /// UI threads; it is reset to 0 on success and on giving up.
        /// </summary>
        private int numberOfRepeatedAttemptsToSendEndingSequence = 0;
        private Thread testCommunicationThread;            // worker of the port now under test

        private Languages languageClass;
        private String language;
        /// <summary>
        /// The progress bar sits at the same location and size as the combo box and covers it until
        /// the scan hides the bar. The status label's designer text is only visible once code
        /// replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationSetting));
            this.serialPortsComboBox = new System.Windows.Forms.ComboBox();
            this.serialPortLabel = new System.Windows.Forms.Label();
            this.OKbutton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusLabel = new System.Windows.Forms.Label();
            this.infoMessageForTakingItSeveralMinutesLabel = new System.Windows.Forms.Label();
            this.detectionOfEcoboxLabel = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialPortsComboBox
            // 
            this.serialPortsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.serialPortsComboBox.FormattingEnabled = true;
            this.serialPortsComboBox.Location = new System.Drawing.Point(161, 7);
            this.serialPortsComboBox.Name = "serialPortsComboBox";
            this.serialPortsComboBox.Size = new System.Drawing.Size(93, 21);
            this.serialPortsComboBox.TabIndex = 0;
            // 
            // serialPortLabel
            // 
            this.serialPortLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.serialPortLabel.Location = new System.Drawing.Point(43, 10);
            this.serialPortLabel.Name = "serialPortLabel";
            this.serialPortLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.serialPortLabel.Size = new System.Drawing.Size(112, 13);
            this.serialPortLabel.TabIndex = 5;
            this.serialPortLabel.Text = "Serial port:";
            this.serialPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OKbutton
            // 
            this.OKbutton.BackColor = System.Drawing.SystemColors.Control;
            this.OKbutton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.OKbutton.Location = new System.Drawing.Point(10, 5);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 23);
            this.OKbutton.TabIndex = 7;
            this.OKbutton.Text = "OK";
            this.OKbutton.UseVisualStyleBackColor = false;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::EController.Properties.Resources.backgroundTextureMessageBoxForButtons;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.statusLabel);
            this.panel1.Controls.Add(this.infoMessageForTakingItSeveralMinutesLabel);
            this.panel1.Controls.Add(this.detectionOfEcoboxLabel);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.serialPortsComboBox);
            this.panel1.Controls.Add(this.serialPortLabel);
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(316, 70);
            this.panel1.TabIndex = 9;
            // 
            // statusLabel
            // 
            this.statusLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.statusLabel.ForeColor = System.Drawing.Color.Green;
            this.statusLabel.Location = new System.Drawing.Point(4, 30);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(306, 35);
            this.statusLabel.TabIndex = 9;
            this.statusLabel.Text = "√ Zariadenie ECOBOX nájdene na porte COM12";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.statusLabel.Visible = false;
            // 
            // infoMessageForTakingItSeveralMinutesLabel
            // 
            this.infoMessageForTakingItSeveralMinutesLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infoMessageForTakingItSeveralMinutesLabel.Location = new System.Drawing.Point(6, 48);
            this.infoMessageForTakingItSeveralMinutesLabel.Name = "infoMessageForTakingItSeveralMinutesLabel";
            this.infoMessageForTakingItSeveralMinutesLabel.Size = new System.Drawing.Size(303, 13);
            this.infoMessageForTakingItSeveralMinutesLabel.TabIndex = 10;
            this.infoMessageForTakingItSeveralMinutesLabel.Text = "Táto akcia môže trvať niekoľko minút...";
            this.infoMessageForTakingItSeveralMinutesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // detectionOfEcoboxLabel
            // 
            this.detectionOfEcoboxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.detectionOfEcoboxLabel.Location = new System.Drawing.Point(6, 33);
            this.detectionOfEcoboxLabel.Name = "detectionOfEcoboxLabel";
            this.detectionOfEcoboxLabel.Size = new System.Drawing.Size(303, 13);
            this.detectionOfEcoboxLabel.TabIndex = 7;
            this.detectionOfEcoboxLabel.Text = "Detekcia zariadenia ECOBOX (COM12)";
            this.detectionOfEcoboxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(161, 7);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(93, 21);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::EController.Properties.Resources.backgroundTextureMessageBoxForButtons;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.OKbutton);
            this.panel2.Location = new System.Drawing.Point(113, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(96, 35);
            this.panel2.TabIndex = 10;
            // 
            // CommunicationSetting
            // 
            this.AcceptButton = this.OKbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::EController.Properties.Resources.panelBackgroundBrushedSteelLighter;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(323, 118);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CommunicationSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Communication settings";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }




        /// <summary>
        /// Set from the combo box on OK, or to "" when the user declines a new scan, so the caller
        /// can tell a chosen port from none.
        /// </summary>
        public String SerialPortName 
        {
            get { return serialPortName; }
            set { serialPortName = value; }
        }

        /// <summary>
        /// Written by any successful version read, including the reads during the scan, so it can
        /// hold a value from a scanned port if the read on OK fails.
        /// </summary>
        public String VersionOfEcoboxSW
        {
            get { return versionOfEcoboxSW; }
            set { versionOfEcoboxSW = value; }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public CommunicationSetting(String language, String applicationName, String deviceName)
        {
            InitializeComponent();

            // The tick cannot fire before the message loop runs, so languageClass and the texts
            // below are set before the scan starts despite the timer starting first.
            startTimerForChooseComPort.Interval = 10;
            startTimerForChooseComPort.Tick += new EventHandler(startTimerForChooseComPort_Tick);
            startTimerForChooseComPort.Start();


            this.applicationName = applicationName;       
            languageClass = new Languages();
            languageClass.DeviceName = deviceName;
            this.language = language;
            Text = languageClass.getCommunicationSettingFormTextText(this.language);
            infoMessageForTakingItSeveralMinutesLabel.Text = languageClass.getMessageForThisActionMayTakeSeveralMinutes(language);
            serialPortLabel.Text = languageClass.getSerialPortLabelText(this.language);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CP_NOCLOSE_BUTTON; // toto zakaze zatvaranie mojho custom MessageBoxu
                return cp;
            }
        }
        /*****************************************************
         * OKbutton_Click 
         *****************************************************/
        private void OKbutton_Click(object sender, EventArgs e)
        {

            // OK is enabled only after a scan has found a port and selected index 0, so an item is
            // selected here.
            serialPortName = (string)serialPortsComboBox.SelectedItem;

            Communication comm = new Communication();
            // Same settings as the scan, 9600 baud with 8 data bits, no parity and one stop bit.
            if (comm.Open(serialPortName, 9600, 8, Parity.None, StopBits.One))
            {
                getVersionOfEcoboxAndID(comm);                             // parameter serialPort1 do tejto fcie posielam preto abym ju nemusel definovat v tejto fcii
            }
            // The port is closed and OK returned whether or not Open or the version read
            // succeeded.
            comm.Close();                                                 // a potom s nim deinicilizovat mscomm1
            DialogResult = DialogResult.OK;
            Close();
        }

        /*******************************************************************
        * startTimerForChooseComPort_Tick
        *******************************************************************/
        private void startTimerForChooseComPort_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each Start give exactly one scan; the Yes answer below restarts
            // it for a repeat.
            startTimerForChooseComPort.Stop();

            serialPortsComboBox.Items.Clear();
            serialPortsComboBox.Enabled = false;
            OKbutton.Enabled = false;

            // An empty array skips the loop and leads straight to the not-found prompt.
            string[] ports = SerialPort.GetPortNames();                                 // vypise vsetky dostupne COM porty

            Boolean isAnyPortWithEcobox = false;

            for (int i = 0; i < ports.Length; i++)
            {
                isEcobox = false;
                comPortName = ports[i];

                detectionOfEcoboxLabel.Text = languageClass.getMessageForDetectionOfDeviceEcoboxOnPort(language, comPortName);

                isTesting = true;
                // A new thread per port; as a background thread, a worker still stuck in Open or a
                // read cannot keep the process alive on exit.
                testCommunicationThread = new Thread(new ThreadStart(testCommunication));
                testCommunicationThread.IsBackground = true;
                testCommunicationThread.Start();

                // The UI thread polls every 10 ms for up to 10 seconds, pumping messages so the
                // form keeps repainting while it blocks.
                DateTime timeoutTesting = DateTime.Now;
                while (isTesting)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();

                    // On timeout the worker keeps running but no longer reports, and isEcobox is
                    // read as it stands at that moment.
                    if (DateTime.Now > timeoutTesting.AddSeconds(10))
                        break;
                }


                if (isEcobox)
                {
                    serialPortsComboBox.Items.Add(ports[i]);
                    isAnyPortWithEcobox = true;

                }

                if (isClosedCOMPortsDetecting)
                    break;
            }



            if (isClosedCOMPortsDetecting)
            {
            }
            else if (!isAnyPortWithEcobox)
            {
                progressBar1.Visible = false;
                detectionOfEcoboxLabel.Visible = false;

                statusLabel.Text = languageClass.getMessageForEcoboxDeviceNotFound(language);
                statusLabel.ForeColor = Color.Red;
                statusLabel.Visible = true;


                // Yes restores the progress display and restarts the timer, so the whole handler
                // runs again on the next tick.
                DialogResult dialogResult = MessageBox.Show(languageClass.getMessageForRepeatEcoboxDeviceDetection(language),
                                            applicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    progressBar1.Visible = true;
                    detectionOfEcoboxLabel.Visible = true;
                    statusLabel.Visible = false;
                    startTimerForChooseComPort.Start();
                }
                else
                {
                    // Closing here leaves DialogResult unset, and the empty name tells the caller
                    // no port was chosen.
                    serialPortName = "";
                    Close();
                }

            }
            else
            {
                progressBar1.Visible = false;
                detectionOfEcoboxLabel.Visible = false;
                // The first port that answered is preselected, and its name goes into the found
                // message.
                serialPortsComboBox.SelectedIndex = 0; // vyberiem prvu polozku z boxu pokial tam nejaka je
                statusLabel.Text = languageClass.getMessageForEcoboxDeviceFoundOnPort(language, serialPortsComboBox.Items[0].ToString());
                statusLabel.ForeColor = Color.Green;
                statusLabel.Visible = true;
                serialPortsComboBox.Enabled = true;
                OKbutton.Enabled = true;
            }
        }




        /// <summary>
        /// Runs on the worker thread and reports back only through isEcobox and isTesting, and only
        /// while it is the worker of the port under test. A failed Open or any exception counts as
        /// no device.
        /// </summary>
        private void testCommunication()
        {
            Boolean isEcoboxOnPort;
            Communication comm = new Communication();
            try
            {
                // An Open that returns false counts as no device, without an exception.
                if (comm.Open(comPortName, 9600, 8, Parity.None, StopBits.One) == true)
                {
                    comm.IsTestingCommunication = true;
                    // The reply is not awaited directly; after a fixed 500 ms sleep,
                    // IsDeviceConnected is read as it stands.
                    comm.sendStartByteTestComm(400);
                        // posielam start byte typu 3 pre testovanie komunikacie
                    Thread.Sleep(500);

                    // The version is requested only after the start byte was answered, which is
                    // what this method treats as a device being present.
                    Boolean isConnected = comm.IsDeviceConnected;
                    if (isConnected)
                        isConnected = getVersionOfEcoboxAndID(comm); // najskor testujem iba na start byte 
                    // lebo by pri nevyplnenom poli verzie rady sprava nic  falo by esee fci returnCommandSequenceEnded

                    comm.Close();
                    isEcoboxOnPort = isConnected;
                }
                else
                {
                    isEcoboxOnPort = false;
                }
            }
            catch (Exception)
            {
                // Closing in the catch covers exceptions thrown after Open succeeded.
                comm.Close();
                isEcoboxOnPort = false;
            }
            // A worker that outlived its 10-second timeout finds this field already pointing at
            // the next port's worker and drops its result. Without the check, a late false could
            // overwrite the current port's isEcobox or end its wait early.
            if (testCommunicationThread == Thread.CurrentThread)
            {
                isEcobox = isEcoboxOnPort;
                isTesting = false;
            }

        }

        /*******************************************************************
         * detectEcoboxOnCOMPort
         *******************************************************************/
        private void detectEcoboxOnCOMPort(String comPortName)
        {
            serialPortsComboBox.Enabled = false;
            OKbutton.Enabled = false;
            isEcobox = false;

            detectionOfEcoboxLabel.Text = languageClass.getMessageForDetectionOfDeviceEcoboxOnPort(language, comPortName);
            progressBar1.Visible = true;
            detectionOfEcoboxLabel.Visible = true;
            statusLabel.Visible = false;

            // The parameter hides the field, so the field must be copied explicitly for
            // testCommunication to open this port.
            this.comPortName = comPortName;
            isTesting = true;
            testCommunicationThread = new Thread(new ThreadStart(testCommunication));
            // This thread is started without IsBackground, unlike the scan's workers.
            testCommunicationThread.Start();

            DateTime timeoutTesting = DateTime.Now;
            while (isTesting)
            {
                Thread.Sleep(10);
                Application.DoEvents();

                if (DateTime.Now > timeoutTesting.AddSeconds(10))
                    break;
            }

            if (isEcobox)
            {
                progressBar1.Visible = false;
                detectionOfEcoboxLabel.Visible = false;
                statusLabel.Visible = true;
                statusLabel.Text = languageClass.getMessageForEcoboxDeviceFoundOnPort(language, comPortName);
                statusLabel.ForeColor = Color.Green;
            }
            else
            {
                progressBar1.Visible = false;
                detectionOfEcoboxLabel.Visible = false;
                statusLabel.Visible = true;
                statusLabel.Text = languageClass.getMessageForEcoboxDeviceNotFoundOnPort(language, comPortName);
                statusLabel.ForeColor = Color.Red;
            }

            serialPortsComboBox.Enabled = true;
            OKbutton.Enabled = true;
        }

        /***********************************************************
         * wait
         ***********************************************************/
        private void wait(int miliseconds)
        {
            // For example, wait(300) returns about 300 ms later, having slept in 10 ms steps and
            // called DoEvents between them.
            DateTime cur_time = DateTime.Now.AddMilliseconds(miliseconds);
            while (cur_time > DateTime.Now)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }
        }

        // ziskavanie verzie a ID z ECOBOXu 
        private Boolean getVersionOfEcoboxAndID(Communication comm)
        {


            // The code sets the flag before sending and, after 300 ms, treats it having turned
            // false as a received version that VersionOfEcoboxSw then holds.
            comm.IsGettingVersionFromEcobox = true;
            comm.sendStartByteTestComm(200);
                // posielam start byte typu 2 pre ziskavanie verzie z ECOBOXu

            wait(300);

             

            if (comm.IsGettingVersionFromEcobox == false)
            {
                versionOfEcoboxSW = comm.VersionOfEcoboxSw;
                numberOfRepeatedAttemptsToSendEndingSequence = 0;
                return true;
            }
            else
            {
                // Trace: starting from 0, failures raise the counter to 1 and then 2, each
                // followed by a retry. The third failure makes it 3, which resets it to 0 and
                // returns false, so one call makes at most three attempts, about 900 ms of
                // waiting.
                numberOfRepeatedAttemptsToSendEndingSequence++;
                if (numberOfRepeatedAttemptsToSendEndingSequence <= 2)
                {
                    return getVersionOfEcoboxAndID(comm);
                }
                numberOfRepeatedAttemptsToSendEndingSequence = 0;
                return false;
            }
        }

    }
}
