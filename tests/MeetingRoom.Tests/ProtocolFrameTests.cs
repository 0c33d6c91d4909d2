/*
 * Checks frames that ProtocolAssembly builds as upper-case hex strings. Each is compared whole
 * with a frame worked out by hand: length, command, unit, GBK payload and the FCFC end.
 */
using NetCommunicate;
using Xunit;

namespace MeetingRoom.Tests
{
    public class ProtocolFrameTests
    {
        [Fact]
        public void ShortMessageFrameCarriesGbkTextPaddedToEvenBytes()
        {
            // "你好A": C4E3 BAC3 41 = 5 bytes, padded with 20 to 6; length 6 + 6 = 12 = 0C.
            Assert.Equal("000C0100" + "0012" + "C4E3BAC34120" + "FCFC", ProtocolAssembly.GetShortMsgCode("你好A", "0012"));
        }

        [Fact]
        public void ShortMessageOverSeventyTwoBytesGivesNoFrame()
        {
            // Thirty-seven '中' make 74 GBK bytes, which is past the 72-byte limit, so no frame is
            // returned.
            Assert.Null(ProtocolAssembly.GetShortMsgCode(new string('中', 37), "0012"));
        }

        [Fact]
        public void UnitIdIsWrittenAsThreeUpperCaseHexDigitsAroundTheAction()
        {
            // 300 = 12C: 1, action, 2C.
            Assert.Equal("00060011102CFCFC", ProtocolAssembly.TurnID(300, true));
            Assert.Equal("00060003052AFCFC", ProtocolAssembly.ReplenishSign(42));
        }

        [Fact]
        public void NameAndOfficeFillSixteenGbkBytesEach()
        {
            string frame = ProtocolAssembly.UpdateNameOffice(ConverHex.ConverToHex(4, 7), ConverHex.ConverToGBK("张三"), ConverHex.ConverToGBK("主任"));
            // Each two-character GBK field takes 4 bytes and is padded with 12 zero bytes (24 hex
            // digits) to 16 bytes.
            Assert.Equal("00260300" + "0007" + "D5C5C8FD" + new string('0', 24) + "D6F7C8CE" + new string('0', 24) + "FCFC", frame);
            Assert.Equal(2 * (2 + 0x26), frame.Length);
        }
    }
}
