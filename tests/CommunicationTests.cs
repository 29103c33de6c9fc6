using System;
using System.Collections.Generic;
using Xunit;

namespace EController.Tests
{
    /// <summary>
    /// Each operation driven through Communication as the main window drives it, with the bytes
    /// that reach the box.
    /// </summary>
    public class CommunicationTests
    {
        /// <summary>
        /// The mode and the dimming code are set before capture starts, so the returned lines hold
        /// only the packets that setTarget causes; open also asserts that the port opened.
        /// </summary>
        private static string[] dim(bool isPvrCode, byte code, Action<Communication> setTarget)
        {
            Communication communication = BoxOnTestPort.open();
            communication.IsPvrCode = isPvrCode;
            communication.ActualIntensity = code;
            return BoxOnTestPort.packetsOf(delegate { setTarget(communication); });
        }

        [Fact]
        public void dimmingOfAllBallastsSendsBroadcast()
        {
            string[] packets = dim(false, 102, delegate (Communication communication)
            {
                communication.IsBroadcastSendingRegulationActive = true;
                communication.sendStartByteForBroadcastRegulation();
                BoxOnTestPort.waitUntil(() => !communication.IsBroadcastSendingRegulationActive);
            });
            Assert.Equal(new[] { "COMT <- 26", "COMT <- 12 255 102" }, packets);
        }

        [Theory]
        [InlineData(true, "COMT <- 17 3 102")]
        [InlineData(false, "COMT <- 4 242 0 3 102")]
        public void dimmingOfGroupSendsTheChosenCodewordType(bool isCodeControlGroupRegulationType, string command)
        {
            string[] packets = dim(false, 102, delegate (Communication communication)
            {
                communication.IsCodeControlGroupRegulationType = isCodeControlGroupRegulationType;
                communication.GroupID = 3;
                communication.IsGroupSendingRegulationActive = true;
                communication.sendStartByteForGroupRegulation();
                BoxOnTestPort.waitUntil(() => !communication.IsGroupSendingRegulationActive);
            });
            Assert.Equal(new[] { "COMT <- 26", command }, packets);
        }

        [Theory]
        [InlineData(false, 102, "COMT <- 5 250 44 251 1 247 102")]
        [InlineData(true, 25, "COMT <- 5 250 217 251 137 247 179")]
        public void dimmingOfOneBallastSendsItsIdPlainOrPvrCoded(bool isPvrCode, byte code, string command)
        {
            // In the plain packet, ID 300 appears as 44 and 1, since 300 = 1 × 256 + 44, with the
            // code 102 last; the PVR case uses code 25, and its ID and code bytes differ.
            string[] packets = dim(isPvrCode, code, delegate (Communication communication)
            {
                communication.LampID = 300;
                communication.IsIdSendingRegulationActive = true;
                communication.sendStartByteForIdRegulation();
                BoxOnTestPort.waitUntil(() => !communication.IsIdSendingRegulationActive);
            });
            Assert.Equal(new[] { "COMT <- 26", command }, packets);
        }

        private static string[] workWithGroups(bool isPvrCode, Action<Communication> setGroups)
        {
            // PVR is set before capture, and the helper returns once StopProgressBarForSending
            // turns true.
            Communication communication = BoxOnTestPort.open();
            communication.IsPvrCode = isPvrCode;
            return BoxOnTestPort.packetsOf(delegate
            {
                communication.LampID = 5;
                communication.IsWorkingWithGroups = true;
                communication.StopProgressBarForSending = false;
                setGroups(communication);
                communication.sendStartByteForGroupAssigning();
                BoxOnTestPort.waitUntil(() => communication.StopProgressBarForSending);
            });
        }

        [Fact]
        public void assigningOfGroupsSendsOneRoundForEachGroup()
        {
            // Two groups give two rounds, each with its own start byte and a packet ending in its
            // group, 3 and then 4; LampID 5 appears as 5 and 0.
            string[] packets = workWithGroups(false, delegate (Communication communication)
            {
                communication.Groups = new List<int> { 3, 4 };
                communication.IsGroupSettingForBallast = true;
                communication.IsAssigningGroups = true;
            });
            Assert.Equal(new[] { "COMT <- 26", "COMT <- 1 250 5 251 0 249 3", "COMT <- 26", "COMT <- 1 250 5 251 0 249 4" }, packets);
        }

        [Fact]
        public void erasingOfGroupsSendsPvrCodedRemovals()
        {
            // Erasing uses command byte 3 where assigning uses 1, and with PVR coding the bytes
            // after it differ from the plain form.
            string[] packets = workWithGroups(true, delegate (Communication communication)
            {
                communication.Groups = new List<int> { 3 };
                communication.IsGroupSettingForBallast = true;
                communication.IsAssigningGroups = false;
            });
            Assert.Equal(new[] { "COMT <- 26", "COMT <- 3 250 139 251 129 246 135" }, packets);
        }

