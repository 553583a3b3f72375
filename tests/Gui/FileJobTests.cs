/*
 * End-to-end tests of header and footnote print-out, EPL templates, file New/Save/Open, the Data
 * and Backup menus, Excel export and Exit. Each test drives a MainWindow by control and menu
 * names. File dialogs are answered with an Answer prepared before the click that opens them, and
 * its delegate is called after that click. Files go to unique temp paths made by Temp, so tests
 * never share a file. Indicator memory is checked through Block after each write.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Belsarex.indface2x.Devices;
using ClosedXML.Excel;
using Xunit;

namespace indFace2x.Tests.Gui
{
    /// <summary>
    /// Print-out, the File, Data and Backup menus, Excel export and Exit.
    /// </summary>
    public class FileJobTests
    {
        /// <summary>
        /// Builds a fresh temp path from a 32-digit hex Guid plus the given suffix, for example
        /// ".stn", so repeated runs never collide.
        /// </summary>
        static string Temp(string name)
        {
            return Path.Combine(Path.GetTempPath(), "indFace2x-test-" + Guid.NewGuid().ToString("N") + name);
        }

        [Fact]
        public void HeaderFootnoteAndEplTemplateAreWrittenAndReadBack()
        {
            using (var window = new MainWindow())
            {
                window.Connect();
                // The label layout takes the header and footnote text boxes.
                window.Click("rBtnLabel");
                window.Get<TextBox>("txtHeader1").Text = "WEIGHING LTD";
                window.Get<TextBox>("txtFootnote2").Text = "THANK YOU";
                // A 20-character header checks that the full field length survives the write and
                // the read.
                window.Get<TextBox>("txtHeader4").Text = "ABCDEFGHIJKLMNOPQRST";
                window.Click("btnWriteHeader");
                window.Get<TextBox>("txtHeader1").Text = "";
                window.Get<TextBox>("txtFootnote2").Text = "";
                window.Click("btnReadHeader");
                // Fields come back padded, so nulls and spaces are trimmed before comparing.
                Assert.Equal("WEIGHING LTD", window.Get<TextBox>("txtHeader1").Text.Trim('\0', ' '));
                Assert.Equal("ABCDEFGHIJKLMNOPQRST", window.Get<TextBox>("txtHeader4").Text);
                // A shorter text written over the 20-character one must not keep the old tail once
                // trailing nulls are trimmed.
                window.Get<TextBox>("txtHeader4").Text = "SHORT";
                window.Click("btnWriteHeader");
                window.Click("btnReadHeader");
                Assert.Equal("SHORT", window.Get<TextBox>("txtHeader4").Text.TrimEnd('\0'));
                Assert.Equal("THANK YOU", window.Get<TextBox>("txtFootnote2").Text.Trim('\0', ' '));
                window.Click("rBtnEplPrinter");
                // The EPL template keeps its CRLF line breaks and quotes, and must round-trip
                // exactly.
                string template = "N\r\nA50,10,0,3,1,1,N,\"[N]\"\r\nP1\r\n";
                window.Get<TextBox>("txtEplPrinter").Text = template;
                window.Click("btnWriteHeader");
                window.Get<TextBox>("txtEplPrinter").Text = "";
                window.Click("btnReadHeader");
                Assert.Equal(template, window.Get<TextBox>("txtEplPrinter").Text.TrimEnd('\0'));
                string file = Temp(".txt");
                // The save dialog is answered with this file name when Export opens it, and the
                // file must hold the template as it was read back.
                var save = MainWindow.Answer("Save", MainWindow.FileName(file));
                window.Click("btnExport");
                save();
                Assert.Equal(template, File.ReadAllText(file).TrimEnd('\0'));
                // Import must load the file's text as it is into the EPL box.
                File.WriteAllText(file, "N\r\nP2\r\n");
                var open = MainWindow.Answer("Open", MainWindow.FileName(file));
                window.Click("btnImport");
                open();
                Assert.Equal("N\r\nP2\r\n", window.Get<TextBox>("txtEplPrinter").Text);
            }
        }

        [Fact]
        public void NewClearsSaveWritesAFileAndOpenBringsItBack()
        {
            using (var window = new MainWindow())
            {
                window.Connect();
                // The scale build is read first so the combo boxes hold valid entries before
                // single range, 3000 kg and increment 1 are chosen and written.
                window.Click("btnReadScaleBuild");
                CalibrationJobTests.Choose(window, "cmbOperationMode", "Single range");
                CalibrationJobTests.Choose(window, "cmbApproved", "Not approved");
                CalibrationJobTests.Choose(window, "cmbCalibrationUnit", "kg");
                CalibrationJobTests.Choose(window, "cmbCapacity1", "3000");
                CalibrationJobTests.Choose(window, "cmbIncrement1", "1");
                window.Click("btnWriteScaleBuild");
                // New empties the form, and reading from the instrument must bring capacity 3000
                // back.
                window.Click("btnNew");
                window.Menu("menuReadFromInstrument");
                Assert.Equal("3000", window.Get<ComboBox>("cmbCapacity1").Text);
                window.Edit("dgParameters", "[111]", "4");
                window.Get<TextBox>("txtHeader1").Text = "SAVED";
                string file = Temp(".stn");
                var save = MainWindow.Answer("Save", MainWindow.FileName(file));
                window.Click("btnSave");
                save();
                Assert.True(File.Exists(file));
                string other = Temp(".stn");
                var saveAs = MainWindow.Answer("Save", MainWindow.FileName(other));
                window.Click("btnSaveAs");
                // Save As shows message 88, which the answered dialog returns.
                Assert.Equal(GlobalVariable.Message[88], saveAs());
                Assert.True(File.Exists(other));
                // New must clear both the grid cell and the header before Open fills them again
                // from the first file.
                window.Click("btnNew");
                Assert.Equal("", window.Cell("dgParameters", "[111]"));
                Assert.Equal("", window.Get<TextBox>("txtHeader1").Text);
                var open = MainWindow.Answer("Open", MainWindow.FileName(file));
                window.Click("btnOpen");
                open();
                Assert.Equal("3000", window.Get<ComboBox>("cmbCapacity1").Text);
                Assert.Equal("1", window.Get<ComboBox>("cmbIncrement1").Text);
                Assert.Equal("4", window.Cell("dgParameters", "[111]"));
                Assert.Equal("SAVED", window.Get<TextBox>("txtHeader1").Text);
            }
        }

        [Fact]
        public void WriteAfterNewAndOpenLandsOnTheIndicator()
        {
            using (var window = new MainWindow())
            {
                window.Connect();
                window.Click("btnReadParameters");
                window.Edit("dgParameters", "[111]", "4");
                string file = Temp(".stn");
                var save = MainWindow.Answer("Save", MainWindow.FileName(file));
                window.Click("btnSave");
                save();
                window.Click("btnNew");
                var open = MainWindow.Answer("Open", MainWindow.FileName(file));
                window.Click("btnOpen");
                open();
                // After New and Open, the value 4 for [111] must reach the indicator, where it is
                // expected as the first element of block 47061.
                window.Menu("menuWriteToInstrument");
                Assert.Equal(4, window.Block(47061, 1)[0]);
            }
        }

        [Fact]
        public void ExportToExcelWritesTheGridsSheets()
        {
            using (var window = new MainWindow("BX25", "--module 4"))
            {
                window.Connect();
                window.Click("btnReadParameters");
                // Earlier exports are deleted so that Single finds exactly the file this test
                // writes.
                foreach (string old in Directory.GetFiles(Path.GetTempPath(), "indFace2x-2*.xlsx")) File.Delete(old);
                var shown = MainWindow.Answer("OK");
                // Print exports the grids to an xlsx in the temp folder and shows a dialog, which
                // is answered with OK.
                window.Menu("menuPrint");
                shown();
                string path = Directory.GetFiles(Path.GetTempPath(), "indFace2x-2*.xlsx").Single();
                using (var book = new XLWorkbook(path))
                {
                    // Module 4 adds the IO and Ethernet sheets after the three standard ones, in
                    // this order.
                    Assert.Equal(new[] { "Parameters", "Calibration", "SetPoints", "IO", "Ethernet" }, book.Worksheets.Select(w => w.Name));
                    // Row 3 of the first sheet holds parameter [111], with "Off" in its third
                    // column.
                    Assert.Equal("[111]", book.Worksheet(1).Cell(3, 1).GetString());
                    Assert.Equal("Off", book.Worksheet(1).Cell(3, 3).GetString());
                }
            }
        }

        [Fact]
        public void BackupBringsTheIndicatorBackToTheSavedValues()
        {
            using (var window = new MainWindow())
            {
                window.Connect();
                window.Click("btnReadParameters");
                // 5 is written to the indicator before the backup, so the backup file holds 5.
                window.Edit("dgParameters", "[111]", "5");
                window.Click("btnWriteParameters");
                string file = Temp(".stn");
                var save = MainWindow.Answer("Save", MainWindow.FileName(file));
                window.Menu("menuCreateANewBackup");
                save();
                // Writing 1 afterwards proves that the recovery, not the earlier write, puts 5
                // back.
                window.Edit("dgParameters", "[111]", "1");
                window.Click("btnWriteParameters");
                Assert.Equal(1, window.Block(47061, 1)[0]);
                window.Click("btnNew");
                var open = MainWindow.Answer("Open", MainWindow.FileName(file));
                window.Menu("menuRecoverFromInstrument");
                open();
                Assert.Equal(5, window.Block(47061, 1)[0]);
            }
        }

        [Fact]
        public void DataMenuWritesAndReadsTheWholeInstrument()
        {
            using (var window = new MainWindow())
            {
                window.Connect();
                window.Menu("menuReadFromInstrument");
                // A parameter and a set point are changed, written with the Data menu, cleared
                // with New and read back.
                window.Edit("dgParameters", "[121]", "3");
                window.Edit("dgSetPoint", "[SP2]", "7");
                window.Menu("menuWriteToInstrument");
                window.Click("btnNew");
                window.Menu("menuReadFromInstrument");
                Assert.Equal("3", window.Cell("dgParameters", "[121]"));
                // The set point comes back with two decimals and a comma separator.
                Assert.Equal("7,00", window.Cell("dgSetPoint", "[SP2]"));
            }
        }

        [Fact]
        public void ExitAsksFirstAndNoKeepsTheWindow()
        {
            using (var window = new MainWindow())
            {
                // Answering No to the exit question, message 202, must leave the window open.
                var answer = MainWindow.Answer("No");
                window.Menu("menuExit");
                Assert.Equal(GlobalVariable.Message[202], answer());
                Assert.True(window.Form.Visible);
            }
        }
    }
}
