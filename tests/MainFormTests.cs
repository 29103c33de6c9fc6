/*
 * Builds the main window without showing it and works its controls as a user would, reading them
 * from private fields by reflection: choosing a language, the PC speed and the power input, and
 * sending with no box behind any port.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EController.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// GetField returns null for an unknown name, so a renamed field makes the test fail with a
        /// NullReferenceException.
        /// </summary>
        private static T field<T>(MainForm mainForm, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mainForm);
        }

        [Fact]
        public void choosingOfLanguageChangesEveryCaption()
        {
            MainForm mainForm = new MainForm();
            // The ID is set before the language is chosen, so both ID captions must carry 7 after
            // the change.
            field<NumericUpDown>(mainForm, "lampIDNumericUpDown").Value = 7;

            field<ToolStripMenuItem>(mainForm, "englishToolStripMenuItem").PerformClick();

            Assert.Equal("Send command", field<Button>(mainForm, "sendRegulationButton").Text);
            Assert.Equal("Assigning of ID: 7", field<Label>(mainForm, "idAssigningLabel").Text);
            Assert.Equal("Change of ID 7 to ID:", field<Label>(mainForm, "changeIdLabel").Text);
            Assert.Equal("Settings", field<ToolStripMenuItem>(mainForm, "settingsToolStripMenuItem").Text);
            Assert.Equal("Device ECOBOX not connected", field<ToolStripStatusLabel>(mainForm, "statusLabel").Text);
            Assert.True(field<ToolStripMenuItem>(mainForm, "englishToolStripMenuItem").Checked);
            Assert.False(field<ToolStripMenuItem>(mainForm, "slovakToolStripMenuItem").Checked);
        }

        [Fact]
        public void lowPerformancePCLengthensThePauseBeforeStartByte()
        {
            MainForm mainForm = new MainForm();
            Communication communication = field<Communication>(mainForm, "communication");

            field<ToolStripMenuItem>(mainForm, "inefficientPCToolStripMenuItem").PerformClick();
            // Choosing the inefficient PC sets 600 and unchecks the other item, and clicking that
            // item brings back 300.
            Assert.Equal(600, communication.PauseBeforeSendingStartByte);
            Assert.False(field<ToolStripMenuItem>(mainForm, "powerfullPCToolStripMenuItem").Checked);

            field<ToolStripMenuItem>(mainForm, "powerfullPCToolStripMenuItem").PerformClick();
            Assert.Equal(300, communication.PauseBeforeSendingStartByte);
        }

        [Fact]
        public void dimmingCodeScalesPowerInputToBallastOrPvrRange()
        {
            MainForm mainForm = new MainForm();
            Label dimmingCodeValueLabel = field<Label>(mainForm, "dimmingCodeValueLabel");

            field<NumericUpDown>(mainForm, "powerInputNumericUpDown").Value = 40;
            // 102 matches 40 percent of 255, and the track bar follows the numeric box; with PVR
            // chosen, the same input shows 25.
            Assert.Equal("102", dimmingCodeValueLabel.Text);
            Assert.Equal(40, field<TrackBar>(mainForm, "powerInputTrackBar").Value);

            field<RadioButton>(mainForm, "pvrRadioButton").Checked = true;
            Assert.Equal("25", dimmingCodeValueLabel.Text);
        }

        [Fact]
        public void operationThatTheBoxDoesNotAnswerEndsAndDetectionRunsAgain()
        {
            // With no port listed, nothing answers, so the send has to end by itself. The timer
            // answers No to each question and records every modal window, but it leaves
            // CommunicationSetting to close by itself.
            Environment.SetEnvironmentVariable("SERIAL_PORTS", null);
            MainForm mainForm = new MainForm();
            Communication communication = field<Communication>(mainForm, "communication");
            List<Form> seen = new List<Form>();
            Timer answer = BoxOnTestPort.answerModalForms(DialogResult.No, seen);

            // The window is not shown, so its button is clicked through its handler.
            typeof(MainForm).GetMethod("sendRegulationButton_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(mainForm, new object[] { null, EventArgs.Empty });
            // Invoke returns only once the handler has returned; the modal windows ran their own
            // message loops in the meantime, and that is where the timer ticked.
            answer.Stop();

            Assert.False(communication.IsBroadcastSendingRegulationActive);
            Assert.True(mainForm.Enabled);
            Assert.Contains(seen, form => form is CommunicationSetting);
        }
    }
}
