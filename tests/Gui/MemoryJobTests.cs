/*
 * End-to-end tests of the memory tables for the BX25 and BX26 layouts and their Excel export and
 * import. Fill puts known values into each grid and AssertFilled checks them after a round trip,
 * either through the indicator with WriteRead or through an xlsx file. Show must select the outer
 * Memories tab before the inner page, because the memory buttons act on the page that is shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace indFace2x.Tests.Gui
{
    /// <summary>
    /// The memory tables of the BX24/BX25 and BX26 layouts, and their Excel export and import.
    /// </summary>
    public class MemoryJobTests
    {
        /// <summary>
        /// Selects the outer tab first, then the memory page, then pumps messages so the selection
        /// takes effect before any button is clicked.
        /// </summary>
        static void Show(MainWindow window, string page)
        {
            window.Get<TabControl>("tabC").SelectedTab = window.Get<TabPage>("TabMemories");
            window.Get<TabControl>("tabMemory").SelectedTab = window.Get<TabPage>(page);
            MainWindow.Pump(20);
        }

        /// <summary>
        /// Reading right after writing makes the grid show what the indicator holds, not what was
        /// typed.
        /// </summary>
        static void WriteRead(MainWindow window, string page)
        {
            Show(window, page);
            window.Click("btnWriteMemory");
            window.Click("btnReadMemory");
        }

        static string Text(DataGridView dg, int row, int column)
        {
            // Convert.ToString turns a null cell into "", and trailing nulls from fixed-length
            // fields are removed.
            return Convert.ToString(dg[column, row].Value).TrimEnd('\0');
        }

        static void Fill(MainWindow window)
        {
            window.Get<DataGridView>("IdGrid1")[1, 0].Value = "ALPHA";
            window.Get<DataGridView>("IdGrid1")[1, 1].Value = "BETA";
            window.Get<DataGridView>("IdGrid2")[1, 0].Value = "GAMMA";
            window.Get<DataGridView>("PtGrid")[1, 0].Value = "1234";
            window.Get<DataGridView>("ApwGrid")[1, 0].Value = "2,5";
            // Columns 1 to 6 of row 0 get k in the W grid and k+10 in the C grid, so column 6 must
            // read "6" and "16".
            for (int k = 1; k <= 6; k++)
            {
                window.Get<DataGridView>("dgSetPointW")[k, 0].Value = k.ToString();
                window.Get<DataGridView>("dgSetPointC")[k, 0].Value = (k + 10).ToString();
            }
        }

        static void AssertFilled(MainWindow window)
        {
            Assert.Equal("ALPHA", Text(window.Get<DataGridView>("IdGrid1"), 0, 1));
            Assert.Equal("BETA", Text(window.Get<DataGridView>("IdGrid1"), 1, 1));
            Assert.Equal("GAMMA", Text(window.Get<DataGridView>("IdGrid2"), 0, 1));
            Assert.Equal("1234", Text(window.Get<DataGridView>("PtGrid"), 0, 1));
            Assert.Equal("2,5", Text(window.Get<DataGridView>("ApwGrid"), 0, 1));
            Assert.Equal("6", Text(window.Get<DataGridView>("dgSetPointW"), 0, 6));
            Assert.Equal("16", Text(window.Get<DataGridView>("dgSetPointC"), 0, 6));
        }

        [Fact]
        public void BX25TablesAndIdNamesAreWrittenAndReadBack()
        {
            using (var window = new MainWindow())
            {
                window.Connect();
                Fill(window);
                window.Get<TextBox>("txtId1NameMemory").Text = "FIRST";
                window.Get<TextBox>("txtId2NameMemory").Text = "SECOND";
                // PT and APW go through with All selected, and the ID and set point pages with
                // Seq, so both modes are covered.
                window.Get<RadioButton>("rBtnAllMemory").Checked = true;
                foreach (string page in new[] { "TabMemoryPT", "TabMemoryAPW" })
                    WriteRead(window, page);
                window.Get<RadioButton>("rBtnSeqMemory").Checked = true;
                foreach (string page in new[] { "TabMemoryID1", "TabMemoryID2", "TabMemorySetpointW", "TabMemorySetpointC" })
                    WriteRead(window, page);
                AssertFilled(window);
                // Row 1 of IdGrid2 was never filled and must come back empty.
                Assert.Equal("", Text(window.Get<DataGridView>("IdGrid2"), 1, 1));
                // The first name is cleared before one read of page ID1, which must bring back
                // both ID names.
                window.Get<TextBox>("txtId1NameMemory").Text = "";
                Show(window, "TabMemoryID1");
                window.Click("btnReadMemory");
                Assert.Equal("FIRST", window.Get<TextBox>("txtId1NameMemory").Text.TrimEnd('\0'));
                Assert.Equal("SECOND", window.Get<TextBox>("txtId2NameMemory").Text.TrimEnd('\0'));
            }
        }

        [Fact]
        public void BX26LinkPagesShowTheIdNames()
        {
            // Model 144 gives the BX26 layout with 8 memory pages, including the link pages.
            using (var window = new MainWindow("BX26", "--model 144"))
            {
                window.Connect();
                Assert.Equal(8, window.Get<TabControl>("tabMemory").TabPages.Count);
                window.Get<DataGridView>("IdGrid2")[1, 0].Value = "DELTA";
                window.Get<TextBox>("txtId2NameMemory").Text = "LINKED";
                WriteRead(window, "TabMemoryID2");
                Assert.Equal("DELTA", Text(window.Get<DataGridView>("IdGrid2"), 0, 1));
                // The link page must show the name that was written with the ID2 page.
                Show(window, "TabMemoryID2Link");
                window.Click("btnReadMemory");
                Assert.Equal("LINKED", window.Get<TextBox>("txtId2NameLink").Text.TrimEnd('\0'));
            }
        }

        [Fact]
        public void MemoriesGoToExcelAndComeBack()
        {
            using (var window = new MainWindow())
            {
                Fill(window);
                foreach (string old in Directory.GetFiles(Path.GetTempPath(), "indFace2x-2*.xlsx")) File.Delete(old);
                var shown = MainWindow.Answer("OK");
                window.Click("btnSetMemory");
                // The button exports to Excel and its message box, answered with OK, is expected
                // to read "Excel".
                Assert.Equal("Excel", shown());
                string path = Directory.GetFiles(Path.GetTempPath(), "indFace2x-2*.xlsx").Single();
                // The private methods are called directly so that import reads the exported file
                // without a file dialog.
                window.Call("clearAllMemoryGrid");
                Assert.Equal("", Text(window.Get<DataGridView>("IdGrid1"), 0, 1));
                var release = MainWindow.Answer("OK");
                window.Call("readFromExcelMemory", path);
                release();
                AssertFilled(window);
            }
        }
    }
}
