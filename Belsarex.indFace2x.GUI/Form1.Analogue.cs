/*
 * Manual trimming of the analogue output's zero or span calibration value. START reads the chosen
 * value from the device into shared GlobalVariable fields and enables the step groups. Each fast
 * or slow plus/minus click then changes that stored value by a step and writes it to the device at
 * once. The value's device address and word size come from the CalibrationList entry whose
 * ParameterParNo matches.
 */
using System;
using System.Windows.Forms;
using Belsarex.indface2x.Devices;

namespace Belsarex.indFace2x.GUI
{
    public partial class Form1 : Form
    {
        #region Manual Analogue

        /// <summary>
        /// Reads the zero or the span value of the analogue output and allows the steps.
        /// </summary>
        private void btnStartAnalogue_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice) return;
            // The radio button picks the parameter. The same check later picks the stored field,
            // so the two stay in step.
            string parNo = rBtnZeroAnalogue.Checked ? "AnalogueZero" : "AnalogueSpan";
            int i = _device.CalibrationList.FindIndex(x => x.ParameterParNo == parNo);
            // If no calibration entry has this ParameterParNo, nothing is read and the step groups
            // stay as they were.
            if (i < 0) return;
            string value = readCalibration(parNo, modBusDll1.CihazOkuByte(_device.CalibrationList[i].DeviceAdd, _device.CalibrationList[i].WordSize));
            // An empty read result leaves the stored values and the step groups unchanged. Any
            // other text must parse as an integer, or Convert.ToInt32 throws.
            if (value == "") return;
            if (rBtnZeroAnalogue.Checked)
                GlobalVariable.ZeroValueManualAnalogue = Convert.ToInt32(value);
            else
            {
                GlobalVariable.SpanValueManualAnalogue = Convert.ToInt32(value);
                // Span takes its fast and slow step sizes from the zero step sizes. After a span
                // START, span moves by the same amounts as zero.
                GlobalVariable.addValueToSpanFastManualAnalogue = GlobalVariable.addValueToZeroFastManualAnalogue;
                GlobalVariable.addValueToSpanSlowManualAnalogue = GlobalVariable.addValueToZeroSlowManualAnalogue;
            }
            // Stepping only becomes possible after a successful read, so a step always starts from
            // the device's own value.
            grpFast.Enabled = true;
            grpSlow.Enabled = true;
            stripLblDescription.Text = grpManualAnalog.Text + ": " + value;
        }

        private void btnFastPlusAnalogue_Click(object sender, EventArgs e)
        {
            stepAnalogue(true, 1);
        }

        private void btnFastMinusAnalogue_Click(object sender, EventArgs e)
        {
            stepAnalogue(true, -1);
        }

        private void btnSlowPlusAnalogue_Click(object sender, EventArgs e)
        {
            stepAnalogue(false, 1);
        }

        private void btnSlowMinusAnalogue_Click(object sender, EventArgs e)
        {
            stepAnalogue(false, -1);
        }

        /// <summary>
        /// Adds or takes away one fast or slow step and writes the value back at once.
        /// </summary>
        private void stepAnalogue(bool fast, int sign)
        {
            if (!_connectedToDevice) return;
            string parNo;
            int value;
            if (rBtnZeroAnalogue.Checked)
            {
                // For example, zero 1000 with a fast step of 50 and sign -1 gives 950. That value
                // is then written.
                GlobalVariable.ZeroValueManualAnalogue += sign * (fast ? GlobalVariable.addValueToZeroFastManualAnalogue : GlobalVariable.addValueToZeroSlowManualAnalogue);
                value = GlobalVariable.ZeroValueManualAnalogue;
                parNo = "AnalogueZero";
            }
            else
            {
                GlobalVariable.SpanValueManualAnalogue += sign * (fast ? GlobalVariable.addValueToSpanFastManualAnalogue : GlobalVariable.addValueToSpanSlowManualAnalogue);
                value = GlobalVariable.SpanValueManualAnalogue;
                parNo = "AnalogueSpan";
            }
            // The stored value has already changed, so a missing entry leaves it changed but
            // unwritten.
            int i = _device.CalibrationList.FindIndex(x => x.ParameterParNo == parNo);
            if (i < 0) return;
            // All four bytes of the int are handed over, together with the entry's address and
            // WordSize.
            modBusDll1.CihazYaz(_device.CalibrationList[i].DeviceAdd, _device.CalibrationList[i].WordSize, BitConverter.GetBytes(value));
            stripLblDescription.Text = grpManualAnalog.Text + ": " + value;
        }

        private void rBtnSpanAnalogue_CheckedChanged(object sender, EventArgs e)
        {
            // A switch between zero and span waits for START again.
            grpFast.Enabled = false;
            grpSlow.Enabled = false;
        }

        #endregion

        /// <summary>
        /// These three handlers have empty bodies.
        /// </summary>
        private void Form1_Activated(object sender, EventArgs e)
        {
        }

        private void Form1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void menuHeaderData_Click(object sender, EventArgs e)
        {
        }
    }
}
