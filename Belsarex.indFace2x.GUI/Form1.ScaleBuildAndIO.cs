/*
 * Binds the calibration, e-cal wizard, scale selection and IO tab controls of the main form to
 * per-scale settings and device commands. Edits to capacity, increment, approval and load cell
 * fields are stored as strings in _Scale[_rBtnScaleIndex]. _rBtnScaleIndex is set by the scale
 * radio buttons, so it decides which scale every handler updates, and addInfosForNewScale copies
 * that scale's values back into the controls. Capacity changes rebuild the increment choices
 * through incrementCalculate, and a disabled later range copies the text of the range before it.
 * IO reads and writes stop timerDisplay, go through ToolsGUI against dgIO, then restart the timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Belsarex.indFace2x.Core;
using Belsarex.indface2x.Devices;
using System.Linq;

namespace Belsarex.indFace2x.GUI
{
    public partial class Form1 : Form
    {
        #region Calibration
        /// <summary>
        /// Stores the chosen capacity for the current scale. While cmbCapacity2 is disabled, the
        /// second range takes the first range's capacity, so the two stay equal.
        /// </summary>
        private void cmbCapacity1_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Scale[_rBtnScaleIndex].Capacity1 = cmbCapacity1.Text;
            if (!cmbCapacity2.Enabled) cmbCapacity2.Text = cmbCapacity1.Text;
        }

        /// <summary>
        /// Same mirroring as for capacity: a disabled cmbIncrement2 takes the first increment.
        /// </summary>
        private void cmbIncrement1_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Scale[_rBtnScaleIndex].Increment1 = cmbIncrement1.Text;
            if (!cmbIncrement2.Enabled) cmbIncrement2.Text = cmbIncrement1.Text;
        }

        /// <summary>
        /// A disabled cmbIncrement3 follows the second increment in the same way.
        /// </summary>
        private void cmbIncrement2_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Scale[_rBtnScaleIndex].Increment2 = cmbIncrement2.Text;
            if (!cmbIncrement3.Enabled) cmbIncrement3.Text = cmbIncrement2.Text;
        }

        /// <summary>
        /// Refills incrementCmb with the allowed increments for the capacity in capasityCmb. The
        /// allowed range runs from capacity / c up to capacity / 1000, and c depends on
        /// cmbApproved. Callers must run it again whenever the capacity or the approval changes, as
        /// cmbApproved_SelectedIndexChanged does.
        /// </summary>
        private void incrementCalculate(ComboBox capasityCmb, ComboBox incrementCmb)
        {
            double c;
            List<double> increments = new List<double> { };
            increments.Clear();

            // DataSource is cleared first because WinForms does not allow Items to be changed
            // while a data source is bound.
            incrementCmb.DataSource = null; //wichtig
            incrementCmb.Items.Clear();

            double capacity = 0;
            try
            {
                // The text passes through changeWithDecimalSeperator before conversion. Any
                // conversion error ends the method with the list left empty, since it was cleared
                // above.
                capacity = Convert.ToDouble(Tools.changeWithDecimalSeperator(capasityCmb.Text));
            }
            catch (Exception)
            {
                return;
            }

            // Approval index 2 sets the lower bound to capacity / 10000. Every other index,
            // including -1 when nothing is selected, allows increments down to capacity / 1000000.
            if (cmbApproved.SelectedIndex == 2)
                c = 10000;
            else
                c = 1000000;

            // Example: capacity 3000 with index 2 gives an upper bound of 3 and a lower bound of
            // 0.3. With any other index the lower bound is 0.003.
            double increment1 = (capacity / 1000);
            double increment2 = (capacity / c);

            // Walks the increment parts at indexes 0 to 20 in order. Zero parts are skipped, and
            // the loop ends at the first part above the upper bound, so parts after it are never
            // checked.
            for (int i = 0; i <= 20; i++)
            {
                double increment = DeviceTools.getIncrementPart(i);
                if (increment == 0) continue;
                if (increment > increment1)
                    break;
                // Only the lower bound can still fail here, because a part above the upper bound
                // has already ended the loop.
                if ((increment >= increment2) && (increment <= increment1))
                {
                    incrementCmb.Items.Add(increment);
                }
            }
            // Empties the shown text so no value from the old list stays selected; an increment
            // must be picked again.
            incrementCmb.Text = "";
        }

        /// <summary>
        /// Stores the capacity and rebuilds the first increment list. While cmbCapacity2 is
        /// disabled, the value is also copied into it, so the second range follows.
        /// </summary>
        private void cmbCapacity1_TextChanged(object sender, EventArgs e)
        {
            _Scale[_rBtnScaleIndex].Capacity1 = cmbCapacity1.Text;
            incrementCalculate(cmbCapacity1, cmbIncrement1);
            if (!cmbCapacity2.Enabled) cmbCapacity2.Text = cmbCapacity1.Text;
        }

        /// <summary>
        /// Same chain one range later: stores capacity 2, rebuilds its increments and feeds a
        /// disabled cmbCapacity3.
        /// </summary>
        private void cmbCapacity2_TextChanged(object sender, EventArgs e)
        {
            _Scale[_rBtnScaleIndex].Capacity2 = cmbCapacity2.Text;
            incrementCalculate(cmbCapacity2, cmbIncrement2);
            if (!cmbCapacity3.Enabled) cmbCapacity3.Text = cmbCapacity2.Text;

        }

        /// <summary>
        /// Last range, so nothing is mirrored onward.
        /// </summary>
        private void cmbCapacity3_TextChanged(object sender, EventArgs e)
        {
            _Scale[_rBtnScaleIndex].Capacity3 = cmbCapacity3.Text;
            incrementCalculate(cmbCapacity3, cmbIncrement3);
        }

        private void lblDisplayUnit_TextChanged(object sender, EventArgs e)
        {
            // In weight mode the no-unit text is shown as an empty unit, and that empty text is
            // also saved to GlobalVariable.unitText.
            if ((lblDisplayUnit.Text == GlobalVariable.noUnitText) && GlobalVariable.isWeightMode)
            {
                lblDisplayUnit.Text = "";
                lblSecondUnit.Text = "";
                GlobalVariable.unitText = lblDisplayUnit.Text;
            }

            // Picks the second unit by pairing calibration unit items 0 with 4 and 1 with 3. Any
            // other text leaves lblSecondUnit as it was. cmbCalibrationUnit must hold at least
            // five items for these lookups.
            if (lblDisplayUnit.Text == cmbCalibrationUnit.Items[0].ToString())
                lblSecondUnit.Text = cmbCalibrationUnit.Items[4].ToString();
            else if (lblDisplayUnit.Text == cmbCalibrationUnit.Items[4].ToString())
                lblSecondUnit.Text = cmbCalibrationUnit.Items[0].ToString();
            else if (lblDisplayUnit.Text == cmbCalibrationUnit.Items[1].ToString())
                lblSecondUnit.Text = cmbCalibrationUnit.Items[3].ToString();
            else if (lblDisplayUnit.Text == cmbCalibrationUnit.Items[3].ToString())
                lblSecondUnit.Text = cmbCalibrationUnit.Items[1].ToString();

            lblTotalLoadcellCapacityUnit.Text = lblDisplayUnit.Text;
            lblIncrementInECalUnit.Text = lblDisplayUnit.Text;
        }
        #endregion


        /// <summary>
        /// The approval index changes the lower increment bound, so all three increment lists are
        /// rebuilt. This also empties each increment's text.
        /// </summary>
        private void cmbApproved_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Scale[_rBtnScaleIndex].Approved = cmbApproved.Text;
            incrementCalculate(cmbCapacity1, cmbIncrement1);
            incrementCalculate(cmbCapacity2, cmbIncrement2);
            incrementCalculate(cmbCapacity3, cmbIncrement3);
        }

        #region WizardStuffs
        /// <summary>
        /// Writes newValue, given as day.month.year, into the temp value of the parameter whose
        /// first grid cell reads dateRow. The parts are reordered to the format held in parameter
        /// [251], and dTime252 gets the matching format. If either row is missing, or the format
        /// matches none of the first three value texts, nothing changes.
        /// </summary>
        private void changeDateForTemp(string dateRow, string newValue)
        {
            string dateFormat = "DD.MM.YYYY";
            Parameter dateFormatParameter = null;
            Parameter dateParameter = null;
            // The scan stops as soon as both rows are found. Column 0 holds the Parameter object
            // and column 2 its current value text.
            for (int row = 0; row < dgParameters.Rows.Count; row++)
            {
                if (dgParameters[0, row].Value.ToString() == "[251]")
                {
                    dateFormatParameter = (Parameter)dgParameters[0, row].Value; // parameter 251 Date Format
                    dateFormat = dgParameters[2, row].Value.ToString();
                    if ((dateFormatParameter != null) && (dateParameter != null)) break;
                }
                else if (dgParameters[0, row].Value.ToString() == dateRow)
                {
                    dateParameter = (Parameter)dgParameters[0, row].Value;
                    if ((dateFormatParameter != null) && (dateParameter != null)) break;
                }
            }
            // newValue must have three parts separated by '.'. Example: "31.12.24" becomes
            // "12.31.24" for MM.DD.YY and "24.12.31" for YY.MM.DD.
            string[] date = newValue.Split('.');
            if ((dateParameter == null) || (dateFormatParameter == null)) return;
            if (dateFormat == dateFormatParameter.valueArray[0].Language) //DD.MM.YY
            {
                dateParameter.tempValue = date[0] + "." + date[1] + "." + date[2];
                dTime252.CustomFormat = "dd.MM.yy";
            }
            else if (dateFormat == dateFormatParameter.valueArray[1].Language) //MM.DD.YY
            {
                dateParameter.tempValue = date[1] + "." + date[0] + "." + date[2];
                dTime252.CustomFormat = "MM.dd.yy";
            }
            else if (dateFormat == dateFormatParameter.valueArray[2].Language) //YY.MM.DD
            {
                dateParameter.tempValue = date[2] + "." + date[1] + "." + date[0];
                dTime252.CustomFormat = "yy.MM.dd";
            }                
        }

        /// <summary>
        /// Hides the wizard without changing the capacity or output fields.
        /// </summary>
        private void btnWizardCancel_Click(object sender, EventArgs e)
        {
            pnlECalWizard.Visible = false;
        }

        private void btnWizardCalculate_Click(object sender, EventArgs e)
        {
            WizardCalculate();
        }

        private void WizardCalculate()
        {
            // Nothing happens until a capacity and a unit are given, and the wizard then stays
            // open.
            if ((txtWizardCapacity.Text == "") || (cmbWizardUnit.SelectedIndex < 0))
                return;

            double preLoad = 0;
            // Every control in the panel needs a Tag; those tagged "100" or with Tags of five or
            // more characters are skipped. Only visible text boxes are summed, and
            // cmbLoadcellQty_SelectedIndexChanged shows only those whose Tag is not above the load
            // cell quantity.
            foreach (Control control in pnlECalWizard.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
            {
                if (control.Tag.ToString() == "100")
                    continue;
                if (control.Tag.ToString().Length >= 5)
                    continue;
                // Each output is converted with loadCellOutputForWrite before summing. The sum is
                // divided by the quantity below to get the average.
                if (control.Visible && (control is TextBox))
                    preLoad += Convert.ToDouble(DeviceTools.loadCellOutputForWrite(control.Text));
            }
            // Total capacity is quantity × capacity of one cell, converted from the wizard unit to
            // the display unit. Example: 4 × 500 = 2000 before conversion. The capacity of one cell
            // may have decimals, written with '.' or ','.
            txtTotalLoadcellCapacity.Text = Tools.unitConverter(Convert.ToInt64(cmbLoadcellQty.Text) * Convert.ToDouble(Tools.changeWithDecimalSeperator(txtWizardCapacity.Text)), cmbWizardUnit.SelectedIndex, cmbCalibrationUnit.Items.IndexOf(lblTotalLoadcellCapacityUnit.Text));
            // The average output is the summed outputs divided by the number of load cells. It is
            // passed with its decimals, since a text without a separator is read as a raw count.
            txtAverageLoadcellOutput.Text = DeviceTools.loadCellOutput((preLoad / Convert.ToDouble(cmbLoadcellQty.Text)).ToString("0.0000"));
            pnlECalWizard.Visible = false;
        }

        /// <summary>
        /// Shows each per-cell control whose numeric Tag is at most the chosen quantity. Example:
        /// quantity 4 shows Tags 1 to 4 and hides 5 and up. The same Tags are skipped as in
        /// WizardCalculate, and all others must parse as integers.
        /// </summary>
        private void cmbLoadcellQty_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (Control control in pnlECalWizard.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
            {
                if (control.Tag.ToString() == "100")
                    continue;
                if (control.Tag.ToString().Length >= 5)
                    continue;
                control.Visible = (Convert.ToInt32(control.Tag) <= Convert.ToInt32(cmbLoadcellQty.Text));
            }
            // Each header is shown only while its text box (txtmV1, txtmV5, txtmV9) is visible.
            lblWizardHeader1.Visible = txtmV1.Visible;
            lblWizardHeader2.Visible = txtmV5.Visible;
            lblWizardHeader3.Visible = txtmV9.Visible;
        }
        #endregion

        #region KeyPress
        /// <summary>
        /// Marking the key press handled stops typed characters. This combo box, like the others
        /// below, can then change only by choosing an entry.
        /// </summary>
        private void cmbOperationMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbIncrement1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbIncrement2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbIncrement3_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbCalibrationUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbApproved_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbWizardUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Closing the drop-down only hides the picker; the value reaches the grid in
        /// dTime252_Leave.
        /// </summary>
        private void dTime252_CloseUp(object sender, EventArgs e)
        {
            dTime252.Visible = false;
        }

        /// <summary>
        /// The picker's text is written into whatever cell of dgParameters is current, so the
        /// current cell must still be the date cell.
        /// </summary>
        private void dTime252_Leave(object sender, EventArgs e)
        {
            dTime252.Visible = false;
            (dgParameters.CurrentCell).Value = dTime252.Text.ToString();
        }

        private void TabMemoryID1_Click(object sender, EventArgs e)
        {

        }
        #endregion

        private void tabMemory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sequential and all-memory choices are hidden on memory tabs 2 and 3 and shown on
            // every other tab.
            rBtnSeqMemory.Visible = ((tabMemory.SelectedIndex != 2) && (tabMemory.SelectedIndex != 3));
            rBtnAllMemory.Visible = ((tabMemory.SelectedIndex != 2) && (tabMemory.SelectedIndex != 3));
        }

        #region arrowNextBack
        private void picNext_Click(object sender, EventArgs e)
        {
            sendCommandToChangeScaleIndex(false);
        }

        /// <summary>
        /// Asks the device to switch scales by sending command 0x13 plus the target index, and
        /// records the target in _tryToChangeScaleIndex. GlobalVariable.scaleIndex is not changed
        /// here. Without a connection nothing is sent.
        /// </summary>
        private void sendCommandToChangeScaleIndex(bool setToScale1)
        {
            if (!_connectedToDevice) return;
            if (setToScale1)
            {
                _tryToChangeScaleIndex = 0;
                Commands(0x13);
            }
            else
            {
                // The next scale wraps after the third: index 2 gives (2 + 1) % 3 = 0 and command
                // 0x13, and index 0 gives 1 and command 0x14.
                _tryToChangeScaleIndex = (GlobalVariable.scaleIndex + 1) % 3;
                Commands((byte)(0x13 + _tryToChangeScaleIndex));
            }

            }

        private void viewForMultiScale()
        {
            // Scale index 0, 1 or 2 shows message 153, 154 or 155. Both calibration methods are
            // hidden for the third scale.
            lblWhichScale.Text = GlobalVariable.Message[153 + GlobalVariable.scaleIndex];
            grpCalibrationWithTestWeight.Visible = GlobalVariable.scaleIndex != 2;
            grpECalCalibration.Visible = GlobalVariable.scaleIndex != 2;
            rBtnCalibrationWithTestWeight.Visible = GlobalVariable.scaleIndex != 2;
            rBtnECalCalibration.Visible = GlobalVariable.scaleIndex != 2;
        }

        private void lblWhichScale_Click(object sender, EventArgs e)
        {
            sendCommandToChangeScaleIndex(false);
        }

        private void addInfosForNewScale()
        {

            cmbOperationMode.Text = _Scale[_rBtnScaleIndex].OperationMode;
            // Approval is set before the capacities so their increment lists use its bounds. Each
            // increment is set after its capacity because the capacity TextChanged handlers
            // rebuild that list and empty its text. Ranges load from 3 down to 1, so a disabled
            // later range keeps the copy made by the earlier range's handler.
            cmbApproved.Text = _Scale[_rBtnScaleIndex].Approved;
            cmbCalibrationUnit.Text = _Scale[_rBtnScaleIndex].Unit;
            cmbCapacity3.Text = _Scale[_rBtnScaleIndex].Capacity3;
            cmbIncrement3.Text = _Scale[_rBtnScaleIndex].Increment3;
            cmbCapacity2.Text = _Scale[_rBtnScaleIndex].Capacity2;
            cmbIncrement2.Text = _Scale[_rBtnScaleIndex].Increment2;
            cmbCapacity1.Text = _Scale[_rBtnScaleIndex].Capacity1;
            cmbIncrement1.Text = _Scale[_rBtnScaleIndex].Increment1;

            txtTotalLoadcellCapacity.Text = _Scale[_rBtnScaleIndex].TotalLoadcellCapacity;
            txtAverageLoadcellOutput.Text = _Scale[_rBtnScaleIndex].AverageLoadcellOutput;
            txtPreloadInECal.Text = _Scale[_rBtnScaleIndex].PreloadInECal;
        }


        private void rBtnScale1_CheckedChanged(object sender, EventArgs e)
        {
            // The handler does not test Checked, so it also runs when this button is cleared;
            // whichever of these handlers runs last decides _rBtnScaleIndex.
            _rBtnScaleIndex = 0;
            addInfosForNewScale();
        }

        private void rBtnScale2_CheckedChanged(object sender, EventArgs e)
        {
            _rBtnScaleIndex = 1;
            addInfosForNewScale();
        }

        private void rBtnScale3_CheckedChanged(object sender, EventArgs e)
        {
            _rBtnScaleIndex = 2;
            addInfosForNewScale();
        }
        #endregion

        private void cmbCapacity3_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Scale[_rBtnScaleIndex].Capacity3 = cmbCapacity3.Text;
        }

        private void cmbIncrement3_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Scale[_rBtnScaleIndex].Increment3 = cmbIncrement3.Text;
        }

        private void txtTotalLoadcellCapacity_TextChanged(object sender, EventArgs e)
        {
            // Keeps the total capacity, whether typed or filled by the wizard, with the current
            // scale.
            _Scale[_rBtnScaleIndex].TotalLoadcellCapacity = txtTotalLoadcellCapacity.Text;
        }

        private void txtPreloadInECal_TextChanged(object sender, EventArgs e)
        {
            _Scale[_rBtnScaleIndex].PreloadInECal = txtPreloadInECal.Text;
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
 
        }

        #region IOButtons
        private void btnReadIO_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice)
                return;
            // The display timer is stopped for the whole read because readIO calls
            // Application.DoEvents, which would otherwise let timer ticks run during the read.
            timerDisplay.Stop();

            readIO();
            
            timerDisplay.Start();
        }

        private void readIO()
        {
            stripLblDescription.Text = GlobalVariable.Message[177];// Read IO...";
            // DoEvents lets the status text repaint before the read starts.
            Application.DoEvents();
            ToolsGUI.ReadDevice(dgIO, _device, modBusDll1, "IO", pBar);
            FillGridDefaultValues(dgIO, 1);
            // Row 11 of the IO grid ([O63]) is shown with one decimal (decimal point code 3) and a
            // comma as the decimal separator.
            dgIO[2, 11].Value = ToolsGUI.weightFormat(Convert.ToDouble(dgIO[2, 11].Value), 3).ToString().Replace(".", ",");

            // The progress bar stays visible when comeFromBackup is set.
            if (!GlobalVariable.comeFromBackup)
                pBar.Visible = false;
            stripLblDescription.Text = GlobalVariable.Message[178];// "Reading IO finished...";
            Application.DoEvents();
        }

        private void btnWriteIO_Click(object sender, EventArgs e)
        {
            // Writing needs a connection and a value list. btnClearIO sets the list to null, so
            // after Clear this handler does nothing.
            if (!_connectedToDevice || _device.IODeviceValuesList == null)
                return;

            timerDisplay.Stop();

            writeIO();

            // afterWriteSend0Fto47004 runs only after writeIO returns, while the timer is still
            // stopped.
            afterWriteSend0Fto47004();

            timerDisplay.Start();
        }

        private void writeIO()
        {
            stripLblDescription.Text = GlobalVariable.Message[180]; //Write IO...";
            Application.DoEvents();
            ToolsGUI.WriteToDevice(dgIO, _device, modBusDll1, "IO", pBar);
            stripLblDescription.Text = GlobalVariable.Message[181]; //"Writing IO finished...";
            Application.DoEvents();
        }

        private void btnDefaultIO_Click(object sender, EventArgs e)
        {
            stripLblDescription.Text = GlobalVariable.Message[183]; // "Set Default...";
            Application.DoEvents();
            // Fills defaults in mode 2 and passes the grid to updateParametersForDefault; no
            // device connection is needed.
            FillGridDefaultValues(dgIO, 2);
            updateParametersForDefault(dgIO);
        }

        private void btnClearIO_Click(object sender, EventArgs e)
        {
            stripLblDescription.Text = GlobalVariable.Message[184]; //"Clear...";
            Application.DoEvents();
            // Clears the grid in mode 3 and drops the device value list, which blocks
            // btnWriteIO_Click until the list is set again.
            FillGridDefaultValues(dgIO, 3);
            _device.IODeviceValuesList = null;
        }
        #endregion



        ////////= ComboBox =////////

        private void dgIO_Scroll(object sender, ScrollEventArgs e)
        {
            // The floating value combo box is hidden on scroll so it does not stay over a row that
            // has moved.
            cmbParameterValues.Visible = false;
        }

        private void dgIO_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Shows the value chooser for the clicked IO cell, with its description in
            // lblDescriptionIO.
            comboParameterFill(sender, e, dgIO, lblDescriptionIO);
        }

        ////////= #combobox =////////

        private void dgParameters_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only Yes closes the form; No, Cancel or dismissing the box keeps it open.
            e.Cancel = (MessageBox.Show(GlobalVariable.Message[203], GlobalVariable.Message[202], MessageBoxButtons.YesNoCancel) != DialogResult.Yes);
        }

        private void menuPrint_Click(object sender, EventArgs e)
        {
            printParametersToExcel();
        }
    }
}
