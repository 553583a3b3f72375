/*
 * Handles parameter editing on the main form: it commits a value picked or typed in the floating
 * combo box back into the active tab's grid, and it runs the buttons that write, default, clear
 * and read parameter grids. Each grid row holds a Parameter object in column 0 and its displayed
 * value in column 2. An edit goes into the Parameter's tempValue and is then handed to
 * ToolsGUI.UpdateParameterTemp, together with the grid, the device, the Modbus component and that
 * tab's DeviceValues list. Writing first runs okForWriteRules, then arrangementDate, and stops
 * timerDisplay around the device write. FillGridDefaultValues is shared by the read, default and
 * clear paths, which are chosen by a mode byte of 1, 2 or 3.
 */
using System;
using System.Windows.Forms;

using System.Collections.Generic;
using ModBusDll;
using Belsarex.indface2x.Devices;
using Belsarex.indFace2x.Core;

namespace Belsarex.indFace2x.GUI
{
    public partial class Form1 : Form
    {
        #region Events

        /// <summary>
        /// Commits the combo box value into the current cell. The selected tab's name picks the
        /// grid and the DeviceValues list. An unknown tab name keeps dgParameters, because dg
        /// starts there, and uses the parameter list.
        /// </summary>
        private void cmbParameterValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo is hidden before any other step, so it disappears even when a later step
            // throws and the catch below swallows the error.
            cmbParameterValues.Visible = false;
            DataGridView dg = dgParameters;
            List<DeviceValues> deviceValues;
           
            switch (tabC.SelectedTab.Name)
            {
                case "TabParameters":
                    dg = dgParameters;
                    deviceValues = _device.ParameterDeviceValuesList;
                    break;
                case "TabSetPoints":
                    dg = dgSetPoint;
                    deviceValues = _device.SetpointDeviceValuesList;
                    break;
                case "TabIO":
                    dg = dgIO;
                    deviceValues = _device.IODeviceValuesList;
                    break;
                case "TabGateway":
                    dg = dgGateWay;
                    deviceValues = _device.GatewayDeviceValuesList;
                    break;
                default:
                    deviceValues = _device.ParameterDeviceValuesList;
                    break;
            }

