/*
 * Drives the indicator over Modbus through modBusDll1. It writes electronic-calibration values,
 * sends zero, tare, clear and print commands, and polls the status, identity and setpoint
 * registers into labels. It also moves EPL printer text between txtEplPrinter and the device
 * memory one block at a time, and saves connection settings with BinaryFormatter. When
 * GlobalVariable.comeFromBackup is set, every pBar update is skipped. readEpl and writeEpl call
 * MemoryInfoRead first and then take their start address, total length, block size and block count
 * from GlobalVariable.EplMemory. Each block transfer is followed by polling register 47043 until
 * byte 9 of the reply reads 0x04.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using Belsarex.indface2x.Devices;
using Belsarex.indFace2x.Core;
using ModBusDll;

namespace Belsarex.indFace2x.GUI
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// eCal Wizardının Excute Edilmesi
        /// </summary>
        void writeECal()
        {
            // Does nothing when disconnected or when GlobalVariable.jumper is set, so no
            // calibration register is touched in either case.
            if (!_connectedToDevice || GlobalVariable.jumper) return;
            stripLblDescription.Text = GlobalVariable.Message[49];
            Application.DoEvents();

            string response;
            // Capacity is scaled by getCoefficient before truncation to an int. Example:
            // decimalPoint 3 gives coefficient 10, so "500" is sent as 5000.
            var data = Convert.ToInt32(getCoefficient() * Convert.ToDouble(Tools.changeWithDecimalSeperator(txtTotalLoadcellCapacity.Text)));
            var dataBytes = BitConverter.GetBytes(data);

            // The '.' and ',' characters are stripped before Tools.karakterEkle and the integer
            // conversion, so the digits go out as a whole number rather than a decimal value.
            var data1 = Convert.ToInt32(Tools.karakterEkle(txtAverageLoadcellOutput.Text.Replace(".", "").Replace(",", ""), 5, false, '0'));
            var data1Bytes = BitConverter.GetBytes(data1);

            var data2 = Convert.ToInt32(getCoefficient() * Convert.ToDouble(Tools.changeWithDecimalSeperator(txtPreloadInECal.Text)));
            var data2Bytes = BitConverter.GetBytes(data2);

            // An empty quantity becomes "0" because Convert.ToByte throws on an empty string. Text
            // above 255 still throws OverflowException.
            if (txtLoadCellQuantity.Text == "") txtLoadCellQuantity.Text = "0";
            var data4 = Convert.ToByte(txtLoadCellQuantity.Text);

            if (!GlobalVariable.comeFromBackup)
            {
                pBar.Visible = true;
                pBar.Maximum = 5;
                pBar.Value = 1;
            }

            // Each value is written only if CalibrationList holds an entry with that
            // ParameterParNo. Its register address and word size come from that entry, and when
            // the entry is missing the write is silently skipped.
            int i = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "eCalCapacity");
            if (i > -1)
            {
                // These two swaps reverse the four bytes, so on a little-endian host the int goes
                // out most significant byte first, the order Modbus registers use.
                SwapBytes(dataBytes, 0, 3);
                SwapBytes(dataBytes, 1, 2);
                // The returned response string is overwritten by each later write and never
                // checked.
                response = modBusDll1.CihazYaz(_device.CalibrationList[i].DeviceAdd, _device.CalibrationList[i].WordSize, dataBytes);
            }
            if (!GlobalVariable.comeFromBackup) pBar.Value = 2;
            i = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "eCalAvarageLoadCellOutput");
            if (i > -1)
            {
                SwapBytes(data1Bytes, 0, 3);
                SwapBytes(data1Bytes, 1, 2);
                response = modBusDll1.CihazYaz(_device.CalibrationList[i].DeviceAdd, _device.CalibrationList[i].WordSize, data1Bytes);
            }
            if (!GlobalVariable.comeFromBackup) pBar.Value = 3;
            i = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "eCalPreload");
            if (i > -1)
            {
                SwapBytes(data2Bytes, 0, 3);
                SwapBytes(data2Bytes, 1, 2);
                response = modBusDll1.CihazYaz(_device.CalibrationList[i].DeviceAdd, _device.CalibrationList[i].WordSize, data2Bytes);
            }
            if (!GlobalVariable.comeFromBackup) pBar.Value = 4;

            if (!GlobalVariable.comeFromBackup) pBar.Value = 5;

            // The short pause separates the last calibration write from the two-byte 0x5A 0xA5
            // word written to register 40186.
            Thread.Sleep(200);
            var data5 = new byte[2];
            data5[0] = 0x5A;
            data5[1] = 0xA5;
            response = modBusDll1.CihazYaz(40186, 1, data5);

            // On the backup path, the ten words held in _bytes47006 are also written back to
            // register 47006 after another 200 ms pause.
            if (GlobalVariable.comeFromBackup)
            {
                Thread.Sleep(200);
                response = modBusDll1.CihazYaz(47006, 10, _bytes47006);
            }

            if (!GlobalVariable.comeFromBackup) pBar.Visible = false;
        }

        /// <summary>
        /// Returns 10 raised to (decimalPoint − 2) when decimalPoint exceeds 2, otherwise 1.
        /// Examples: decimalPoint 2 gives 1, 3 gives 10 and 4 gives 100.
        /// </summary>
        private int getCoefficient()
        {
            var coefficient = 1;
            if (GlobalVariable.decimalPoint > 2)
                coefficient *= (int)Math.Pow(10, GlobalVariable.decimalPoint - 2);
            return coefficient;
        }

        #region Commands

        /// <summary>
        /// Sends a one-word command to register 40026 with the first byte left zero and the command
        /// code in the second. It is ignored when not connected.
        /// </summary>
        private void Commands(byte commandsDecimal)
        {
            if (!_connectedToDevice) return;
            var command = new byte[2];
            command[1] = commandsDecimal;
            modBusDll1.CihazYaz(40026, 1, command);
        }
        // sıfırla
        private void btnZero_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice) return;

            stripLblDescription.Text = GlobalVariable.Message[53];
            Application.DoEvents();

            // The status text is set and pumped with DoEvents before the blocking Modbus write, so
            // it shows while the command is in flight. The other three command buttons follow the
            // same pattern.
            Commands((byte)ModBusDll.ControlEnum.Zero);
        }
        // tare
        private void btnTare_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice) return;

            stripLblDescription.Text = GlobalVariable.Message[52];
            Application.DoEvents();

            Commands((byte)ModBusDll.ControlEnum.Tare);
        }
        // clear
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice) return;

            stripLblDescription.Text = GlobalVariable.Message[54];
            Application.DoEvents();

            Commands((byte)ModBusDll.ControlEnum.Clear);
        }
        // print
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice) return;

            stripLblDescription.Text = GlobalVariable.Message[55];
            Application.DoEvents();

            Commands((byte)ModBusDll.ControlEnum.Print);
        }

        #endregion

        #region Menu

        #region readStatus
        /// <summary>
        /// Reads tare, gross, status bits and I/O states on every call. The slower identity,
        /// firmware, hardware and setpoint block runs only when counterStatus is 0, which is once
        /// every 20 calls.
        /// </summary>
        private void readStatus()
        {
            // Any null reply returns at once, leaving later labels unchanged and counterStatus not
            // advanced. A failure inside the slow block therefore retries that block on the next
            // call.
            if (_connectedToDevice)
            {
                byte[] response;
                double weight = 0;

                // The actual-weight label copies whatever the main display currently shows instead
                // of reading a register.
                lblAcualWeightValue.Text = lblDisplay.Text;

                response = modBusDll1.CihazOkuByte(40003, 2);
                if (response == null) return;
                // A reply is used only when byte 0 matches the configured slave address and byte 1
                // is function code 3, the Modbus read-holding-registers code. The data then starts
                // after the byte-count at index 2.
                if (response[0] == GlobalVariable.address && response[1] == 3)
                {
                    weight = weights(3, response);
                    lblTareValue.Text = ToolsGUI.weightFormat(weight, GlobalVariable.decimalPoint);
                }

                response = modBusDll1.CihazOkuByte(40005, 2);
                if (response == null) return;
                if (response[0] == GlobalVariable.address && response[1] == 3)
                {
                    weight = weights(3, response);
                    lblGrossValue.Text = ToolsGUI.weightFormat(weight, GlobalVariable.decimalPoint);
                }

                response = modBusDll1.CihazOkuByte(40007, 2);
                if (response == null) return;
                if (response[0] == GlobalVariable.address && response[1] == 3)
                {
                    // In the status byte at index 6, bit 3 selects the indication text, bit 2 the
                    // motion text and a clear bit 7 sets weight mode. Bit 4 of byte 5 selects the
                    // centre-of-zero text.
                    lblIndicationValue.Text = ((response[6] & (byte)Math.Pow(2, 3)) == 0) ? GlobalVariable.Message[100] : GlobalVariable.Message[101];
                    lblMotionDetectionValue.Text = ((response[6] & (byte)Math.Pow(2, 2)) == 0) ? GlobalVariable.Message[102] : GlobalVariable.Message[103];
                    GlobalVariable.isWeightMode = (response[6] & (byte)Math.Pow(2, 7)) == 0;
                    lblCenterOfZeroValue.Text = ((response[5] & (byte)Math.Pow(2, 4)) == 0) ? GlobalVariable.Message[200] : GlobalVariable.Message[199];
                }

                response = modBusDll1.CihazOkuByte(40041, 2);
                if (response == null) return;
                if (response[0] == GlobalVariable.address && response[1] == 3)
                {
                    // Bits 0–3 of byte 6 are the four inputs. A clear bit shows picList image 1
                    // and a set bit shows image 0. The outputs below use bits 0–4 the same way.
                    picInput1.Image = ((response[6] & 0x01) == 0) ? picList.Images[1] : picList.Images[0];
                    picInput2.Image = ((response[6] & 0x02) == 0) ? picList.Images[1] : picList.Images[0];
                    picInput3.Image = ((response[6] & 0x04) == 0) ? picList.Images[1] : picList.Images[0];
                    picInput4.Image = ((response[6] & 0x08) == 0) ? picList.Images[1] : picList.Images[0];
                }

                response = modBusDll1.CihazOkuByte(40043, 2);
                if (response == null) return;
                if (response[0] == GlobalVariable.address && response[1] == 3)
                {
                    picOutput1.Image = ((response[6] & 0x01) == 0) ? picList.Images[1] : picList.Images[0];
                    picOutput2.Image = ((response[6] & 0x02) == 0) ? picList.Images[1] : picList.Images[0];
                    picOutput3.Image = ((response[6] & 0x04) == 0) ? picList.Images[1] : picList.Images[0];
                    picOutput4.Image = ((response[6] & 0x08) == 0) ? picList.Images[1] : picList.Images[0];
                    picOutput5.Image = ((response[6] & 0x10) == 0) ? picList.Images[1] : picList.Images[0];
                }

                if (GlobalVariable.counterStatus == 0)
                {
                    var value = new byte[4];
                    var temp = new string[6];

                    string _id1 = "", _id2 = "";

                    // ID1 is the 32 bytes starting at reply offset 5. Bytes 41–42 of the same
                    // reply then become the first two bytes of the buffer, and the next read fills
                    // the remaining 30 bytes from offset 3. ID2 is therefore built across two
                    // replies.
                    response = modBusDll1.CihazOkuByte(47013, 20);
                    if (response == null) return;
                    if (response != null && response.Length > 5)
                    {
                        var buffer = new byte[32];
                        Array.Copy(response, 5, buffer, 0, 32);
                        _id1 = Encoding.UTF8.GetString(buffer);
                        Array.Copy(response, 41, buffer, 0, 2);

                        // A 50 ms pause separates the two ID reads.
                        Thread.Sleep(50);

                        response = modBusDll1.CihazOkuByte(47014, 20);
                        if (response == null) return;
                        Array.Copy(response, 3, buffer, 2, 30);
                        _id2 = Encoding.UTF8.GetString(buffer);
                    }
                    lblId1Value.Text = _id1;
                    lblId2Value.Text = _id2;

                    response = modBusDll1.CihazOkuByte(47001, 9);
                    if (response == null) return;
                    if (response != null && response.Length > 5)
                    {
                        if (response[0] == GlobalVariable.address && response[1] == 3)
                        {
                            // The model comes from data byte 3, and the firmware version shows
                            // byte 6, a dot, then byte 5 passed through karakterEkle with width 2
                            // and '0'. The hardware version is byte 4.
                            lblModelValue.Text = ToolsGUI.ModelName(response[3]);
                        }

                        lblFirmwareVersionValue.Text = string.Format("{0}.{1}", response[6], Tools.karakterEkle(response[5].ToString(), 2, true, '0'));
                        // Bytes 8–13 are read as six characters and reordered. For bytes "abcdef"
                        // the label reads "cd/ab/ef".
                        lblFirmwareDateValue.Text = string.Format("{2}{3}/{0}{1}/{4}{5}", (char)response[8], (char)response[9], (char)response[10], (char)response[11], (char)response[12], (char)response[13]);
                        lblHardwareVersionValue.Text = response[4].ToString();
                    }

                    response = modBusDll1.CihazOkuByte(47009, 20);
                    if (response == null) return;
                    if (response != null && response.Length > 5)
                    {
                        if (response[0] == GlobalVariable.address && response[1] == 3)
                        {
                            // The five setpoints are four-byte values at reply offsets 23, 27, 31,
                            // 35 and 39, each converted by setpointWeight and formatted with the
                            // current decimal point.
                            for (var i = 0; i < 5; i++)
                            {
                                Array.Copy(response, 23 + 4 * i, value, 0, 4);
                                weight = setpointWeight(0, value);
                                temp[i] = ToolsGUI.weightFormat(weight, GlobalVariable.decimalPoint);
                            }
                            lblSetpoint1Value.Text = temp[0];
                            lblSetpoint2Value.Text = temp[1];
                            lblSetpoint3Value.Text = temp[2];
                            lblSetpoint4Value.Text = temp[3];
                            lblSetpoint5Value.Text = temp[4];
                        }
                    }
                    response = modBusDll1.CihazOkuByte(47010, 2);
                    if (response == null) return;
                    if (response != null && response.Length > 5)
                    {
                        if (response[0] == GlobalVariable.address && response[1] == 3)
                        {
                            // The sixth setpoint comes from its own register, 47010, at offset 3
                            // of that reply.
                            Array.Copy(response, 3, value, 0, 4);
                            weight = setpointWeight(0, value);
                            temp[5] = ToolsGUI.weightFormat(weight, GlobalVariable.decimalPoint);
                            lblSetpoint6Value.Text = temp[5];
                        }
                    }
                }

                // The counter wraps from 20 back to 0, giving the 20-call cycle for the slow
                // block.
                GlobalVariable.counterStatus++;
                if (GlobalVariable.counterStatus == 20) GlobalVariable.counterStatus = 0;
            }

        }

        #endregion

        /// <summary>
        /// Each menu handler only forwards a keyword to menuControl. The Save As button and the
        /// Save As menu both send "saveas".
        /// </summary>
        private void menuNew_Click(object sender, EventArgs e)
        {
            menuControl("new");
        }
        private void menuOpen_Click(object sender, EventArgs e)
        {
            menuControl("open");
        }
        private void menuSave_Click(object sender, EventArgs e)
        {
            menuControl("save");
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            menuControl("saveas");
        }

        private void menuSaveAs_Click(object sender, EventArgs e)
        {
            menuControl("saveas");
        }
        private void menuConnectionSettings_Click(object sender, EventArgs e)
        {
            menuControl("connection");
        }
        private void menuWriteToInstrument_Click(object sender, EventArgs e)
        {
            menuControl("writetoinstrument");
        }
        private void menuReadFromInstrument_Click(object sender, EventArgs e)
        {
            menuControl("readfrominstrument");
        }
        private void menuDisconnect_Click(object sender, EventArgs e)
        {
            menuControl("disconnect");
        }
        private void menuConnect_Click(object sender, EventArgs e)
        {
            menuControl("connect");
        }

        // yedek oluştur
        private void menuCreateANewBackup_Click(object sender, EventArgs e)
        {
            // Backup creation needs a live connection. Any exception from menuControl is caught,
            // shown as a status message and followed by clearing the weight display.
            if (!_connectedToDevice) return;
            try
            {
                menuControl("createanewbackup");
            }
            catch
            {
                stripLblDescription.Text = GlobalVariable.Message[220];
                Application.DoEvents();
                Thread.Sleep(10);
                closeDisplayScreen();
            }
        }
        // yedekten geri getir
        private void menuRecoverFromInstrument_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice) return;
            try
            {
                menuControl("recoverfrombackup");
            }
            catch
            {
                stripLblDescription.Text = GlobalVariable.Message[221];
                Application.DoEvents();
                Thread.Sleep(10);
                closeDisplayScreen();
            }
        }

        /// <summary>
        /// Blanks the weight text and hides the unit, stability, zero, net, scale-name and
        /// scale-selection indicators. It is used after failed transfers.
        /// </summary>
        private void closeDisplayScreen()
        {
            lblDisplay.Text = "";
            lblDisplayUnit.Visible = false;

            pnlDisplayStability.Visible = false;
            pnlDisplayZero.Visible = false;
            lblNet.Visible = false;
            lblWhichScale.Visible = false;
            picNext.Visible = false;
            pnlScaleRBtnS.Visible = false;
        }

        /// <summary>
        /// Cancelling edits that start in column 0 makes the first column of each grid read-only
        /// while the other columns stay editable. The following grid handlers do the same.
        /// </summary>
        private void dgId1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (((DataGridView)sender).CurrentCell.ColumnIndex == 0)
                e.Cancel = true;
        }
        private void dgId1Link_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (((DataGridView)sender).CurrentCell.ColumnIndex == 0)
                e.Cancel = true;
        }
        private void dgId2_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (((DataGridView)sender).CurrentCell.ColumnIndex == 0)
                e.Cancel = true;
        }
        private void dgId2Link_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (((DataGridView)sender).CurrentCell.ColumnIndex == 0)
                e.Cancel = true;
        }
        private void dgPT_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (((DataGridView)sender).CurrentCell.ColumnIndex == 0)
                e.Cancel = true;
        }
        private void dgAPW_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (((DataGridView)sender).CurrentCell.ColumnIndex == 0)
                e.Cancel = true;
        }
        private void dgSetPointW_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (((DataGridView)sender).CurrentCell.ColumnIndex == 0)
                e.Cancel = true;
        }
        private void dgSetPointC_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (((DataGridView)sender).CurrentCell.ColumnIndex == 0)
                e.Cancel = true;
        }

        // etiket tab use methods

        #region Buttons
        private void btnReadHeader_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice) return;
            // The display timer is stopped for the transfer and started again afterwards.
            // rBtnLabel chooses between the title-and-footnote transfer and the EPL transfer.
            timerDisplay.Stop();

            if (rBtnLabel.Checked) readTitleAndFootnote();
            else readEpl();

            timerDisplay.Start();
        }

        private void btnWriteHeader_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice) return;
            timerDisplay.Stop();

            if (rBtnLabel.Checked) WriteTitleAndFootnote();
            else writeEpl();

            timerDisplay.Start();
        }
        #endregion

        #region Ecalibration for Wizard
        private void btnECalWithZero_Click(object sender, EventArgs e)
        {
            // All three wizard inputs must be non-empty. The order is: synchronise scales, write
            // calibration, reconnect for Ethernet, wait 500 ms, then run zero calibration.
            if (!_connectedToDevice || txtTotalLoadcellCapacity.Text == "" || txtAverageLoadcellOutput.Text == "" || txtPreloadInECal.Text == "") return;
            synchronizationMultiScale();
            writeECal();
            reConnectForEth();

            stripLblDescription.Text = GlobalVariable.Message[50];
            Application.DoEvents();
            Thread.Sleep(500);

            zeroCalibration();
        }
        private void btnECalWizard_Click(object sender, EventArgs e)
        {
            synchronizationMultiScale();

            wizardUniteFill();
            pnlECalWizard.BringToFront(); pnlECalWizard.Visible = true;
            stripLblDescription.Text = GlobalVariable.Message[51];
            Application.DoEvents();
        }
        #endregion

        #region Epl Functions
        private void wizardUniteFill()
        {
            // Fills the wizard unit list only while it has at most one item, so repeated opens do
            // not add duplicates. It copies every calibration unit except the last.
            if (cmbWizardUnit.Items.Count > 1) return;
            cmbWizardUnit.Items.Clear();
            foreach (object unite in cmbCalibrationUnit.Items)
            {
                cmbWizardUnit.Items.Add(unite);
            }
            cmbWizardUnit.Items.RemoveAt(cmbWizardUnit.Items.Count - 1);
        }
        private void btnImport_Click(object sender, EventArgs e)
        {
            var dlgOpenFileDialog = new OpenFileDialog
                                        {
                                            Title = GlobalVariable.Message[168],
                                            InitialDirectory = "c:\\",
                                            Filter = "All files (*.*)|*.*",
                                            FilterIndex = 2,
                                            RestoreDirectory = true
                                        };

            if (dlgOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtEplPrinter.Text = Tools.ReadFromFileToText(dlgOpenFileDialog.FileName);
            }

            // The text is cut to the length limit parsed from Message[170]. The check also runs
            // when the dialog is cancelled.
            if (txtEplPrinter.TextLength > Convert.ToInt32(GlobalVariable.Message[170]))
                txtEplPrinter.Text = txtEplPrinter.Text.Substring(0, Convert.ToInt32(GlobalVariable.Message[170]));
        }

        /// <summary>
        /// Reads EPL memory block by block. Each block sends an 8-byte request to register 47043:
        /// the start address as four BitConverter bytes, then the block length as four. It polls
        /// that register for readiness and reads the block from 47044. Non-empty blocks are
        /// appended to the text box as UTF-8.
        /// </summary>
        private void readEpl()
        {
            MemoryInfoRead();
            if (!GlobalVariable.comeFromBackup) { pBar.Value = 0; pBar.Visible = true; }
            txtEplPrinter.Text = "";
            stripLblDescription.Text = GlobalVariable.Message[28];
            Application.DoEvents();

            byte[] response;
            string temp;
            var data = new byte[8];
            byte[] data1, data2, data3;
            var isTimeout = false;
            int k;

            int counter = 0;
            if (!GlobalVariable.comeFromBackup) pBar.Maximum = GlobalVariable.EplMemory.quantity;
            var length = GlobalVariable.EplMemory.memoryInfoLength;
            var combinedValue = GlobalVariable.EplMemory.startingOfNvm + GlobalVariable.EplMemory.length;

            try
            {
                txtEplPrinter.Text = "";
                // Addresses step by memoryInfoLength from startingOfNvm up to startingOfNvm +
                // length. Example: start 1000, length 3200 and block size 64 give 50 requests at
                // 1000, 1064 and so on up to 4136, unless quantity ends the loop sooner.
                for (var i = Convert.ToInt32(GlobalVariable.EplMemory.startingOfNvm); i < combinedValue; i = i + length)
                {
                    data1 = BitConverter.GetBytes(i);
                    data1.CopyTo(data, 0);
                    data2 = BitConverter.GetBytes(length);
                    data2.CopyTo(data, 4);

                    temp = modBusDll1.CihazYaz(47043, 4, data);
                    k = 0;
                    // Polls up to five times for byte 9 to equal 0x04. A null, empty or short
                    // reply sets isTimeout and ends the whole read after this block.
                    do
                    {
                        response = modBusDll1.CihazOkuByte(47043, 4);
                        if (response == null)
                        {
                            isTimeout = true;
                            break;
                        }
                        if (response.Length == 0)
                        {
                            isTimeout = true;
                            break;
                        }
                        // A reply too short to hold byte 9 ends the read like a missing one.
                        if (response.Length < 10)
                        {
                            isTimeout = true;
                            break;
                        }
                        k++;
                    } while (k < 5 && response[9] != 0x04);

                    Thread.Sleep(20);

                    if (!isTimeout && response != null && response.Length > 9 && response[9] == 0x04)
                    {
                        // length / 2 + 3 registers cover the block plus the leading reply bytes.
                        // Example: a 64-byte block asks for 35 registers, and 64 bytes are then
                        // copied from offset 9.
                        response = modBusDll1.CihazOkuByte(47044, length / 2 + 3);
                        Application.DoEvents();
                        // An exception anywhere in the loop lands in the catch below, which clears
                        // the display and shows Message[219].
                        if (response[0] == GlobalVariable.address && response[1] == 3)
                        {
                            data3 = new byte[GlobalVariable.EplMemory.memoryInfoLength];
                            Array.Copy(response, 9, data3, 0, length);
                            // A block whose third byte is zero is treated as empty and not
                            // appended, but it still counts toward quantity.
                            if (data3[2] != 0x00)
                                txtEplPrinter.Text = txtEplPrinter.Text + Encoding.UTF8.GetString(data3);
                            counter++;

                            if (!GlobalVariable.comeFromBackup) pBar.Value = counter;
                            if (GlobalVariable.EplMemory.quantity == counter)
                            {
                                break;
                            }
                        }
                        else
                            counter++;
                    }
                    else
                        counter++;

                    // Reading stops after epl.quantity blocks or on the first empty, short or null
                    // reply.
                    if (GlobalVariable.EplMemory.quantity > counter && !isTimeout)
                    {
                        if (!GlobalVariable.comeFromBackup) pBar.Value = counter;
                    }
                    else
                    {
                        break;
                    }
                }

                stripLblDescription.Text = GlobalVariable.Message[29];
            }
            catch
            {
                Thread.Sleep(10);
                closeDisplayScreen();
                stripLblDescription.Text = GlobalVariable.Message[219];
            }
            finally
            {
                Application.DoEvents();
                if (!GlobalVariable.comeFromBackup) pBar.Visible = false;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Saves the text box unchanged to the chosen file and does nothing if the dialog is
            // cancelled.
            var dlgOpenFileDialog = new SaveFileDialog
            {
                Title = GlobalVariable.Message[169],
                InitialDirectory = "c:\\",
                Filter = "All files (*.*)|*.*",
                FilterIndex = 2,
                RestoreDirectory = true
            };

            if (dlgOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                Tools.WriteTextToFile(dlgOpenFileDialog.FileName, txtEplPrinter.Text);
            }
        }

        /// <summary>
        /// Writes txtEplPrinter to EPL memory one block at a time through register 47044, polling
        /// 47043 after each block. It then sends a final one-word command to register 47004.
        /// </summary>
        private void writeEpl()
        {
            MemoryInfoRead();

            if (!GlobalVariable.comeFromBackup) { pBar.Value = 0; pBar.Visible = true; }
            stripLblDescription.Text = GlobalVariable.Message[30];
            Application.DoEvents();

            bool d = false;

            byte[] response;
            string temp;
            int j;

            byte[] data1;
            byte[] data2;
            byte[] data3;

            int counter = 0;
            if (!GlobalVariable.comeFromBackup) pBar.Maximum = GlobalVariable.EplMemory.quantity;
            var length = GlobalVariable.EplMemory.memoryInfoLength;
            double combinedValue = GlobalVariable.EplMemory.startingOfNvm + GlobalVariable.EplMemory.length;

            for (var i = Convert.ToInt32(GlobalVariable.EplMemory.startingOfNvm); i < combinedValue; i = i + length)
            {
                // The buffer holds the address in bytes 0–3 and the length in 4–7. The text is
                // then copied from offset 6, overwriting length bytes 6–7, so only the low two
                // length bytes remain ahead of the data.
                var data = new byte[length + 6];

                data1 = BitConverter.GetBytes(i);
                data1.CopyTo(data, 0);
                data2 = BitConverter.GetBytes(length);
                data2.CopyTo(data, 4);

                data3 = new byte[length];
                // Slices the text by counter. Example: block size 64 and 150 characters give 0–63,
                // 64–127, then the 22 characters from 128, then four zero bytes for any later
                // block.
                if (length + counter * length <= txtEplPrinter.TextLength)
                    data3 = Encoding.ASCII.GetBytes(txtEplPrinter.Text.Substring(counter * length, length));
                else if (counter * length >= txtEplPrinter.TextLength)
                    data3 = BitConverter.GetBytes(0);
                else if (length + counter * length > txtEplPrinter.TextLength)
                    data3 = Encoding.ASCII.GetBytes(txtEplPrinter.Text.Substring(counter * length, txtEplPrinter.TextLength - counter * length));

                Array.Copy(data3, 0, data, 6, data3.Length);

                counter++;
                if (!GlobalVariable.comeFromBackup) pBar.Value = counter;
                Thread.Sleep(20);

                // The word count is (length + 6) / 2. A 64-byte block sends 35 words.
                temp = modBusDll1.CihazYaz(47044, (length + 6) / 2, data);

                j = 0;
                // Waits for byte 9 of the status reply to equal 0x04, trying at most five times.
                // When it never arrives, the loop still moves on to the next block.
                do
                {
                    response = modBusDll1.CihazOkuByte(47043, 4);
                    // A null status reply, or one too short to hold byte 9, abandons the write.
                    // The final 47004 command is then not sent.
                    if (response == null || response.Length < 10)
                    {
                        if (!GlobalVariable.comeFromBackup) pBar.Visible = false;
                        return;
                    }
                    j++;
                } while (j < 5 && response[9] != 0x04);
                // Writing ends once quantity blocks have been sent, even if the address range is
                // longer.
                if (GlobalVariable.EplMemory.quantity == counter || d)
                {
                    break;
                }
            }
            // After a 200 ms pause, a word with first byte 0x14 goes to register 47004. It is sent
            // only when the block loop finished without returning early.
            Thread.Sleep(200);
            data1 = new byte[2];
            data1[0] = 0x14;
            temp = modBusDll1.CihazYaz(47004, 1, data1);
            stripLblDescription.Text = GlobalVariable.Message[31];
            Application.DoEvents();
            if (!GlobalVariable.comeFromBackup) pBar.Visible = false;
        }
        #endregion

        private void cmbOperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the selected mode text on the currently selected scale, then enables the
            // range 2 and 3 controls by mode index.
            _Scale[_rBtnScaleIndex].OperationMode = cmbOperationMode.Text;

            switch (cmbOperationMode.SelectedIndex)
            {
                // Index 0 disables both extra ranges, indexes 1 and 3 enable range 2 only, and
                // every other index enables ranges 2 and 3. capacityIncrementControl runs after
                // every change.
                case 0:
                    lblCapacity2.Enabled = false; cmbCapacity2.Enabled = false;
                    lblIncrement2.Enabled = false; cmbIncrement2.Enabled = false;

                    lblCapacity3.Enabled = false; cmbCapacity3.Enabled = false;
                    lblIncrement3.Enabled = false; cmbIncrement3.Enabled = false;
                    break;

                case 1:
                case 3:
                    lblCapacity2.Enabled = true; cmbCapacity2.Enabled = true;
                    lblIncrement2.Enabled = true; cmbIncrement2.Enabled = true;

                    lblCapacity3.Enabled = false; cmbCapacity3.Enabled = false;
                    lblIncrement3.Enabled = false; cmbIncrement3.Enabled = false;
                    break;

                default:
                    lblCapacity2.Enabled = true; cmbCapacity2.Enabled = true;
                    lblIncrement2.Enabled = true; cmbIncrement2.Enabled = true;

                    lblCapacity3.Enabled = true; cmbCapacity3.Enabled = true;
                    lblIncrement3.Enabled = true; cmbIncrement3.Enabled = true;
                    break;
            }

            capacityIncrementControl();
        }
        #endregion

        /// <summary>
        /// Copies the language, serial, address, connection mode and IP settings from
        /// GlobalVariable into a Setting and serializes it with BinaryFormatter to setting.stn in
        /// pathExe. Any exception is shown in a message box.
        /// </summary>
        internal static void settingWrite()
        {
            try
            {
                // The SaveFileDialog is never shown; only its FileName property holds the path.
                var saveFileDialog = new SaveFileDialog();
                saveFileDialog.FileName = GlobalVariable.pathExe + "\\setting.stn";
                var save = new Setting
                               {
                                   LanguageXMLName = GlobalVariable.xmlName,
                                   baudRate = GlobalVariable.baudRate,
                                   portName = GlobalVariable.portName,
                                   settings = GlobalVariable.settings,
                                   address = GlobalVariable.address,
                                   connectionMode = GlobalVariable.connectionMode,
                                   ipNo = GlobalVariable.ipNo,
                                   portNo = GlobalVariable.portNo
                               };

                // FileMode.OpenOrCreate opens an existing file without truncating it, and the
                // serializer writes from the start of the file.
                var fs = new FileStream(saveFileDialog.FileName, FileMode.OpenOrCreate);

                var bf = new BinaryFormatter();
                bf.Serialize(fs, save);
                fs.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
