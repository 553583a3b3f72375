/*
 * Drives the main window against a connected indicator to check the Parameters page end to end.
 * Reading fills the grid, edited cells are written, clearing empties them, and a fresh read must
 * give the written values back. Each test opens its own window, connects and reads before editing,
 * so the edits and checks are made on rows that the read has filled. A second test checks that one
 * combination of values stops the write with a message, and a third checks that the date row
 * follows the chosen date format.
 */
using System.Windows.Forms;
using Belsarex.indface2x.Devices;
using Xunit;

namespace indFace2x.Tests.Gui
{
    /// <summary>
    /// The Parameters page: read, edit, write, default, clear and its rules.
    /// </summary>
    public class ParameterJobTests
    {
        [Fact]
        public void EditedParametersAreWrittenAndReadBack()
        {
            using (var window = new MainWindow())
            {
                window.Connect();
                window.Click("btnReadParameters");
                Assert.Equal("Off", window.Cell("dgParameters", "[111]"));
                window.Edit("dgParameters", "[111]", "2");
                window.Edit("dgParameters", "[117]", "12");
                window.Edit("dgParameters", "[116]", "2.5");
                window.Edit("dgParameters", "[255]", "SCALE 7");
                // The expected texts below show that each row keeps its own format: [116] given
                // "2.5" comes back as "2,5", while [318] given "1,5" comes back as "1.50" with two
                // decimals.
                window.Edit("dgParameters", "[318]", "1,5");
                window.Click("btnWriteParameters");
                // Clearing before the second read makes sure the values checked next come from the
                // device and not from the cells the edits left.
                window.Click("btnClearParameters");
                Assert.Equal("", window.Cell("dgParameters", "[111]"));
                window.Click("btnReadParameters");
                Assert.Equal("2", window.Cell("dgParameters", "[111]"));
                Assert.Equal("12", window.Cell("dgParameters", "[117]"));
                Assert.Equal("2,5", window.Cell("dgParameters", "[116]"));
                // Only the start of the [255] text is checked.
                Assert.StartsWith("SCALE 7", window.Cell("dgParameters", "[255]"));
                Assert.Equal("1.50", window.Cell("dgParameters", "[318]"));
                window.Click("btnDefaultParameters");
                // The defaults differ from what the first read showed: [111] becomes "3", not
                // "Off".
                Assert.Equal("3", window.Cell("dgParameters", "[111]"));
                Assert.Equal("1,0", window.Cell("dgParameters", "[116]"));
            }
        }

        [Fact]
        public void WriteRuleRefusesTwoFilterAndZeroValuesAboveFive()
        {
            using (var window = new MainWindow())
            {
                window.Connect();
                window.Click("btnReadParameters");
                window.Edit("dgParameters", "[111]", "6");
                window.Edit("dgParameters", "[121]", "7");
                // The answer is set up before the click that raises the message, and calling it
                // afterwards gives the text that was shown, which must be message 120.
                var answer = MainWindow.Answer("OK");
                window.Click("btnWriteParameters");
                Assert.Equal(GlobalVariable.Message[120], answer());
            }
        }

        [Fact]
        public void DateRowsFollowTheDateFormat()
        {
            using (var window = new MainWindow())
            {
                window.Connect();
                window.Click("btnReadParameters");
                window.Click("btnDefaultParameters");
                // After defaults, the date row [252] shows today in the dd.MM.yy order.
                Assert.Equal(System.DateTime.Today.ToString("dd.MM.yy"), window.Cell("dgParameters", "[252]"));
                window.Edit("dgParameters", "[251]", "YY.MM.DD");
                // Changing the format row [251] reorders the date picker's CustomFormat at once,
                // before anything is written.
                Assert.Equal("yy.MM.dd", window.Get<DateTimePicker>("dTime252").CustomFormat);
                window.Click("btnWriteParameters");
                window.Click("btnReadParameters");
                Assert.Equal(System.DateTime.Today.ToString("yy.MM.dd"), window.Cell("dgParameters", "[252]"));
            }
        }
    }
}