        [Fact]
        public void erasingOfAllGroupsSendsOneRemoval()
        {
            // Only IsRemovingAllGroups is set, and a single packet with command byte 2 follows the
            // start byte.
            string[] packets = workWithGroups(false, delegate (Communication communication)
            {
                communication.IsRemovingAllGroups = true;
            });
            Assert.Equal(new[] { "COMT <- 26", "COMT <- 2 250 5 251 0 248 1" }, packets);
        }

        [Theory]
        [InlineData(false, "COMT <- 9 245 96 250 7 251 0")]
        [InlineData(true, "COMT <- 9 245 129 250 143 251 129")]
        public void assigningOfIdSendsTheId(bool isPvrCode, string command)
        {
            Communication communication = BoxOnTestPort.open();
            communication.IsPvrCode = isPvrCode;
            string[] packets = BoxOnTestPort.packetsOf(delegate
            {
                communication.LampID = 7;
                communication.IsIdSettingActive = true;
                communication.sendStartByteForIdAssigning();
                BoxOnTestPort.waitUntil(() => !communication.IsIdSettingActive);
            });
            Assert.Equal(new[] { "COMT <- 26", command }, packets);
        }

        [Fact]
        public void changingOfIdSendsOldIdPartsThenNewId()
        {
            Communication communication = BoxOnTestPort.open();
            string[] packets = BoxOnTestPort.packetsOf(delegate
            {
                // Old ID 300 goes out in two rounds, 44 and then 1, and then the new ID 12 follows
                // as 12 and 0, each round opened by its own start byte.
                communication.makeOldIdStartAndEndBallastIdParts(300);
                communication.NewLampID = 12;
                communication.IsSentStartAddress = false;
                communication.IsSentEndAddress = false;
                communication.IsIdChangingActive = true;
                communication.sendStartByteForOneStatement(communication.PauseBeforeSendingStartByte);
                BoxOnTestPort.waitUntil(() => !communication.IsIdChangingActive);
            });
            Assert.Equal(new[] { "COMT <- 26", "COMT <- 17 250 44", "COMT <- 26", "COMT <- 17 251 1", "COMT <- 26", "COMT <- 9 245 82 250 12 251 0" }, packets);
        }

        [Theory]
        [InlineData(false, false, "COMT <- 6 253 10")]
        [InlineData(true, false, "COMT <- 6 253 149")]
        [InlineData(true, true, "COMT <- 7 252 173")]
        public void workingWithReferenceSetsOrSavesIt(bool isPvrCode, bool isSavingReference, string command)
        {
            // Saving uses command 7 where setting uses 6; the plain setting carries the reference
            // 10 itself.
            Communication communication = BoxOnTestPort.open();
            communication.IsPvrCode = isPvrCode;
            string[] packets = BoxOnTestPort.packetsOf(delegate
            {
                communication.Reference = 10;
                communication.IsSavingReference = isSavingReference;
                communication.IsWorkingWithReference = true;
                communication.sendStartByteWorkingWithReference();
                BoxOnTestPort.waitUntil(() => !communication.IsWorkingWithReference);
            });
            Assert.Equal(new[] { "COMT <- 26", command }, packets);
        }

        [Fact]
        public void consumptionRequestLeavesTheValueOfReply34()
        {
            Communication communication = BoxOnTestPort.open();
            communication.ActualIntensity = 102;
            communication.IsBroadcastSendingRegulationActive = true;
            communication.sendStartByteForBroadcastRegulation();
            BoxOnTestPort.waitUntil(() => !communication.IsBroadcastSendingRegulationActive);

            communication.IsGettingComsumptionFromEcobox = true;
            string[] packets = BoxOnTestPort.packetsOf(delegate
            {
                communication.sendStartByteTestComm(300);
                BoxOnTestPort.waitUntil(() => !communication.IsGettingComsumptionFromEcobox);
            });
            Assert.Equal(new[] { "COMT <- 26", "COMT <- 13" }, packets);
            // The box stand-in draws 1000 W at 255, so 400 W at 102: bytes 1 and 144.
            Assert.Equal(400, communication.ConsumptionFromEcobox);
            Assert.True(communication.IsComsumptionFromEcoboxReceived);
        }

        [Fact]
        public void consumptionReplyInTwoPartsIsWaitedFor()
        {
            Communication communication = BoxOnTestPort.open();
            communication.IsGettingComsumptionFromEcobox = true;
            communication.IsComsumptionFromEcoboxReceived = false;

            BoxOnTestPort.receiveInTwoParts(communication, new byte[] { 34, 1 }, new byte[] { 144 });

            // 400 = 1 × 256 + 144, so the handler must have read the late byte too.
            Assert.Equal(400, communication.ConsumptionFromEcobox);
            Assert.True(communication.IsComsumptionFromEcoboxReceived);
        }
    }
}
