/*
 * Checks the ToolsGUI conversions between grid values and the byte image of a device block. Each
 * Parameter row takes its text from tempValue, UpdateParameterTemp encodes it into the bytes of
 * the block, and ReadDevice turns the block read back from the indicator into currentValue texts.
 * Several conversions read static GlobalVariable settings such as decimalPoint and highResolution,
 * and also the current culture. The tests therefore set these first and put them back in finally
 * blocks, because other tests share the same statics.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Belsarex.indface2x.Devices;
using Belsarex.indFace2x.GUI;
using Xunit;

namespace indFace2x.Tests.Gui
{
    /// <summary>
    /// The encodings that the grids read from and write to the device blocks.
    /// </summary>
    public class ToolsGuiTests
    {
        /// <summary>
        /// Every row sits in the same 20-word block at 47080; first and last give its byte span
        /// there, and value becomes the tempValue to encode.
        /// </summary>
        static Parameter P(string format, int first, int last, string value)
        {
            return new Parameter("p", "[p]", 47080, "", "", "p", true, first, last, 20, format, 0, 0) { tempValue = value };
        }

        /// <summary>
        /// The nine rows use consecutive byte spans, so one block holds all of them and a single
        /// write and read cover every format.
        /// </summary>
        static readonly Parameter[] rows =
        {
            P("Time", 1, 3, "23:59:58"), P("Byte", 4, 5, "513"), P("SPByte", 6, 9, "70000"), P("ByteTekNokta", 10, 11, "12,3"), P("Char", 12, 15, "AB"),
            P("Date", 16, 18, "31.12.26"), P("Ip", 19, 22, "10.1.2.3"), P("Bit", 23, 3, "1"), P("ByteDecimal", 24, 27, "1.5")
        };

        static DataGridView Grid()
        {
            var dg = new DataGridView { ColumnCount = 3, AllowUserToAddRows = false };
            // Each grid row holds the Parameter object in column 0 and its name in column 1,
            // leaving column 2 empty.
            foreach (Parameter p in rows) dg.Rows.Add(p, p.Name, "");
            return dg;
        }

        [Fact]
        public void ValuesWrittenIntoABlockReadBackTheSame()
        {
            using (var indicator = new IndicatorFixture())
            {
                // decimalPoint is saved and set to 4, the setting under which ByteDecimal "1.5"
                // reads back as "1.50".
                byte dp = GlobalVariable.decimalPoint;
                GlobalVariable.decimalPoint = 4;
                GlobalVariable.address = 1;
                GlobalVariable.pathExe = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
                GlobalVariable.multiScale = false;
                GlobalVariable.comeFromBackup = true;
                var link = new ModBusDll.ModBusDll { BaglantıTipi = ModBusDll.Baglantı.Ethernet, Ip_No = "127.0.0.1", Ip_Port = indicator.Port, CihazAdresi = 1 };
                link.Open();
                try
                {
                    var block = new DeviceValues(40) { Address = 47080, WordSize = 20 };
                    var list = new List<DeviceValues> { block };
                    // Encoding needs no grid or window here, so the first two arguments are null,
                    // and each row writes its bytes into the block in list.
                    foreach (Parameter p in rows) ToolsGUI.UpdateParameterTemp(null, null, link, list, p);
                    Assert.Equal(new byte[] { 0x58, 0x59, 0x23, 1, 2, 0, 1, 0x11, 0x70, 123, 0 }, new ArraySegment<byte>(block.ByteValue, 0, 11));
                    // The expected slices skip indices 11 to 14, the four bytes of the Char row.
                    Assert.Equal(new byte[] { 0x31, 0x12, 0x26, 3, 2, 1, 10, 4 }, new ArraySegment<byte>(block.ByteValue, 15, 8));
                    link.CihazYaz(47080, 20, block.ByteValue);
                    // Clearing currentValue makes every value checked below come from the device
                    // read.
                    foreach (Parameter p in rows) p.currentValue = null;
                    var device = new BX25();
                    Assert.True(ToolsGUI.ReadDevice(Grid(), device, link, "setpoint", null));
                    // The Char row keeps all four bytes of its span, so "AB" comes back padded
                    // with two zero characters.
                    Assert.Equal(new[] { "23:59:58", "513", "70000", "12,3", "AB\0\0", "31.12.26", "10.1.2.3", "1", "1.50" }, Array.ConvertAll(rows, p => p.currentValue));
                    Assert.Single(device.SetpointDeviceValuesList);
                    link.CihazAdresi = 2;
                    // With the link pointed at device address 2 the read returns false, and it
                    // also returns false once the link is closed.
                    Assert.False(ToolsGUI.ReadDevice(Grid(), device, link, "setpoint", null));
                    link.Close();
                    Assert.False(ToolsGUI.ReadDevice(Grid(), device, link, "setpoint", null));
                }
                finally
                {
                    GlobalVariable.decimalPoint = dp;
                    GlobalVariable.comeFromBackup = false;
                }
            }
        }

        [Fact]
        public void EmptyDateIsTodayAndDecimalWeightsFollowCultureAndHighResolution()
        {
            byte dp = GlobalVariable.decimalPoint;
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            GlobalVariable.decimalPoint = 4;
            try
            {
                var block = new DeviceValues(40) { Address = 47080, WordSize = 20 };
                var list = new List<DeviceValues> { block };
                ToolsGUI.UpdateParameterTemp(null, null, null, list, P("Date", 1, 3, ""));
                // An empty Date value encodes today: each two-digit day, month and year text is
                // read as hex digits, so day 31 becomes byte 0x31.
                Assert.Equal(new[] { "dd", "MM", "yy" }.Select(f => Convert.ToByte(DateTime.Today.ToString(f), 16)), new ArraySegment<byte>(block.ByteValue, 0, 3));
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                ToolsGUI.UpdateParameterTemp(null, null, null, list, P("ByteDecimal", 4, 7, "1,5"));
                // Position 4 maps to byte index 3. With decimalPoint 4 the text "1,5" is stored as
                // 150, and with highResolution on "1.5" is stored as 1500, one more decimal digit.
                Assert.Equal(150, BitConverter.ToInt32(block.ByteValue, 3));
                GlobalVariable.highResolution = true;
                ToolsGUI.UpdateParameterTemp(null, null, null, list, P("ByteDecimal", 4, 7, "1.5"));
                Assert.Equal(1500, BitConverter.ToInt32(block.ByteValue, 3));
            }
            finally
            {
                GlobalVariable.decimalPoint = dp;
                GlobalVariable.highResolution = false;
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void WeightFormatChecksumAndNames()
        {
            Assert.Equal("123.45", ToolsGUI.weightFormat(12345, 4));
            GlobalVariable.highResolution = true;
            // The same raw 12345 gets two decimals normally and three with highResolution, and
            // none when the second argument is 2.
            Assert.Equal("12.345", ToolsGUI.weightFormat(12345, 4));
            GlobalVariable.highResolution = false;
            Assert.Equal("12345", ToolsGUI.weightFormat(12345, 2));
            byte[] record = { 10, 20, 0 };
            ToolsGUI.CheckSum(record);
            // CheckSum writes its result into the last byte, 225 for the bytes 10 and 20.
            Assert.Equal(225, record[2]);
            Assert.Equal(GlobalVariable.Message[105], ToolsGUI.ModelName(146));
            // ModelName also sets deviceString, which is checked here.
            Assert.Equal("BX24", GlobalVariable.deviceString);
            Assert.Equal(" ", ToolsGUI.ModulName(11));
        }
    }
}
