/*
 * Checks the register conversions in both directions. Register arrays are decoded with
 * ConversionTool.DecodeModBusValue into the text a user sees. Typed text is encoded through an
 * AutoModbusAction built on a write define of the given register count. Text a format cannot parse
 * must be refused. The encoding test sets the thread's culture to en-US for its duration, so the
 * expected texts do not depend on the machine's culture.
 */
using System.Globalization;
using PelbeLix.supported_nodes;
using Xunit;

namespace PelbeLix.Tests
{
    /// <summary>
    /// The format names the node classes use decode as the formats they stand for, and what
    /// a user types is encoded back into the same registers.
    /// </summary>
    public class ConversionToolTests
    {
        /// <summary>
        /// Two-register values are given low word first: {0x0000, 0x41AC} is the single-precision
        /// pattern 0x41AC0000, which is 21.5, and {0x5678, 0x1234} reads as 0x12345678, which is
        /// 305419896. For f88, -384 is 0xFE80, and as signed 8.8 fixed point that is -384 / 256 =
        /// -1.5. The timestamp 0x00015180 is 86400 seconds, one day after the Unix epoch, shown day
        /// first.
        /// </summary>
        [Theory]
        [InlineData(RegisterValueFormat.FLOAT32, new short[] { 0x0000, 0x41AC }, "21.5")]
        [InlineData(RegisterValueFormat.f88, new short[] { -384 }, "-1.5")]
        [InlineData(RegisterValueFormat.I16_1DGT, new short[] { -215 }, "-21.5")]
        [InlineData(RegisterValueFormat.SINT16, new short[] { -2 }, "-2")]
        [InlineData(RegisterValueFormat.SINT8, new short[] { 0x00FF }, "-1")]
        [InlineData(RegisterValueFormat.Dec32, new short[] { 0x5678, 0x1234 }, "305419896")]
        [InlineData(RegisterValueFormat.Flags, new short[] { -1 }, "0xFFFF")]
        [InlineData(RegisterValueFormat.HEX8, new short[] { 0x5678, 0x1234 }, "0x12345678")]
        [InlineData(RegisterValueFormat.STR, new short[] { 0x4142, 0x4300 }, "ABC")]
        [InlineData(RegisterValueFormat.U8_U8, new short[] { 0x1A2B }, "1A 2B ")]
        [InlineData(RegisterValueFormat.IpAddress, new short[] { 0x0102, 0x0A00 }, "10.0.1.2")]
        [InlineData(RegisterValueFormat.Timestamp, new short[] { 0x5180, 0x0001 }, "02-01-70 00:00:00")]
        public void AliasesDecodeAsTheirFormat(RegisterValueFormat format, short[] registers, string shown)
        {
            Assert.Equal(shown, ConversionTool.DecodeModBusValue(registers, format));
        }

        [Theory]
        [InlineData(RegisterValueFormat.Float, 2, "21.5", new short[] { 0x0000, 0x41AC })]
        [InlineData(RegisterValueFormat.f88, 2, "-1.5", new short[] { -384 })]
        [InlineData(RegisterValueFormat.I16_1DGT, 1, "-21,5", new short[] { -215 })]
        [InlineData(RegisterValueFormat.UINT32, 2, "0x12345678", new short[] { 0x5678, 0x1234 })]
        [InlineData(RegisterValueFormat.HEX16, 1, "0xFFFF", new short[] { -1 })]
        [InlineData(RegisterValueFormat.Text, 2, "ABC", new short[] { 0x4142, 0x4300 })]
        [InlineData(RegisterValueFormat.IpAddress, 2, "10.0.1.2", new short[] { 0x0102, 0x0A00 })]
        [InlineData(RegisterValueFormat.HexArray, 1, "1A 2B", new short[] { 0x1A2B })]
        [InlineData(RegisterValueFormat.Timestamp, 2, "02-01-70 00:00:00", new short[] { 0x5180, 0x0001 })]
        public void TypedTextIsEncodedInTheRegisterFormat(RegisterValueFormat format, int length, string typed, short[] registers)
        {
            // CurrentCulture belongs to this thread; it is put back in finally so that a failing
            // assertion does not leave en-US set for later tests.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // A date is typed day first, as it shows, also where the culture puts the month first.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                AutoModbusAction action = new AutoModbusAction { define = new ModBusRegisterDefine(RegisterAccessRights.Write, 40000, length, "value", format) };
                // SetSendData reports whether the text parsed. GetSendData then gives the
                // registers in the same low-word-first order the decode test uses.
                Assert.True(action.SetSendData(typed));
                Assert.Equal(registers, action.GetSendData());
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Theory]
        [InlineData(RegisterValueFormat.Float, "warm")]
        [InlineData(RegisterValueFormat.IpAddress, "10.0.1.x")]
        [InlineData(RegisterValueFormat.MacAddress, "00:11:22:33:44:55")]
        public void TextThatDoesNotParseIsRefused(RegisterValueFormat format, string typed)
        {
            // Each case uses a two-register define, and SetSendData must return false rather than
            // throw.
            AutoModbusAction action = new AutoModbusAction { define = new ModBusRegisterDefine(RegisterAccessRights.Write, 40000, 2, "value", format) };
            Assert.False(action.SetSendData(typed));
        }
    }
}
