/*
 * An end-to-end test that the Language menu retranslates the window at once and that the choice is
 * kept for the next start. The menu item is picked by the XML file name in its Tag rather than by
 * its shown text. A finally block puts English back in both the static and the saved settings, so
 * other tests start in English.
 */
using System.Linq;
using System.Windows.Forms;
using Belsarex.indface2x.Devices;
using Belsarex.indFace2x.GUI;
using Xunit;

namespace indFace2x.Tests.Gui
{
    public class LanguageJobTests
    {
        /// <summary>
        /// Single throws unless exactly one menu item has this file name as its Tag, and Pump lets
        /// the window handle the click.
        /// </summary>
        static void Choose(MainWindow window, string file)
        {
            window.Get<ToolStripMenuItem>("menuLanguage").DropDownItems.Cast<ToolStripMenuItem>().Single(i => (string)i.Tag == file).PerformClick();
            MainWindow.Pump(50);
        }

        [Fact]
        public void LanguageMenuSwitchesTextsAndTheNextStartKeepsIt()
        {
            try
            {
                using (var window = new MainWindow())
                {
                    var items = window.Get<ToolStripMenuItem>("menuLanguage").DropDownItems.Cast<ToolStripMenuItem>();
                    // The menu lists the languages by their own names, not by file name.
                    Assert.Equal(new[] { "English", "Türkçe" }, items.Select(i => i.Text));
                    Choose(window, "Turkish.xml");
                    Assert.Equal("Parametreler", window.Get<TabControl>("tabC").TabPages["TabParameters"].Text);
                    Assert.Equal("göstergeden oku", window.Get<Button>("btnReadParameters").Text);
                    // Texts in grid cells, here row 2 of column 1, are translated as well as
                    // buttons and tabs.
                    Assert.Equal("Filtre", window.Get<DataGridView>("dgParameters")[1, 2].Value);
                }
                using (var window = new MainWindow())
                {
                    // A new window must start in Turkish because the choice was saved.
                    Assert.Equal("Turkish.xml", GlobalVariable.xmlName);
                    Assert.Equal("Bağlan", window.Get<Button>("btnConnect").Text);
                    Choose(window, "English.xml");
                    Assert.Equal("Connect", window.Get<Button>("btnConnect").Text);
                    Assert.Equal("Filter", window.Get<DataGridView>("dgParameters")[1, 2].Value);
                }
            }
            finally
            {
                // Runs even if an assert fails: it resets the language and calls Form1's private
                // static settingWrite by reflection to save it.
                GlobalVariable.xmlName = "English.xml";
                typeof(Form1).GetMethod("settingWrite", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
            }
        }
    }
}