            try
            {
                // Column 0 carries the Parameter object itself rather than text, so this cast
                // recovers the model behind the edited row.
                Parameter p = (Parameter)dg.CurrentRow.Cells[0].Value;

                // Simple style means free-text entry. Any other style is a list pick, handled in
                // the else branch by storing the chosen item's DeviceValue.
                if (cmbParameterValues.DropDownStyle == ComboBoxStyle.Simple)
                {
                    // A MaxValue of zero skips all the width and range handling below.
                    if (p.MaxValue != 0) // for ASCII fields
                    {
                        if (p.ReadFormat == "Char")
                        {
                            // For Char format the text goes through karakterEkle with MaxValue,
                            // false and a space, and is then cut to exactly MaxValue characters,
                            // so the stored text always has that fixed width.
                            cmbParameterValues.Text = cmbParameterValues.Text.karakterEkle((int)(p.MaxValue), false, ' ').Substring(0, Convert.ToInt32(p.MaxValue));
                        }
                        else if (p.MaxValue.ToString().IndexOf(",") > 0)
                        {
                            // Reached only when MaxValue's current-culture text contains a comma.
                            // Dots are turned into commas first, so both marks are accepted as
                            // input.
                            cmbParameterValues.Text = cmbParameterValues.Text.Replace(".", ",");
                            // Normalises the entry to exactly one digit after the comma. '12'
                            // becomes '12,0', '12,' becomes '12,0', and '12,345' is cut to '12,3'.
                            if (cmbParameterValues.Text.IndexOf(",") < 1)
                                cmbParameterValues.Text = cmbParameterValues.Text + ",0";
                            else if ((cmbParameterValues.Text.IndexOf(",") + 1) == cmbParameterValues.Text.Length)
                                cmbParameterValues.Text = cmbParameterValues.Text + "0";
                            else if ((cmbParameterValues.Text.IndexOf(",") + 2) != cmbParameterValues.Text.Length)
                                cmbParameterValues.Text = cmbParameterValues.Text.Substring(0, cmbParameterValues.Text.IndexOf(",") + 2);

                            if (p.MinValue > Convert.ToDouble(cmbParameterValues.Text))
                                cmbParameterValues.Text = p.MinValue.ToString();
                            else if (p.MaxValue < Convert.ToDouble(cmbParameterValues.Text))
                                cmbParameterValues.Text = p.MaxValue.ToString();

                        }
                    }
                    // Substring(0,3) needs a TagName of at least three characters. For tags
                    // starting with [SP, and for ByteDecimal format, the shown text is reshaped by
                    // DeviceTools.viewAccordingToDecimalPoint.
                    if (p.TagName == "[255]")
                        p.tempValue = cmbParameterValues.Text.karakterEkle(17, false, '\x00');
                    else if(p.TagName.Substring(0,3)=="[SP" || p.ReadFormat == "ByteDecimal")
                        cmbParameterValues.Text = DeviceTools.viewAccordingToDecimalPoint(cmbParameterValues.Text);
                    // The stored tempValue has its commas removed while the grid keeps the comma
                    // form. For example, '9,9' is stored as '99'.
                    p.tempValue = cmbParameterValues.Text.Replace(",", string.Empty);
                    
                }
                else
                {
                    // A list pick stores the device code of the chosen item, not the text it
                    // displays.
                    p.tempValue = ((Values)cmbParameterValues.SelectedItem).DeviceValue.ToString();
                }
                // The cell shows the typed or picked text. The device code is held only in
                // tempValue.
                dg[dg.CurrentCell.ColumnIndex, dg.CurrentCell.RowIndex].Value = cmbParameterValues.Text;

                ToolsGUI.UpdateParameterTemp(dg, _device, modBusDll1, deviceValues, p);

                // Tag [251] sets the date order of the dTime252 picker. Its first three valueArray
                // texts map to dd.MM.yy, MM.dd.yy and yy.MM.dd. Text that matches none of them
                // leaves the format as it was.
                if (p.TagName == "[251]")
                {
                    if (cmbParameterValues.Text == p.valueArray[0].Language)
                    {
                        dTime252.CustomFormat = "dd.MM.yy";
                    }
                    else if (cmbParameterValues.Text == p.valueArray[1].Language)
                    {
                        dTime252.CustomFormat = "MM.dd.yy";

                    }
                    else if (cmbParameterValues.Text == p.valueArray[2].Language)
                    {
                        dTime252.CustomFormat = "yy.MM.dd";
                    }
                }
                else if (indface2x.Devices.GlobalVariable.moduleTypeIndex == 5)
                {
                    // This runs only when moduleTypeIndex is 5. Choosing code 1 for [197], or any
                    // change to [191], resets the gateway's analogue rows.
                    if ((p.TagName == "[197]" && p.tempValue == "1") || p.TagName == "[191]")
                        setAnalogueDefault();
                }
            }
            catch { }
            lblDeviceNameHeader.Focus();
        }

        #endregion


        #region Methodes

