/*
 * End-to-end tests of connection settings, connect and disconnect, the live weight display and the
 * Status page, each run against its own MainWindow and simulated indicator. Every test builds a
 * window in a using block, so it is disposed even when an assert fails. Tests that need the
 * indicator call Connect first, then drive buttons by name and check control state. The settings
 * test opens two windows in turn so the second one has to read back what the first one saved.
 */
using System.Windows.Forms;
using Belsarex.indface2x.Devices;
using Xunit;

namespace indFace2x.Tests.Gui
{
    /// <summary>
    /// Connection settings, connect and disconnect, the live display, the Status page and the
    /// indicator commands.
    /// </summary>
    public class DisplayJobTests
    {
        [Fact]
        public void ConnectionSettingsAreSavedAndShownAtTheNextStart()
        {
            // Declared outside both using blocks so the second window can be checked against the
            // port the first one saved.
            int port;
            using (var window = new MainWindow())
            {
                // The saved port is the running indicator's own port, so the connection the second
                // window reads back points at a real endpoint.
                port = window.Indicator.Port;
                // Answer is prepared before the click that opens the dialog; its callback fills
                // the fields and the dialog is closed with OK.
                var answer = MainWindow.Answer("OK", dialog =>
                {
                    MainWindow.Find<RadioButton>(dialog, "rBtnEthernet").Checked = true;
                    MainWindow.Find<TextBox>(dialog, "txtIpNo").Text = "127.0.0.1";
                    MainWindow.Find<NumericUpDown>(dialog, "numPortNo").Value = port;
                });
                window.Click("btnConnection");
                Assert.NotNull(answer());
            }
            // Clearing the static copies forces the second window to show values from the saved
            // settings, not ones left over from the first window.
            GlobalVariable.ipNo = "";
            GlobalVariable.portNo = 0;
            using (var window = new MainWindow("BX25", "", false))
            {
                string ip = null;
                decimal shownPort = 0;
                // Cancel closes the dialog without changes, and the callback only copies what the
                // dialog shows.
                var answer = MainWindow.Answer("Cancel", dialog =>
                {
                    ip = MainWindow.Find<TextBox>(dialog, "txtIpNo").Text;
                    shownPort = MainWindow.Find<NumericUpDown>(dialog, "numPortNo").Value;
                });
                window.Click("btnConnection");
                answer();
                Assert.Equal("127.0.0.1", ip);
                Assert.Equal(port, shownPort);
            }
        }

        [Fact]
        public void ConnectShowsGatewayPagesAndDisconnectClearsTheDisplay()
        {
            using (var window = new MainWindow("BX25", "--module 4"))
            {
                // The module option selects the Ethernet gateway, so the IO page and a gateway
                // page titled Ethernet are expected after connecting.
                window.Connect();
                TabControl tabs = window.Get<TabControl>("tabC");
                Assert.NotNull(tabs.TabPages["TabIO"]);
                Assert.Equal("Ethernet", tabs.TabPages["TabGateway"].Text);
                window.Click("btnDisconnect");
                // After disconnecting, the header label turns dim gray and the display is expected
                // to be empty.
                Assert.Equal(System.Drawing.Color.DimGray, window.Get<Label>("lblDeviceNameHeader").ForeColor);
                Assert.Equal("", window.Display);
            }
        }

        [Fact]
        public void ConnectWithoutTheIndicatorFails()
        {
            using (var window = new MainWindow())
            {
                // The indicator is disposed first, so the connect attempt has nothing to reach and
                // must fail with message 98 while the connected flag stays false.
                window.Indicator.Dispose();
                window.Click("btnConnect");
                Assert.Equal(GlobalVariable.Message[98], window.Get<StatusStrip>("statusStrip1").Items["stripLblDescription"].Text);
                Assert.False(window.Get<bool>("_connectedToDevice"));
            }
        }

        [Fact]
        public void DisplayFollowsWeightDecimalsAndStatusMarks()
        {
            // A raw gross of 15000 with 3 decimals is expected to show as "15.000".
            using (var window = new MainWindow("BX25", "--gross 15000 --decimals 3"))
            {
                window.Connect();
                // Until gets the expected text, and the assert after it fails the test if that
                // text was never reached.
                MainWindow.Until(() => window.Display == "15.000");
                Assert.Equal("15.000", window.Display);
                Assert.True(window.Get<Panel>("pnlDisplayStability").Visible);
                Assert.False(window.Get<Panel>("pnlDisplayZero").Visible);
                // Tare sets the net to zero, so the display reads "0.000" and both the net label
                // and the zero mark become visible.
                window.Click("btnTare");
                MainWindow.Until(() => window.Display == "0.000");
                Assert.True(window.Get<Label>("lblNet").Visible);
                Assert.True(window.Get<Panel>("pnlDisplayZero").Visible);
                // Clear removes the tare, so the display goes back to gross and the net label is
                // hidden.
                window.Click("btnClear");
                MainWindow.Until(() => window.Display == "15.000");
                Assert.False(window.Get<Label>("lblNet").Visible);
                window.Click("btnPrint");
                MainWindow.Until(() => window.Indicator.Output.Contains("print:"));
                // The print output carries the raw count 15000, not the scaled text, and tare 0
                // because it was cleared just before.
                Assert.Contains("print: gross 15000 tare 0", window.Indicator.Output);
                window.Click("btnZero");
                MainWindow.Until(() => window.Display == "0.000");
                Assert.Equal("0.000", window.Display);
            }
        }

        [Fact]
        public void StatusPageShowsTheIndicatorsValues()
        {
            // Gross 2500 with the default decimals is expected to show as "25.00". Inputs 5 is
            // binary 101, so inputs 1 and 3 are set.
            using (var window = new MainWindow("BX25", "--gross 2500 --fw 3.7 --inputs 5"))
            {
                window.Connect();
                // Tare is taken before the Status page opens, so tare and gross both read 25.00.
                window.Click("btnTare");
                window.Get<TabControl>("tabC").SelectedTab = window.Get<TabPage>("TabStatus");
                // The model label is used as the sign that the page has been filled in before its
                // other labels are checked.
                MainWindow.Until(() => window.Get<Label>("lblModelValue").Text == "BX25");
                Assert.Equal("25.00", window.Get<Label>("lblTareValue").Text);
                Assert.Equal("25.00", window.Get<Label>("lblGrossValue").Text);
                Assert.Equal(GlobalVariable.Message[101], window.Get<Label>("lblIndicationValue").Text);
                Assert.Equal(GlobalVariable.Message[103], window.Get<Label>("lblMotionDetectionValue").Text);
                Assert.Equal(GlobalVariable.Message[199], window.Get<Label>("lblCenterOfZeroValue").Text);
                Assert.Equal("3.07", window.Get<Label>("lblFirmwareVersionValue").Text);
                Assert.Equal("01/15/26", window.Get<Label>("lblFirmwareDateValue").Text);
                // Each input's state is read from the colour of pixel (8,8) in its picture box.
                System.Func<string, System.Drawing.Color> shown = box => ((System.Drawing.Bitmap)window.Get<PictureBox>(box).Image).GetPixel(8, 8);
                // With inputs 5, inputs 1 and 3 share one colour and 2 and 4 another, and the two
                // colours must differ.
                Assert.Equal(shown("picInput1"), shown("picInput3"));
                Assert.Equal(shown("picInput2"), shown("picInput4"));
                Assert.NotEqual(shown("picInput1"), shown("picInput2"));
                Assert.Equal("0.00", window.Get<Label>("lblSetpoint1Value").Text);
            }
        }
    }
}
