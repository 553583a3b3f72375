/*
 * Checks the SetPoints and IO pages the same way as the Parameters page: read from the connected
 * indicator, edit cells, write, clear and read back, and for IO also restore defaults. The
 * setpoint test also follows the written value onto the status tab. The naming test shows that
 * parameter rows [311] and [312] decide which names label the setpoint grid, a status label and a
 * memory tab. Those names are taken from comma-separated entries of the message table.
 */
using System.Windows.Forms;
using Belsarex.indface2x.Devices;
using Xunit;

namespace indFace2x.Tests.Gui
{
    /// <summary>
    /// The SetPoints and IO pages.
    /// </summary>
    public class SetpointIoJobTests
    {
        [Fact]
        public void SetpointWithDecimalsIsWrittenReadBackAndShownOnStatus()
        {
            using (var window = new MainWindow())
            {
                window.Connect();
                window.Click("btnReadSetPoint");
                window.Edit("dgSetPoint", "[SP1]", "12.5");
                // An entered "12.5" is shown at once with two decimals, and after the round trip
                // through the device the same value comes back as "12,50".
                Assert.Equal("12.50", window.Cell("dgSetPoint", "[SP1]"));
                window.Click("btnWriteSetPoint");
                window.Click("btnClearSetPoint");
                window.Click("btnReadSetPoint");
                Assert.Equal("12,50", window.Cell("dgSetPoint", "[SP1]"));
                // Selecting the status tab lets the status label be checked, and Until waits until
                // the label shows the written value before the assertion runs.
                window.Get<TabControl>("tabC").SelectedTab = window.Get<TabPage>("TabStatus");
                MainWindow.Until(() => window.Get<Label>("lblSetpoint1Value").Text == "12.50");
                Assert.Equal("12.50", window.Get<Label>("lblSetpoint1Value").Text);
            }
        }

        [Fact]
        public void SetpointNamesFollowTypeAndSp1Option()
        {
            using (var window = new MainWindow())
            {
                window.Connect();
                window.Click("btnReadParameters");
                window.Edit("dgParameters", "[311]", "Filling");
                window.Edit("dgParameters", "[312]", "Pre-act");
                window.Click("btnWriteParameters");
                string[] names = GlobalVariable.Message[186].Split(',');
                // Column 1 of grid row 1 holds the first setpoint's name, which is the first
                // comma-separated entry of message 186.
                Assert.Equal(names[0], window.Get<DataGridView>("dgSetPoint")[1, 1].Value);
                Assert.Equal(names[0], window.Get<Label>("lblSetPointValue1").Text);
                Assert.Equal(GlobalVariable.Message[196].Split(',')[0], window.Get<TabPage>("TabMemorySetpointW").Text);
            }
        }

        [Fact]
        public void IoSettingsAreWrittenReadBackDefaultedAndCleared()
        {
            using (var window = new MainWindow("BX25", "--module 6"))
            {
                window.Connect();
                window.Click("btnReadIO");
                // Grid row 11, column 2 reads "0,0" before any edit.
                Assert.Equal("0,0", window.Get<DataGridView>("dgIO")[2, 11].Value);
                window.Edit("dgIO", "[I11]", "Tare");
                window.Edit("dgIO", "[O63]", "3");
                window.Click("btnWriteIO");
                window.Click("btnClearIO");
                Assert.Equal("", window.Cell("dgIO", "[I11]"));
                window.Click("btnReadIO");
                Assert.Equal("Tare", window.Cell("dgIO", "[I11]"));
                // [O63] entered as "3" reads back as "3,0", and the next edit shows that one
                // decimal survives a write and read.
                Assert.Equal("3,0", window.Cell("dgIO", "[O63]"));
                window.Edit("dgIO", "[O63]", "2,5");
                window.Click("btnWriteIO");
                window.Click("btnReadIO");
                Assert.Equal("2,5", window.Cell("dgIO", "[O63]"));
                window.Click("btnDefaultIO");
                // Defaults set input [I11] back to "None".
                Assert.Equal("None", window.Cell("dgIO", "[I11]"));
            }
        }
    }
}