        /// <summary>
        /// Resets gateway rows 1 to 5, and in one case row 0. It does this only when the text shown
        /// for row 6 equals the second valueArray entry of that row's Parameter. Rows are addressed
        /// by fixed position, so the gateway grid needs these seven rows in this order.
        /// </summary>
        private void setAnalogueDefault()
        {
            Parameter[] tempParameters = new Parameter[7];

            for (int i = 0; i < 7; i++)
            {
                // Column 0 of rows 0 to 6 holds the Parameter objects whose tempValues are set
                // below.
                tempParameters[i] = (Parameter)dgGateWay[0, i].Value;
            }

            if (dgGateWay[2, 6].Value.ToString() != tempParameters[6].valueArray[1].Language)
            {
                return;
            }

            // Rows 1 and 2 show '0,0' and store that same text as their tempValue. Each row is
            // then passed to UpdateParameterTemp on its own.
            dgGateWay[2, 1].Value = "0,0";
            tempParameters[1].tempValue = dgGateWay[2, 1].Value.ToString();
            ToolsGUI.UpdateParameterTemp(dgGateWay, _device, modBusDll1, _device.GatewayDeviceValuesList, tempParameters[1]);

            dgGateWay[2, 2].Value = "0,0";
            tempParameters[2].tempValue = dgGateWay[2, 2].Value.ToString();
            ToolsGUI.UpdateParameterTemp(dgGateWay, _device, modBusDll1, _device.GatewayDeviceValuesList, tempParameters[2]);

            // Row 3 shows its first option's text but stores code 0.
            dgGateWay[2, 3].Value = tempParameters[3].valueArray[0].Language;
            tempParameters[3].tempValue = "0";
            ToolsGUI.UpdateParameterTemp(dgGateWay, _device, modBusDll1, _device.GatewayDeviceValuesList, tempParameters[3]);

            // Row 0's tempValue picks the texts for rows 4 and 5 from GlobalVariable.Message: code
            // 1 uses entries 209 and 210, code 2 uses 213 and 214, and code 3 uses 215 and 216.
            // Any other value, blank included, also resets row 0 to its first option with code 0
            // and uses entries 211 and 212.
            switch (tempParameters[0].tempValue)
            {
                case "1":
                    dgGateWay[2, 4].Value = GlobalVariable.Message[209];
                    dgGateWay[2, 5].Value = GlobalVariable.Message[210];
                    break;
                case "2":
                    dgGateWay[2, 4].Value = GlobalVariable.Message[213];
                    dgGateWay[2, 5].Value = GlobalVariable.Message[214];
                    break;
                case "3":
                    dgGateWay[2, 4].Value = GlobalVariable.Message[215];
                    dgGateWay[2, 5].Value = GlobalVariable.Message[216];
                    break;
                default:
                    dgGateWay[2, 0].Value = tempParameters[0].valueArray[0].Language;
                    tempParameters[0].tempValue = "0";
                    ToolsGUI.UpdateParameterTemp(dgGateWay, _device, modBusDll1, _device.GatewayDeviceValuesList, tempParameters[0]);
                    dgGateWay[2, 4].Value = GlobalVariable.Message[211];
                    dgGateWay[2, 5].Value = GlobalVariable.Message[212];
                    break;
            }

            // Rows 4 and 5 store the shown message text itself as tempValue, not a code.
            tempParameters[4].tempValue = dgGateWay[2, 4].Value.ToString();
            ToolsGUI.UpdateParameterTemp(dgGateWay, _device, modBusDll1, _device.GatewayDeviceValuesList, tempParameters[4]);

            tempParameters[5].tempValue = dgGateWay[2, 5].Value.ToString();
            ToolsGUI.UpdateParameterTemp(dgGateWay, _device, modBusDll1, _device.GatewayDeviceValuesList, tempParameters[5]);
        }

        /// <summary>
        /// Nothing is written unless okForWriteRules passes. timerDisplay is stopped and its step
        /// counter reset to 0 before the write, so its ticks do not run during the write. It
        /// restarts from step 0 afterwards.
        /// </summary>
        private void btnWriteParameters_Click(object sender, EventArgs e)
        {
            if (okForWriteRules())
            {
                // Dates are reordered into tempValue before writeParameters, so the write sends
                // the reordered text.
                arrangementDate();
                timerDisplay.Stop();
                GlobalVariable.displayTimerStep = 0;

                writeParameters();
                afterWriteSend0Fto47004();

                timerDisplay.Start();
                setPointsReName();
            }
        }

