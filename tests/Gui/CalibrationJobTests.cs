/*
 * Drives the Calibration page of MainWindow against the indicator stub, clicking controls by name.
 * It checks both the form and the register blocks the stub holds. Choose picks a combo entry by
 * its exact text and pumps messages before the next step. Dialogs are prepared with
 * MainWindow.Answer before the click that raises them; the function it returns is called
 * afterwards, and its text is compared with the expected message. Until waits for the display to
 * reach a value.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Belsarex.indface2x.Devices;
using Xunit;

namespace indFace2x.Tests.Gui
{
    /// <summary>
    /// The Calibration page: scale build, test weight, eCal and its wizard, multi-scale.
    /// </summary>
    public class CalibrationJobTests
    {
        internal static void Choose(MainWindow window, string combo, string text)
        {
            ComboBox box = window.Get<ComboBox>(combo);
            int index = box.FindStringExact(text);
            // FindStringExact gives -1 when no entry matches, so an empty or unlisted value is
            // typed as Text instead, which lets a test enter blanks.
            if (index >= 0) box.SelectedIndex = index; else box.Text = text;
            MainWindow.Pump(20);
        }

        [Fact]
        public void ScaleBuildIsWrittenAndReadBack()
        {
            using (var window = new MainWindow())
            {
                window.Connect();
                window.Click("btnReadScaleBuild");
                Choose(window, "cmbOperationMode", "Two ranges");
                Choose(window, "cmbApproved", "Approved, 10000 d");
                Choose(window, "cmbCalibrationUnit", "g");
                Choose(window, "cmbCapacity1", "3000");
                // With two ranges, approved 10000 d, unit g and capacity 3000, the first increment
                // list offers only 0,5, 1 and 2.
                Assert.Equal(new[] { "0,5", "1", "2" }, window.Get<ComboBox>("cmbIncrement1").Items.Cast<object>().Select(o => o.ToString()));
                Choose(window, "cmbIncrement1", "1");
                Choose(window, "cmbCapacity2", "6000");
                Choose(window, "cmbIncrement2", "2");
                window.Click("btnWriteScaleBuild");
                // Changing the controls after the write means the later read can only pass if the
                // values came back from the device.
                Choose(window, "cmbOperationMode", "Single range");
                Choose(window, "cmbCapacity1", "1");
                window.Click("btnReadScaleBuild");
                Assert.Equal("Two ranges", window.Get<ComboBox>("cmbOperationMode").Text);
                Assert.Equal("Approved, 10000 d", window.Get<ComboBox>("cmbApproved").Text);
                Assert.Equal("g", window.Get<ComboBox>("cmbCalibrationUnit").Text);
                Assert.Equal("3000", window.Get<ComboBox>("cmbCapacity1").Text);
                Assert.Equal("1", window.Get<ComboBox>("cmbIncrement1").Text);
                Assert.Equal("6000", window.Get<ComboBox>("cmbCapacity2").Text);
                Assert.Equal("2", window.Get<ComboBox>("cmbIncrement2").Text);
            }
        }

        [Fact]
        public void ScaleBuildWithABlankFieldIsRefused()
        {
            using (var window = new MainWindow())
            {
                window.Connect();
                window.Click("btnReadScaleBuild");
                Choose(window, "cmbCapacity1", "");
                window.Click("btnWriteScaleBuild");
                Assert.Equal(GlobalVariable.Message[217], window.Get<StatusStrip>("statusStrip1").Items["stripLblDescription"].Text);
                // A separate Modbus link writes bytes starting with 7 to reference 47055. The
                // later check can then tell whether the second refused write touched that block.
                var link = new ModBusDll.ModBusDll { BaglantıTipi = ModBusDll.Baglantı.Ethernet, Ip_No = "127.0.0.1", Ip_Port = window.Indicator.Port, CihazAdresi = 1 };
                link.Open();
                link.CihazYaz(47055, 2, new byte[] { 7, 0, 0, 0 });
                link.Close();
                window.Click("btnReadScaleBuild");
                Choose(window, "cmbCapacity1", "3000");
                Choose(window, "cmbIncrement1", "1");
                // Even with capacity 3000 and increment 1 filled in, the write is refused with
                // message 217, and 47055 still starts with 7.
                window.Click("btnWriteScaleBuild");
                Assert.Equal(GlobalVariable.Message[217], window.Status);
                Assert.Equal(7, window.Block(47055, 1)[0]);
            }
        }

        [Fact]
        public void TestWeightZeroAndSpanAdjustTheDisplay()
        {
            // --gross 4321 gives the stub a raw count other than zero, so the zero adjustment has
            // something to remove.
            using (var window = new MainWindow("BX25", "--gross 4321"))
            {
                window.Connect();
                window.Click("rBtnZeroAdjustment");
                var confirm = MainWindow.Answer("OK");
                window.Click("btnStartCalibrationWithTestWeight");
                Assert.Equal(GlobalVariable.Message[77], confirm());
                MainWindow.Until(() => window.Display == "0.00");
                Assert.Equal("0.00", window.Display);
                window.Click("rBtnSpanAdjustment");
                // Text and a negative weight must each be refused, and the display timer must
                // still be running after each refusal.
                foreach (string wrong in new[] { "abc", "-5" })
                {
                    var refused = MainWindow.Answer("OK", MainWindow.Type(wrong));
                    window.Click("btnStartCalibrationWithTestWeight");
                    refused();
                    Assert.True(window.Get<System.Windows.Forms.Timer>("timerDisplay").Enabled);
                }
                // After the zero step, raw equals zero in the stub, so the span command moves zero
                // by the test weight instead of scaling. The display then shows that weight.
                var weight = MainWindow.Answer("OK", MainWindow.Type("150"));
                window.Click("btnStartCalibrationWithTestWeight");
                Assert.Equal(GlobalVariable.Message[84], weight());
                MainWindow.Until(() => window.Display == "150.00");
                Assert.Equal("150.00", window.Display);
            }
        }

        [Fact]
        public void ECalIsWrittenReadBackAndZeroed()
        {
            using (var window = new MainWindow("BX25", "--gross 777"))
            {
                window.Connect();
                window.Click("rBtnECalCalibration");
                window.Click("btnReadECal");
                window.Get<TextBox>("txtTotalLoadcellCapacity").Text = "500";
                window.Get<MaskedTextBox>("txtAverageLoadcellOutput").Text = "1.9876";
                window.Get<TextBox>("txtPreloadInECal").Text = "50";
                window.Click("btnWriteECal");
                // Blanking the capacity before the read shows that the 500 came from the device.
                window.Get<TextBox>("txtTotalLoadcellCapacity").Text = "";
                window.Click("btnReadECal");
                Assert.Equal("500", window.Get<TextBox>("txtTotalLoadcellCapacity").Text);
                Assert.Equal("1.9876", window.Get<MaskedTextBox>("txtAverageLoadcellOutput").Text);
                Assert.Equal("50", window.Get<TextBox>("txtPreloadInECal").Text);
                var confirm = MainWindow.Answer("OK");
                window.Click("btnECalWithZero");
                Assert.Equal(GlobalVariable.Message[77], confirm());
                MainWindow.Until(() => window.Display == "0.00");
                Assert.Equal("0.00", window.Display);
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // Under en-US the commas in 2,5 and 0,5 must still act as decimal separators.
                // Capacity then reaches 47056 as 250 and preload reaches 47058 as 50, both times
                // 100. The culture is restored before the blocks are read.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                try
                {
                    window.Get<TextBox>("txtTotalLoadcellCapacity").Text = "2,5";
                    window.Get<TextBox>("txtPreloadInECal").Text = "0,5";
                    window.Click("btnWriteECal");
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
                Assert.Equal(new byte[] { 0, 0, 0, 250 }, window.Block(47056, 2));
                Assert.Equal(new byte[] { 0, 0, 0, 50 }, window.Block(47058, 2));
            }
        }

        [Fact]
        public void WizardGivesTotalCapacityAndAverageOutput()
        {
            // The wizard is used here without connecting.
            using (var window = new MainWindow())
            {
                window.Click("rBtnECalCalibration");
                window.Click("btnECalWizard");
                Assert.True(window.Get<Panel>("pnlECalWizard").Visible);
                // Four load cells show txtmV1 to txtmV4 and hide the fifth field.
                Choose(window, "cmbLoadcellQty", "4");
                Assert.True(window.Get<TextBox>("txtmV4").Visible);
                Assert.False(window.Get<TextBox>("txtmV5").Visible);
                Choose(window, "cmbWizardUnit", "kg");
                window.Get<TextBox>("txtWizardCapacity").Text = "500";
                // Points and commas are mixed on purpose. The four outputs sum to 8.0008, giving
                // an average of 2.0002, and 500 kg times four cells gives 2000.
                string[] outputs = { "2.0", "2.0004", "1,9996", "2.0008" };
                for (int i = 0; i < 4; i++) window.Get<TextBox>("txtmV" + (i + 1)).Text = outputs[i];
                window.Click("btnWizardCalculate");
                Assert.Equal("2000", window.Get<TextBox>("txtTotalLoadcellCapacity").Text);
                Assert.Equal("2.0002", window.Get<MaskedTextBox>("txtAverageLoadcellOutput").Text);
                Assert.False(window.Get<Panel>("pnlECalWizard").Visible);
                window.Click("btnECalWizard");
                // 500,5 times four is 2002, shown without decimals, and outputs of 2 average to
                // 2.0000.
                window.Get<TextBox>("txtWizardCapacity").Text = "500,5";
                for (int i = 0; i < 4; i++) window.Get<TextBox>("txtmV" + (i + 1)).Text = "2";
                window.Click("btnWizardCalculate");
                Assert.Equal("2002", window.Get<TextBox>("txtTotalLoadcellCapacity").Text);
                Assert.Equal("2.0000", window.Get<MaskedTextBox>("txtAverageLoadcellOutput").Text);
            }
        }

        [Fact]
        public void MultiScaleShowsAndSwitchesScalesWithAScaleBuildEach()
        {
            // --multi sets the multi-scale flag in the stub's identity block at 47001.
            using (var window = new MainWindow("BX25", "--multi"))
            {
                window.Connect();
                Assert.True(window.Get<Label>("lblWhichScale").Visible);
                Assert.Equal(GlobalVariable.Message[153], window.Get<Label>("lblWhichScale").Text);
                // The handler is called by name with a null sender, and the label moves from
                // message 153 to 154.
                window.Call("picNext_Click", null, EventArgs.Empty);
                MainWindow.Until(() => window.Get<Label>("lblWhichScale").Text == GlobalVariable.Message[154]);
                Assert.Equal(GlobalVariable.Message[154], window.Get<Label>("lblWhichScale").Text);
                window.Click("rBtnScale2");
                window.Click("btnReadScaleBuild");
                Choose(window, "cmbOperationMode", "Three ranges");
                Choose(window, "cmbApproved", "Not approved");
                Choose(window, "cmbCalibrationUnit", "kg");
                Choose(window, "cmbCapacity1", "100");
                Choose(window, "cmbIncrement1", "0,1");
                Choose(window, "cmbCapacity2", "200");
                Choose(window, "cmbIncrement2", "0,2");
                Choose(window, "cmbCapacity3", "500");
                Choose(window, "cmbIncrement3", "0,5");
                window.Click("btnWriteScaleBuild");
                // After writing with scale 2 chosen, 47048 must start with 2 and 47045 with 0.
                Assert.Equal(2, window.Block(47048, 1)[0]);
                Assert.Equal(0, window.Block(47045, 1)[0]);
            }
        }
    }
}
