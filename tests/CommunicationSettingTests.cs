using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace EController.Tests
{
    public class CommunicationSettingTests
    {
        [Fact]
        public void detectionFindsTheBoxOnListedPortAndReadsItsVersion()
        {
            Environment.SetEnvironmentVariable("SERIAL_PORTS", BoxOnTestPort.PortName);
            CommunicationSetting communicationSetting = new CommunicationSetting("English", "E-Controller", "ECOBOX");
            ComboBox serialPortsComboBox = (ComboBox)communicationSetting.Controls.Find("serialPortsComboBox", true)[0];
            communicationSetting.Show();
            // Waits, pumping messages, until the combo is enabled and holds a port, which is when
            // the accept button is clicked.
            BoxOnTestPort.waitUntil(() => serialPortsComboBox.Enabled && serialPortsComboBox.Items.Count > 0);

            communicationSetting.AcceptButton.PerformClick();

            Assert.Equal(DialogResult.OK, communicationSetting.DialogResult);
            Assert.Equal(BoxOnTestPort.PortName, communicationSetting.SerialPortName);
            Assert.Equal("2.7", communicationSetting.VersionOfEcoboxSW);
        }

        [Fact]
        public void detectionWithNoPortListedFindsNoneAndEndsWhenNotRepeated()
        {
            Environment.SetEnvironmentVariable("SERIAL_PORTS", null);
            CommunicationSetting communicationSetting = new CommunicationSetting("English", "E-Controller", "ECOBOX");
            // Answers No to the question whether to repeat the detection.
            Timer answer = BoxOnTestPort.answerModalForms(DialogResult.No, new List<Form>());
            communicationSetting.Show();
            BoxOnTestPort.waitUntil(() => communicationSetting.SerialPortName != null);
            // The timer keeps answering modal windows until it is stopped, and it ticks only while
            // messages are pumped, here inside waitUntil.
            answer.Stop();

            Assert.Equal("", communicationSetting.SerialPortName);
            Assert.NotEqual(DialogResult.OK, communicationSetting.DialogResult);
        }
    }
}