        /// <summary>
        /// Finds the [251] format row and the [252] and [823] date rows by the string form of the
        /// Parameter in column 0. It then rewrites each date's tempValue according to the format
        /// shown in [251]. It returns early when [252] or [251] is missing, and again before the
        /// [823] step when [823] is missing.
        /// </summary>
        private void arrangementDate()
        {
            string dateMode = "DD.MM.YYYY";

            Parameter dateFormatParameter = null, dateParameter = null,productionDateParameter=null;

            string dateText = "";string productionDateText = "";
            string[] dateParts;

            for (int row = 0; row < dgParameters.Rows.Count; row++)
            {
                if (dgParameters[0, row].Value.ToString() == "[251]")
                {
                    dateFormatParameter = (Parameter)dgParameters[0, row].Value;
                    dateMode = dgParameters[2, row].Value.ToString();
                }
                else if (dgParameters[0, row].Value.ToString() == "[252]")
                {
                    dateParameter = (Parameter)dgParameters[0, row].Value;
                    dateText = dgParameters[2, row].Value.ToString();
                }
                else if (dgParameters[0, row].Value.ToString() == "[823]")
                {
                    productionDateParameter = (Parameter)dgParameters[0, row].Value;
                    productionDateText = dgParameters[2, row].Value.ToString();
                }
            }

            dateParts = dateText.Split('.');

            if (dateParameter == null || dateFormatParameter == null)
                return;

            // The first format keeps the parts in order, the second swaps the first two, and the
            // third reverses them. Example: '03.05.24' under the second format and '24.03.05'
            // under the third are both stored as '05.03.24'.
            if (dateMode == dateFormatParameter.valueArray[0].Language)
            {
                dateParameter.tempValue = dateParts[0] + "." + dateParts[1] + "." + dateParts[2];
            }
            else if (dateMode == dateFormatParameter.valueArray[1].Language)
            {
                dateParameter.tempValue = dateParts[1] + "." + dateParts[0] + "." + dateParts[2];

            }
            else if (dateMode == dateFormatParameter.valueArray[2].Language)
            {
                dateParameter.tempValue = dateParts[2] + "." + dateParts[1] + "." + dateParts[0];
            }

            // [823] gets the same reordering, using its own shown text.
            dateParts = productionDateText.Split('.');

            if (productionDateParameter == null || dateFormatParameter == null)
                return;

            if (dateMode == dateFormatParameter.valueArray[0].Language)
            {
                productionDateParameter.tempValue = dateParts[0] + "." + dateParts[1] + "." + dateParts[2];
            }
            else if (dateMode == dateFormatParameter.valueArray[1].Language)
            {
                productionDateParameter.tempValue = dateParts[1] + "." + dateParts[0] + "." + dateParts[2];

            }
            else if (dateMode == dateFormatParameter.valueArray[2].Language)
            {
                productionDateParameter.tempValue = dateParts[2] + "." + dateParts[1] + "." + dateParts[0];
            }


            // If the grid's current row is [252] or [823], the picker's text also goes through
            // changeDateForTemp, into the current cell, and through UpdateParameterTemp. Errors in
            // this step are swallowed.
            DataGridView dg = dgParameters;
            List<DeviceValues> deviceValues = _device.ParameterDeviceValuesList;
            try
            {
                Parameter p = (Parameter)dg.CurrentRow.Cells[0].Value;

                if (p.TagName == "[252]" || p.TagName == "[823]")
                {
                    changeDateForTemp(p.TagName, dTime252.Text);
                    dg[dg.CurrentCell.ColumnIndex, dg.CurrentCell.RowIndex].Value = dTime252.Text;
                    ToolsGUI.UpdateParameterTemp(dgParameters, _device, modBusDll1, deviceValues, p);
                }

            }
            catch { }
        }

