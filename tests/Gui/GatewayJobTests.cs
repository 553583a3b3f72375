/*
 * End-to-end tests of the fieldbus gateway page and the manual analogue output adjustment. The
 * module option picks the fieldbus type, which decides the gateway tab's title, its parameter list
 * and what the extra button does. Gateway values go through write, read-back and default, while
 * analogue steps are checked in the indicator's memory with Block.
 */
using System;
using System.Windows.Forms;
using Belsarex.indface2x.Devices;
using Xunit;

namespace indFace2x.Tests.Gui
{
    /// <summary>
    /// The gateway page of a fieldbus module and the manual adjustment of an analogue output.
    /// </summary>
    public class GatewayJobTests
    {
        [Fact]
        public void EthernetGatewayIsWrittenReadBackDefaultedAndFindsOnLan()
        {
            using (var window = new MainWindow("BX25", "--module 4"))
            {
                window.Connect();
                window.Click("btnReadGateway");
                window.Edit("dgGateWay", "[ET1]", "10.1.2.3");
                window.Click("btnWriteGateway");
                Assert.Equal(new byte[] { 3, 2, 1, 10 }, window.Block(47086, 2));
                window.Click("btnDefaultGateway");
                Assert.Equal("192.168.1.120", window.Cell("dgGateWay", "[ET1]"));
                window.Click("btnReadGateway");
                Assert.Equal("10.1.2.3", window.Cell("dgGateWay", "[ET1]"));
                // On Ethernet the button is titled with message 256, and clicking it reports
                // message 74 in the status strip.
                Assert.Equal(GlobalVariable.Message[256], window.Get<Button>("btnFindOnLAN").Text);
                window.Click("btnFindOnLAN");
                Assert.Equal(GlobalVariable.Message[74], window.Get<StatusStrip>("statusStrip1").Items["stripLblDescription"].Text);
            }
        }

        [Fact]
        public void ProfiBusGatewayHasItsOwnListAndAClearButton()
        {
            // Module 1 gives the ProfiBus gateway with its own [PB...] rows.
            using (var window = new MainWindow("BX25", "--module 1"))
            {
                window.Connect();
                Assert.Equal("ProfiBus", window.Get<TabControl>("tabC").TabPages["TabGateway"].Text);
                window.Click("btnReadGateway");
                window.Edit("dgGateWay", "[PB1]", "9");
                window.Click("btnWriteGateway");
                window.Click("btnReadGateway");
                Assert.Equal("9", window.Cell("dgGateWay", "[PB1]"));
                // On ProfiBus the same button is titled with message 171 and clears the [PB1]
                // cell.
                Assert.Equal(GlobalVariable.Message[171], window.Get<Button>("btnFindOnLAN").Text);
                window.Click("btnFindOnLAN");
                Assert.Equal("", window.Cell("dgGateWay", "[PB1]"));
            }
        }

        [Fact]
        public void ManualAnalogueStepsWriteZeroAndSpan()
        {
            // Module 5 brings up the manual analogue group.
            using (var window = new MainWindow("BX25", "--module 5"))
            {
                window.Connect();
                Assert.True(window.Get<GroupBox>("grpManualAnalog").Visible);
                window.Click("rBtnZeroAnalogue");
                window.Click("btnStartAnalogue");
                // The fast step buttons are enabled for the zero adjustment after Start.
                Assert.True(window.Get<GroupBox>("grpFast").Enabled);
                window.Click("btnFastPlusAnalogue");
                window.Click("btnSlowPlusAnalogue");
                window.Click("btnSlowMinusAnalogue");
                // The net result of one fast up, one slow up and one slow down is expected to be
                // 200, read as an Int32 from block 47059.
                Assert.Equal(200, BitConverter.ToInt32(window.Block(47059, 2), 0));
                window.Click("rBtnSpanAnalogue");
                // grpFast is disabled right after switching to span, before Start is pressed
                // again.
                Assert.False(window.Get<GroupBox>("grpFast").Enabled);
                window.Click("btnStartAnalogue");
                window.Click("btnFastPlusAnalogue");
                window.Click("btnFastPlusAnalogue");
                window.Click("btnSlowMinusAnalogue");
                // The span result of two fast ups and one slow down is expected to be 395 at block
                // 47060.
                Assert.Equal(395, BitConverter.ToInt32(window.Block(47060, 2), 0));
            }
        }
    }
}
