/*
 * Checks what the main window shows right after start and after connecting. Without a device it
 * checks tab, button and menu texts, grid row counts, memory tabs and loaded message entries. Once
 * connected it checks the model name, its colour and the weight display.
 */
using System.Windows.Forms;
using Belsarex.indface2x.Devices;
using Xunit;

namespace indFace2x.Tests.Gui
{
    public class StartTests
    {
        [Fact]
        public void WindowLoadsTextsGridsAndMemoryTabsFromTheLanguageFile()
        {
            using (var window = new MainWindow("BX26"))
            {
                Assert.Equal("Parameters", window.Get<TabControl>("tabC").TabPages["TabParameters"].Text);
                Assert.Equal("read from indicator", window.Get<Button>("btnReadParameters").Text);
                Assert.Equal("Connection Settings", window.Get<ToolStripMenuItem>("menuConnectionSettings").Text);
                Assert.Equal("Exit", window.Get<ToolStripMenuItem>("menuExit").Text);
                // The Parameters and IO grids are checked with lower bounds, while the setpoint
                // grid and memory tabs are checked with exact counts.
                Assert.True(window.Get<DataGridView>("dgParameters").RowCount >= 97);
                Assert.Equal(7, window.Get<DataGridView>("dgSetPoint").RowCount);
                Assert.True(window.Get<DataGridView>("dgIO").RowCount >= 12);
                Assert.Equal(8, window.Get<TabControl>("tabMemory").TabPages.Count);
                Assert.Equal("47045", GlobalVariable.Message[156]);
                Assert.Equal("47028", GlobalVariable.Message[167]);
                Assert.Equal(1030, window.Get<TextBox>("txtEplPrinter").MaxLength);
            }
        }

        [Fact]
        public void ConnectShowsTheModelAndTheWeight()
        {
            using (var window = new MainWindow("BX25", "--model 141 --gross 12345 --decimals 2"))
            {
                window.Connect();
                Assert.Equal("BX24", window.Get<Label>("lblDeviceNameHeader").Text);
                Assert.Equal(System.Drawing.Color.Blue, window.Get<Label>("lblDeviceNameHeader").ForeColor);
                // A gross of 12345 with 2 decimals must show as "123.45", and Until waits for the
                // display to reach it before the assertion.
                MainWindow.Until(() => window.Display == "123.45");
                Assert.Equal("123.45", window.Display);
                Assert.Equal("kg", window.Get<Label>("lblDisplayUnit").Text);
            }
        }
    }
}