        /// <summary>
        /// Returns false when ParameterDeviceValuesList is null. It then looks up parameters 111,
        /// 121, 131 and 151, and if more than one has a tempValue above 5, it lists them in an
        /// error box and refuses the write. A single such parameter is allowed.
        /// </summary>
        private bool okForWriteRules()
        {
            if (_device.ParameterDeviceValuesList == null)
                return false;

            string _listMessage = GlobalVariable.Message[119] + "\r\n\r\n";

            string[] ParameterNos = new string[] {"111","121","131","151"};


            int listIndex;
            int n = 0;
            for (int i = 0; i < ParameterNos.Length; i++)
            {
                // A parameter number that is absent from ParameterList gives index -1 and is
                // skipped.
                listIndex = _device.ParameterList.FindIndex(x => x.ParameterParNo == ParameterNos[i]);

                if (listIndex > -1)
                {
                  
                    // The temp value is used both as a number and as an index into valueArray. It
                    // is blank after New or clear, and a blank value is not checked.
                    if (_device.ParameterList[listIndex].tempValue != "" && Convert.ToInt32(_device.ParameterList[listIndex].tempValue) > 5)
                    {
                        // Example: if 111 holds 7 and 131 holds 6, both lines are added and n
                        // reaches 2, so the dialog appears.
                        _listMessage = _listMessage + _device.ParameterList[listIndex].TagName + " = " + _device.ParameterList[listIndex].valueArray[Convert.ToInt32(_device.ParameterList[listIndex].tempValue)].Language + "\r\n";
                        n++;
                    }
                }

            }

            if (n > 1)
            {
                MessageBox.Show(_listMessage, GlobalVariable.Message[120], MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns silently when not connected. Application.DoEvents lets the status text repaint
        /// before the grid is written through ToolsGUI.WriteToDevice and again after the write
        /// ends.
        /// </summary>
        private void writeParameters()
        {
            if (!_connectedToDevice) return;


            stripLblDescription.Text = GlobalVariable.Message[32];
            Application.DoEvents();

            ToolsGUI.WriteToDevice(dgParameters, _device, modBusDll1, "parameter",pBar);

            stripLblDescription.Text = GlobalVariable.Message[33];
            Application.DoEvents();

        }

        /// <summary>
        /// Sizes and resets the progress bar to the row count, then fills the parameter grid with
        /// defaults in mode 2. Next it puts today's date and time into the date rows, and finally
        /// passes every row through UpdateParameterTemp.
        /// </summary>
        private void btnDefaultParameters_Click(object sender, EventArgs e)
        {
            stripLblDescription.Text = GlobalVariable.Message[35];
            Application.DoEvents();

           
            pBar.Maximum = dgParameters.RowCount;
            pBar.Value = 0;
            FillGridDefaultValues(dgParameters, 2);
            addDateTimeForDefault();

            updateParametersForDefault(dgParameters);
        }

        /// <summary>
        /// The dg argument is replaced according to the selected tab, so the grid processed follows
        /// the tab. The passed grid and the parameter list are kept only for an unknown tab name.
        /// </summary>
        private void updateParametersForDefault(DataGridView dg)
        {
            List<DeviceValues> deviceValues;

            switch (tabC.SelectedTab.Name)
            {
                case "TabParameters":
                    dg = dgParameters;
                    deviceValues = _device.ParameterDeviceValuesList;
                    break;
                case "TabSetPoints":
                    dg = dgSetPoint;
                    deviceValues = _device.SetpointDeviceValuesList;
                    break;
                case "TabIO":
                    dg = dgIO;
                    deviceValues = _device.IODeviceValuesList;
                    break;
                case "TabGateway":
                    dg = dgGateWay;
                    deviceValues = _device.GatewayDeviceValuesList;
                    break;
                default:
                    deviceValues = _device.ParameterDeviceValuesList;
                    break;
            }

            Parameter p;
            for (int i = 0; i < dg.Rows.Count; i++)
            {
               
                // A row is skipped when its column-0 text has a '-' after the first character.
                // Text with no '-', or with '-' only as its first character, is processed.
                if (dg[0, i].Value.ToString().IndexOf('-') < 1)
                {
                    p = (Parameter)dg[0, i].Value;
                    ToolsGUI.UpdateParameterTemp(dg, _device, modBusDll1, deviceValues, p);
                }
            }

        }

        /// <summary>
        /// Assumes the time row comes straight after the [252] row; the time is placed at row + 1.
        /// </summary>
        private void addDateTimeForDefault()
        {
            Parameter parameter;

            for (int row = 0; row < dgParameters.Rows.Count; row++)
            {
                if (dgParameters[0, row].Value.ToString() == "[252]")
                {
                    // Day, month and year are each given to karakterEkle with 2, true and '0',
                    // then joined with dots. This sets currentValue, not tempValue, to the shown
                    // text.
                    dgParameters[2, row].Value = DateTime.Today.Day.ToString().karakterEkle(2, true, '0') + "." +DateTime.Today.Month.ToString().karakterEkle(2, true, '0') + "." + DateTime.Today.Year.ToString().karakterEkle(2, true, '0');
                    parameter = (Parameter)dgParameters[0, row].Value;
                    parameter.currentValue = dgParameters[2, row].Value.ToString();
                    // The time goes into the row after [252], so that row must exist. After the
                    // first [252] row is found, the loop stops.
                    dgParameters[2, row + 1].Value = DateTime.Now.Hour.ToString().karakterEkle(2, true, '0') + ":" + DateTime.Now.Minute.ToString().karakterEkle(2, true, '0') + ":" + DateTime.Now.Second.ToString().karakterEkle(2, true, '0');
                    parameter = (Parameter)dgParameters[0, row + 1].Value;
                    parameter.currentValue = dgParameters[2, row + 1].Value.ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// Shared by read mode (1), default mode (2) and clear mode (3). Column 2 shows the
        /// valueArray text whose DeviceValue matches the chosen code, or the raw code when
        /// valueArray is empty. Rows with DeviceAdd 1 or 2 are never touched.
        /// </summary>
        private void FillGridDefaultValues(DataGridView dg, byte forRead1__forDefault2_forClear3)
        {
            string tempString;
            for (int i = 0; i < dg.Rows.Count; i++)
            {
                tempString = "";
                Parameter p = (Parameter)dg[0, i].Value;
                // In read mode a row with DeviceAdd 0 is shown from its default, and both
                // currentValue and tempValue are set to that default.
                if (p.DeviceAdd == 0 && forRead1__forDefault2_forClear3 == 1)
                {
                    if (p.valueArray.Length == 0)
                        tempString = p.DefaultDeviceValue;
                    else
                    {
                        for (int j = 0; j < p.valueArray.Length; j++)
                        {
                            // Example: DefaultDeviceValue '2' with an entry whose DeviceValue is 2
                            // shows that entry's Language text. If no entry matches, the cell is
                            // set to empty.
                            if (p.valueArray[j].DeviceValue.ToString() == p.DefaultDeviceValue)
                            {
                                tempString = p.valueArray[j].Language;
                                break;
                            }
                        }
                    }
                    p.currentValue = p.DefaultDeviceValue;
                    p.tempValue = p.currentValue;
                    dg[2, i].Value = tempString;

                }
                else if (p.DeviceAdd != 1 && p.DeviceAdd != 2)
                {
                    // Rows with DeviceAdd 0 reach this switch in modes 2 and 3 as well.
                    switch (forRead1__forDefault2_forClear3)
                    {
                        // Read mode changes only the display, taken from currentValue. tempValue
                        // is left as it is.
                        case 1:
                            if (p.valueArray == null || p.valueArray.Length == 0)
                                tempString = p.currentValue;
                            else
                            {
                                for (int j = 0; j < p.valueArray.Length; j++)
                                {
                                    if (p.valueArray[j].DeviceValue.ToString() == p.currentValue)
                                    {
                                        tempString = p.valueArray[j].Language;
                                        break;
                                    }
                                }
                            }
                            break;
                        // Default mode shows the default and copies it into both currentValue and
                        // tempValue.
                        case 2:
                            if (p.valueArray.Length == 0)
                                tempString = p.DefaultDeviceValue;
                            else
                            {
                                for (int j = 0; j < p.valueArray.Length; j++)
                                {
                                    if (p.valueArray[j].DeviceValue.ToString() == p.DefaultDeviceValue)
                                    {
                                        tempString = p.valueArray[j].Language;
                                        break;
                                    }
                                }
                            }
                            p.currentValue = p.DefaultDeviceValue;
                            p.tempValue = p.currentValue;
                            break;
                        // Clear mode blanks tempValue. Because tempString stays empty, the shown
                        // cell is blanked too.
                        case 3:
                            p.tempValue = "";
                            break;
                    }
                    
                        dg[2, i].Value = tempString;
                }
            }
        }

        /// <summary>
        /// Fills the set-point grid with defaults. updateParametersForDefault then processes
        /// whichever grid belongs to the selected tab.
        /// </summary>
        private void btnDefaultSetPoint_Click(object sender, EventArgs e)
        {
            stripLblDescription.Text = GlobalVariable.Message[66];
            Application.DoEvents();

            FillGridDefaultValues(dgSetPoint, 2);
            updateParametersForDefault(dgSetPoint);

        }

        /// <summary>
        /// Blanks the set-point tempValues and cells, then sets SetpointDeviceValuesList to null.
        /// </summary>
        private void btnClearSetPoint_Click(object sender, EventArgs e)
        {
            stripLblDescription.Text = GlobalVariable.Message[67];
            Application.DoEvents();

            FillGridDefaultValues(dgSetPoint, 3);
            _device.SetpointDeviceValuesList = null;
        }

        /// <summary>
        /// Returns when not connected. The display timer is stopped for the duration of the read.
        /// </summary>
        private void btnReadGateway_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice) return;

            timerDisplay.Stop();
            readGateWay();
            timerDisplay.Start();
        }

        /// <summary>
        /// Reads the gateway grid from the device, then redisplays it in read mode 1. The progress
        /// bar is hidden unless comeFromBackup is set.
        /// </summary>
        private void readGateWay()
        {
            stripLblDescription.Text = GlobalVariable.Message[68];
            Application.DoEvents();

            ToolsGUI.ReadDevice(dgGateWay, _device, modBusDll1, "gateway", pBar);

            FillGridDefaultValues(dgGateWay, 1);

            if (!indface2x.Devices.GlobalVariable.comeFromBackup)
               pBar.Visible = false;

            stripLblDescription.Text = GlobalVariable.Message[69];
            Application.DoEvents();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            menuControl("connect");
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            menuControl("disconnect");
        }

        /// <summary>
        /// Blanks the text of every calibration input.
        /// </summary>
        private void clearCalibration()
        {
            txtTotalLoadcellCapacity.Text = "";
            txtAverageLoadcellOutput.Text = "";
            txtPreloadInECal.Text = "";
            txtLoadCellQuantity.Text = "";
            cmbApproved.Text = "";
            cmbOperationMode.Text = "";
            cmbCalibrationUnit.Text = "";
            cmbCapacity1.Text = "";
            cmbIncrement1.Text = "";
            cmbCapacity2.Text = "";
            cmbIncrement2.Text = "";
            cmbCapacity3.Text = "";
            cmbIncrement3.Text = "";
        }

        /// <summary>
        /// Blanks the printout header, footnote and printer text boxes.
        /// </summary>
        private void clearPrintOut()
        {
            txtHeader1.Text = "";
            txtHeader2.Text = "";
            txtHeader3.Text = "";
            txtHeader4.Text = "";
            txtFootnote1.Text = "";
            txtFootnote2.Text = "";
            txtEplPrinter.Text = "";
        }

        /// <summary>
        /// Blanks the first 500 rows, so the grid must hold at least that many. For dgSetPointC and
        /// dgSetPointW every column from 1 on is cleared; other grids clear only column 1. Any
        /// selection is removed at the end.
        /// </summary>
        private void clearGrid(DataGridView dg)
        {
            for (int i = 0; i < 500; i++)
            {
                if (dg == dgSetPointC || dg == dgSetPointW)
                {
                    for (int j = 1; j < dg.ColumnCount; j++)
                    {
                        dg.Rows[i].Cells[j].Value = "";
                    }
                }
                else
                    dg.Rows[i].Cells[1].Value = "";
            }

            dg.ClearSelection();
        }

        #endregion
    }
}
