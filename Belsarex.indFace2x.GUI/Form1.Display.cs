/*
 * Drives the main form's live device display and several write paths over the Modbus link held in
 * modBusDll1. findDeviceName reads the identification block once, rebuilds the optional IO and
 * gateway tabs, and sets shared GlobalVariable flags (moduleTypeIndex, multiScale, jumper) that
 * later code reads. timerDisplay_Tick is a step machine: each tick either issues one non-blocking
 * read or inspects its reply, moving through error, weight, status and unit reads, and it hands
 * off to menuControl("disconnect") after ten bad replies. The write buttons stop that timer, push
 * grid or text data to the device, send a closing command and restart the timer, so that polling
 * reads and writes do not interleave on the same link.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Belsarex.indface2x.Devices;

namespace Belsarex.indFace2x.GUI
{
    public partial class Form1 : Form
    {
        #region Variable


        #endregion Variable

        #region Controller

        /// <summary>
        /// Reads 9 registers from 47001 and returns a model name, falling back to "BX25" when the
        /// reply is missing or its first two bytes are not this device's address followed by
        /// function code 3. A reply longer than 16 bytes also drives the tab layout, version labels
        /// and the multiScale and jumper flags; a shorter reply changes none of these.
        /// </summary>
        private string findDeviceName()
        {
            byte[] cevap;
            string deviceName = "BX25";
            cevap = modBusDll1.CihazOkuByte(47001, 9);
            if (cevap != null && cevap.Length > 16)
            {
                if (cevap[0] == GlobalVariable.address && cevap[1] == 3) deviceName = ToolsGUI.ModelName(cevap[3]);
                // Both optional tabs are removed first, so that repeated calls re-add them at most
                // once and always in the same order, after every fixed tab.
                tabC.TabPages.Remove(TabGateway);
                tabC.TabPages.Remove(TabIO);

                // Byte 16 selects the tab layout: 0 shows neither optional tab, 6 shows only
                // TabIO, and any other value shows TabIO plus a gateway tab captioned by
                // ToolsGUI.ModulName.
                GlobalVariable.moduleTypeIndex = cevap[16];
                if (GlobalVariable.moduleTypeIndex == 6) tabC.TabPages.Add(TabIO);
                else if (GlobalVariable.moduleTypeIndex != 0)
                {
                    tabC.TabPages.Add(TabIO);
                    tabC.TabPages.Add(TabGateway);
                    // tabC_SelectedIndexChanged later compares this caption against message texts
                    // to choose the status-bar description, so the two must stay in step.
                    tabC.TabPages["TabGateway"].Text = ToolsGUI.ModulName(GlobalVariable.moduleTypeIndex);
                    // DoEvents lets the new tab page paint before FillDgGateWay builds the grid
                    // rows.
                    Application.DoEvents();
                    tabC.TabPages["TabGateway"].Show();
                    Application.DoEvents();
                    FillDgGateWay(GlobalVariable.moduleTypeIndex);
                    // This label takes deviceName as it stands here, before any " Ex" suffix is
                    // added further down.
                    lblFieldBusValue.Text = deviceName + "_" + tabC.TabPages["TabGateway"].Text;
                    // The grid grows 22 pixels per row plus 35 for the header and borders, so 5
                    // rows give 145; from 12 rows on it stays at 277 and scrolls.
                    if (dgGateWay.Rows.Count > 11) dgGateWay.Height = 277; else dgGateWay.Height = dgGateWay.Rows.Count * 22 + 35;
                }
                lblFirmwareVersionGatewayValue.Text = cevap[19] + "." + cevap[20];
                lblHardwareVersionGatewayValue.Text = cevap[17] + "." + cevap[18];
                // Byte 15 is read as bit flags: bit 1 sets multiScale, which makes
                // timerDisplay_Tick run its scale and unit steps 12–16, and bit 0 sets jumper.
                GlobalVariable.multiScale = (cevap[15] & 2) != 0;
                GlobalVariable.jumper = (cevap[15] & 1) != 0;

                // While the jumper bit is set, all four calibration-write buttons are disabled.
                btnWriteScaleBuild.Enabled = !GlobalVariable.jumper;
                btnStartCalibrationWithTestWeight.Enabled = !GlobalVariable.jumper;
                btnWriteECal.Enabled = !GlobalVariable.jumper;
                btnECalWithZero.Enabled = !GlobalVariable.jumper;
            }
            //Cihaz exdemi ? (47005'de 0-100 aralığındaysa exdegilmiş)
            if (cevap != null && cevap.Length > 4 && !(cevap[4] < 100))
            {
                // The suffix is added even when the model name fell back to the default.
                deviceName += " Ex";
            }
            return deviceName;
        }

        /// <summary>
        /// Refreshes the unit label by reading the "Unit" entry of _device.CalibrationList at its
        /// own address and size. If the list has no such entry, nothing happens and the connection
        /// flag is left alone. A null reply or one of 5 bytes or fewer clears _connectedToDevice,
        /// so later guarded calls return early.
        /// </summary>
        private void unitRead()
        {
            if (!_connectedToDevice) return;

            byte[] cihazCevap;
            int itemUnitIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "Unit");
            if (itemUnitIndex > -1)
            {
                cihazCevap = modBusDll1.CihazOkuByte(_device.CalibrationList[itemUnitIndex].DeviceAdd, _device.CalibrationList[itemUnitIndex].WordSize);
                if (cihazCevap != null && cihazCevap.Length > 5)
                {
                    GlobalVariable.unitText = readCalibration("Unit", cihazCevap);
                    // In count mode the label always reads "pcs", whatever unit the device
                    // reports.
                    if (GlobalVariable.isWeightMode) lblDisplayUnit.Text = GlobalVariable.unitText; else lblDisplayUnit.Text = "pcs";
                    lblDisplayUnit.Visible = true;
                }
                else _connectedToDevice = false;
            }
        }

        #endregion Controller

        #region Form Contents

        /// <summary>
        /// Empties the six memory and setpoint grids and the two ID name boxes, leaving the form
        /// ready for fresh data.
        /// </summary>
        private void clearAllMemoryGrid()
        {
            clearGrid(IdGrid1);
            clearGrid(IdGrid2);
            clearGrid(PtGrid);
            clearGrid(ApwGrid);
            clearGrid(dgSetPointC);
            clearGrid(dgSetPointW);
            txtId1NameMemory.Text = "";
            txtId2NameMemory.Text = "";
        }

        #endregion Form Contents

        #region Event handlers

        /// <summary>
        /// This handler and the read and write buttons below only pass a keyword to menuControl,
        /// which holds the actual connection and transfer logic.
        /// </summary>
        private void btnConnection_Click(object sender, EventArgs e)
        {
            menuControl("connection");
        }

        private void btnReadFromInstrument_Click(object sender, EventArgs e)
        {
            menuControl("readfrominstrument");
        }

        private void btnWriteToInstrument_Click(object sender, EventArgs e)
        {
            menuControl("writetoinstrument");
        }

        /// <summary>
        /// Updates the status-bar help text for the chosen tab. Status polling in timerDisplay_Tick
        /// step 30 is cleared here on every change and set again only for TabStatus, so readStatus
        /// runs only while that tab is open.
        /// </summary>
        private void tabC_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalVariable.willReadStatus = false;
            switch (tabC.SelectedTab.Name)
            {
                case "TabParameters":
                    stripLblDescription.Text = GlobalVariable.Message[240];
                    break;
                case "TabCalibration":
                    stripLblDescription.Text = GlobalVariable.Message[241];
                    break;
                case "TabStatus":
                    stripLblDescription.Text = GlobalVariable.Message[242];
                    GlobalVariable.willReadStatus = true;
                    break;
                case "TabMemories":
                    stripLblDescription.Text = GlobalVariable.Message[243];
                    break;
                case "TabPrintOut":
                    stripLblDescription.Text = GlobalVariable.Message[244];
                    break;
                case "TabSetPoints":
                    stripLblDescription.Text = GlobalVariable.Message[245];
                    break;
                case "TabIO":
                    stripLblDescription.Text = GlobalVariable.Message[246];
                    break;
                case "TabGateway":
                    // The gateway tab has no fixed name for its module type, so its caption is
                    // matched against message texts. If none matches, the previous description
                    // stays; if more than one matches, the last matching line wins.
                    if (tabC.TabPages["TabGateway"].Text == GlobalVariable.Message[121]) stripLblDescription.Text = GlobalVariable.Message[247];
                    if (tabC.TabPages["TabGateway"].Text == GlobalVariable.Message[122]) stripLblDescription.Text = GlobalVariable.Message[248];
                    if (tabC.TabPages["TabGateway"].Text == GlobalVariable.Message[123]) stripLblDescription.Text = GlobalVariable.Message[249];
                    if (tabC.TabPages["TabGateway"].Text == GlobalVariable.Message[174]) stripLblDescription.Text = GlobalVariable.Message[250];
                    if (tabC.TabPages["TabGateway"].Text == GlobalVariable.Message[173]) stripLblDescription.Text = GlobalVariable.Message[251];
                    if (tabC.TabPages["TabGateway"].Text == GlobalVariable.Message[175]) stripLblDescription.Text = GlobalVariable.Message[252];
                    if (tabC.TabPages["TabGateway"].Text == GlobalVariable.Message[201]) stripLblDescription.Text = GlobalVariable.Message[253];
                    if (tabC.TabPages["TabGateway"].Text == GlobalVariable.Message[125]) stripLblDescription.Text = GlobalVariable.Message[254];
                    if (tabC.TabPages["TabGateway"].Text == GlobalVariable.Message[124]) stripLblDescription.Text = GlobalVariable.Message[255];
                    break;
            }
            Application.DoEvents();
        }

        /// <summary>
        /// menuControl("open") runs first, so capacityIncrementControl checks the values it has
        /// just loaded.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            menuControl("open");
            capacityIncrementControl();
        }

        /// <summary>
        /// Decodes a signed 32-bit big-endian value from four bytes starting at startByte. For
        /// example, FF FF FF FE gives 4294967294, and because the first byte is above 127,
        /// subtracting 2^32 turns it into -2. An index past the end of the array, or a null array,
        /// is caught and returns 0.
        /// </summary>
        private double weights(int startByte, byte[] cihazCevap)
        {
            double dblWeight = 0;
            try
            {
                for (int i = startByte; i < startByte + 4; i++)
                {
                    dblWeight += cihazCevap[i] * Math.Pow(256, startByte + 3 - i);
                }
                if (cihazCevap[startByte] > 127) dblWeight -= 0x100000000;
            }
            catch (Exception) { dblWeight = 0; }
            return dblWeight;
        }

        /// <summary>
        /// Decodes a signed 32-bit value in little-endian order, with the sign taken from the last
        /// byte. For example, 10 27 00 00 gives 16 + 39·256 = 10000. Unlike weights, it has no try
        /// block, so a short array throws to the caller.
        /// </summary>
        private double setpointWeight(int startByte, byte[] cihazCevap)
        {
            double dblWeight = 0;
            for (int i = startByte; i < startByte + 4; i++)
            {
                dblWeight += cihazCevap[i] * Math.Pow(256, i-startByte);
            }
            if (cihazCevap[startByte+ 3] > 127) dblWeight -= 0x100000000;
            return dblWeight;
        }

        /// <summary>
        /// Runs one step per tick while the link reports Durum 2; displayTimerStep holds the step.
        /// Each read follows the same three-step pattern: request with CihazOkuDelege, poll SzCevap
        /// for up to 200 ticks, then validate. A reply that is null or too short raises
        /// counterStatusCanNotRead and restarts at step 0. The tenth consecutive failure goes to
        /// step 99, which disconnects. The counter is reset only at step 3 and step 99.
        /// </summary>
        private void timerDisplay_Tick(object sender, EventArgs e)
        {
            if (modBusDll1.Durum == 2 && timerDisplay.Enabled)
            {
                switch (GlobalVariable.displayTimerStep)
                {
                    // Failure limit reached: disconnects, stops this timer and resets the step so
                    // the next connection starts polling from step 0.
                    case 99:
                        menuControl("disconnect");
                        timerDisplay.Stop();
                        GlobalVariable.counterStatusCanNotRead = 0;
                        stripLblDescription.Text = GlobalVariable.Message[98];
                        Application.DoEvents();
                        GlobalVariable.displayTimerStep = 0;
                        break;
                    case 0:
                        GlobalVariable.counterWaitDllAnswer = 0;
                        //reference weights read (min.6 byte)
                        modBusDll1.CihazOkuDelege(40009, 2);
                        GlobalVariable.displayTimerStep = 1;
                        break;
                    case 1:
                        // A timeout leaves SzCevap null, and copying that null makes step 2 count
                        // the attempt as a failed read.
                        if (modBusDll1.SzCevap != null || GlobalVariable.counterWaitDllAnswer > 200)
                        {
                            GlobalVariable.timerCihazCevapByte = modBusDll1.SzCevap;
                            GlobalVariable.displayTimerStep = 2;
                            GlobalVariable.counterWaitDllAnswer = 0;
                        }
                        else GlobalVariable.counterWaitDllAnswer++;
                        break;
                    case 2:
                        // Step 3 reads byte 6, so at least 8 bytes are required here.
                        if (GlobalVariable.timerCihazCevapByte == null || GlobalVariable.timerCihazCevapByte.Length < 8)
                        {
                            GlobalVariable.counterStatusCanNotRead++;
                            if (GlobalVariable.counterStatusCanNotRead == 10) GlobalVariable.displayTimerStep = 99; else GlobalVariable.displayTimerStep = 0;
                        }
                        else GlobalVariable.displayTimerStep = 3;
                        break;
                    case 3:
                        GlobalVariable.counterStatusCanNotRead = 0;
                        // Step 8 is set first as the default: any error bit skips the weight read
                        // (steps 4–7) and goes straight to the status read. The else branch below
                        // changes it to step 4 only when no error bit is set.
                        GlobalVariable.displayTimerStep = 8;
                        GlobalVariable.errorYok = false;
                        // The bits are tested in a fixed priority order, not by bit number: bit 5
                        // is checked before bits 1–4, and only the first set bit is shown.
                        if ((GlobalVariable.timerCihazCevapByte[6] & (byte)Math.Pow(2, 0)) != 0) lblDisplay.Text = GlobalVariable.Message[108]; //Ref1Error
                        else if ((GlobalVariable.timerCihazCevapByte[6] & (byte)Math.Pow(2, 5)) != 0) lblDisplay.Text = GlobalVariable.Message[113]; //Ref12Error
                        else if ((GlobalVariable.timerCihazCevapByte[6] & (byte)Math.Pow(2, 1)) != 0) lblDisplay.Text = GlobalVariable.Message[109]; //Ref2Error
                        else if ((GlobalVariable.timerCihazCevapByte[6] & (byte)Math.Pow(2, 2)) != 0) lblDisplay.Text = GlobalVariable.Message[110]; //Reftest1Error
                        else if ((GlobalVariable.timerCihazCevapByte[6] & (byte)Math.Pow(2, 3)) != 0) lblDisplay.Text = GlobalVariable.Message[111]; //Reftest2Error
                        else if ((GlobalVariable.timerCihazCevapByte[6] & (byte)Math.Pow(2, 4)) != 0) lblDisplay.Text = GlobalVariable.Message[112]; //Reftest3Error
                        else if ((GlobalVariable.timerCihazCevapByte[6] & (byte)Math.Pow(2, 6)) != 0) lblDisplay.Text = GlobalVariable.Message[114]; //PlausibilityError
                        else
                        {
                            GlobalVariable.displayTimerStep = 4;
                            GlobalVariable.errorYok = true;
                        }
                        // These two messages get a 26-point font and every other text gets 33,
                        // presumably so the longer messages fit the label.
                        if (lblDisplay.Text == GlobalVariable.Message[114/*"PlausibilityError"*/] || lblDisplay.Text == GlobalVariable.Message[108/*"Ref1Error"*/])
                            lblDisplay.Font = new Font("Arial", 26F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
                        else
                            lblDisplay.Font = new Font("Arial", 33F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
                        break;
                    case 4:
                        //measured n value (min 4 byte)
                        GlobalVariable.errorYok = true;
                        GlobalVariable.counterWaitDllAnswer = 0;
                        modBusDll1.CihazOkuDelege(40001, 2);
                        GlobalVariable.displayTimerStep = 5;
                        break;
                    case 5:
                        if (modBusDll1.SzCevap != null || GlobalVariable.counterWaitDllAnswer > 200)
                        {
                            GlobalVariable.timerCihazCevapByte = modBusDll1.SzCevap;
                            GlobalVariable.displayTimerStep = 6;
                            GlobalVariable.counterWaitDllAnswer = 0;
                        }
                        else GlobalVariable.counterWaitDllAnswer++;
                        break;
                    case 6:
                        if (GlobalVariable.timerCihazCevapByte == null || GlobalVariable.timerCihazCevapByte.Length < 4)
                        {
                            GlobalVariable.counterStatusCanNotRead++;
                            if (GlobalVariable.counterStatusCanNotRead == 10) GlobalVariable.displayTimerStep = 99; else GlobalVariable.displayTimerStep = 0;
                        }
                        else GlobalVariable.displayTimerStep = 7;
                        break;
                    case 7:
                        // The reply must echo this device's address and function code 3; otherwise
                        // the value is dropped and the cycle starts again at step 0. The weight is
                        // decoded from byte 3, after the address, function and byte-count bytes.
                        if (GlobalVariable.timerCihazCevapByte[0] == GlobalVariable.address && GlobalVariable.timerCihazCevapByte[1] == 3)
                        {
                            GlobalVariable.agrDegeri = weights(3, GlobalVariable.timerCihazCevapByte);
                            GlobalVariable.displayTimerStep = 8;
                        }
                        else GlobalVariable.displayTimerStep = 0;
                        break;
                    case 8:
                        //status byte (min 7 byte)
                        GlobalVariable.counterWaitDllAnswer = 0;
                        modBusDll1.CihazOkuDelege(40007, 2);
                        GlobalVariable.displayTimerStep = 9;
                        break;
                    case 9:
                        if (modBusDll1.SzCevap != null || GlobalVariable.counterWaitDllAnswer > 200)
                        {
                            GlobalVariable.timerCihazCevapByte = modBusDll1.SzCevap;
                            GlobalVariable.displayTimerStep = 10;
                            GlobalVariable.counterWaitDllAnswer = 0;
                        }
                        else GlobalVariable.counterWaitDllAnswer++;
                        break;
                    case 10:
                        if (GlobalVariable.timerCihazCevapByte == null || GlobalVariable.timerCihazCevapByte.Length < 4)
                        {
                            GlobalVariable.counterStatusCanNotRead++;
                            if (GlobalVariable.counterStatusCanNotRead == 10) GlobalVariable.displayTimerStep = 99; else GlobalVariable.displayTimerStep = 0;
                        }
                        else if (GlobalVariable.timerCihazCevapByte.Count() > 6) GlobalVariable.displayTimerStep = 11; else GlobalVariable.displayTimerStep = 0;
                        break;
                    case 11:
                        // Flags from the status bytes are copied into GlobalVariable; isWeightMode
                        // is set when bit 7 of byte 6 is clear, and it then decides unit text and
                        // decimal places below.
                        pnlDisplayStability.Visible = ((GlobalVariable.timerCihazCevapByte[6] & (byte)Math.Pow(2, 2)) != 0);
                        pnlDisplayZero.Visible = ((GlobalVariable.timerCihazCevapByte[5] & (byte)Math.Pow(2, 4)) != 0);
                        GlobalVariable.isNetMode = (GlobalVariable.timerCihazCevapByte[6] & (byte)Math.Pow(2, 3)) != 0;
                        lblNet.Visible = GlobalVariable.isNetMode;
                        GlobalVariable.secondUnit = (GlobalVariable.timerCihazCevapByte[6] & (byte)Math.Pow(2, 6)) != 0;
                        lblSecondUnit.Visible = GlobalVariable.secondUnit;
                        lblDisplayUnit.Visible = !GlobalVariable.secondUnit;
                        GlobalVariable.isWeightMode = (GlobalVariable.timerCihazCevapByte[6] & (byte)Math.Pow(2, 7)) == 0;

                        // When none of bits 0–2 of byte 5 is set, scaleIndex keeps the value from
                        // the previous cycle.
                        if ((GlobalVariable.timerCihazCevapByte[5] & (byte)Math.Pow(2, 0)) != 0) { GlobalVariable.scaleIndex = 0; }
                        else if ((GlobalVariable.timerCihazCevapByte[5] & (byte)Math.Pow(2, 1)) != 0) { GlobalVariable.scaleIndex = 1; }
                        else if ((GlobalVariable.timerCihazCevapByte[5] & (byte)Math.Pow(2, 2)) != 0) { GlobalVariable.scaleIndex = 2; }
                        GlobalVariable.highResolution = (GlobalVariable.timerCihazCevapByte[5] & (byte)Math.Pow(2, 5)) != 0;

                        // Bits 3–6 of byte 3 map to 6 down to 3 decimal places, with the lowest
                        // set bit winning, and 2 when none is set. Count mode then overrides this
                        // with 1.
                        if ((GlobalVariable.timerCihazCevapByte[3] & (byte)Math.Pow(2, 3)) != 0) { GlobalVariable.decimalPoint = 6; }
                        else if ((GlobalVariable.timerCihazCevapByte[3] & (byte)Math.Pow(2, 4)) != 0) { GlobalVariable.decimalPoint = 5; }
                        else if ((GlobalVariable.timerCihazCevapByte[3] & (byte)Math.Pow(2, 5)) != 0) { GlobalVariable.decimalPoint = 4; }
                        else if ((GlobalVariable.timerCihazCevapByte[3] & (byte)Math.Pow(2, 6)) != 0) { GlobalVariable.decimalPoint = 3; }
                        else { GlobalVariable.decimalPoint = 2; }
                        if (GlobalVariable.isWeightMode) lblDisplayUnit.Text = GlobalVariable.unitText; else { GlobalVariable.decimalPoint = 1; lblDisplayUnit.Text = "pcs"; }
                        // After an error, the error text from step 3 stays on the display, since
                        // agrDegeri was not refreshed in that cycle.
                        if (GlobalVariable.errorYok)
                            lblDisplay.Text = ToolsGUI.weightFormat(GlobalVariable.agrDegeri, GlobalVariable.decimalPoint);

                        if (GlobalVariable.multiScale)
                        {
                            GlobalVariable.displayTimerStep = 12;
                        }
                        else GlobalVariable.displayTimerStep = 30;
                        break;
                    case 12:
                        // When _tryToChangeScaleIndex is 2 and the device reports scale 1, another
                        // scale-change command is sent instead of refreshing the multi-scale view.
                        if (_tryToChangeScaleIndex == 2 && GlobalVariable.scaleIndex == 1) sendCommandToChangeScaleIndex(true);
                        else
                        {
                            viewForMultiScale();
                        }
                        GlobalVariable.displayTimerStep = 13;
                        break;
                    case 13:
                        //Unit
                        GlobalVariable.errorYok = true;
                        GlobalVariable.counterWaitDllAnswer = 0;
                        modBusDll1.CihazOkuDelege(40153, 2);
                        GlobalVariable.displayTimerStep = 14;
                        break;
                    case 14:
                        if (modBusDll1.SzCevap != null || GlobalVariable.counterWaitDllAnswer > 200)
                        {
                            GlobalVariable.timerCihazCevapByte = modBusDll1.SzCevap;
                            GlobalVariable.displayTimerStep = 15;
                            GlobalVariable.counterWaitDllAnswer = 0;
                        }
                        else GlobalVariable.counterWaitDllAnswer++;
                        break;
                    case 15:
                        if (GlobalVariable.timerCihazCevapByte == null || GlobalVariable.timerCihazCevapByte.Length < 4)
                        {
                            GlobalVariable.counterStatusCanNotRead++;
                            if (GlobalVariable.counterStatusCanNotRead == 10) GlobalVariable.displayTimerStep = 99; else GlobalVariable.displayTimerStep = 0;
                        }
                        else GlobalVariable.displayTimerStep = 16;
                        break;
                    case 16:
                        // Step 15 accepts 4 or 5 bytes, but readCalibration needs more than 5, so
                        // a short reply here leaves the unit unchanged without counting as a
                        // failure.
                        if (GlobalVariable.timerCihazCevapByte != null && GlobalVariable.timerCihazCevapByte.Length > 5)
                        {
                            GlobalVariable.unitText = readCalibration("Unit", GlobalVariable.timerCihazCevapByte);
                            if (GlobalVariable.isWeightMode) lblDisplayUnit.Text = GlobalVariable.unitText; else lblDisplayUnit.Text = "pcs";
                            lblDisplayUnit.Visible = true;
                        }
                        GlobalVariable.displayTimerStep = 30;                        
                        break;
                    case 30:
                        // Error status is mirrored from the display text, because step 3 wrote the
                        // error message into lblDisplay.
                        if (GlobalVariable.errorYok)
                            lblErrorStatusValue.Text = "-"; 
                        else
                        {
                            lblErrorStatusValue.Text = lblDisplay.Text; 
                        }
                        pnlStatusMask.Visible = !GlobalVariable.errorYok;
                        if (GlobalVariable.willReadStatus)
                        {
                            readStatus();
                        }
                        GlobalVariable.displayTimerStep = 0;
                        break;
                }
            }
            else if (GlobalVariable.connectionMode == 2)
            {
                GlobalVariable.counterWaitDllAnswer++;
                if (GlobalVariable.counterWaitDllAnswer > 3000)
                {
                    GlobalVariable.counterWaitDllAnswer = 0;
                    modBusDll1.Close();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);
                    modBusDll1.Open();
                }
            }
        }

        /// <summary>
        /// The display timer is stopped so its reads do not run on modBusDll1 during the write.
        /// Restarting it does not reset displayTimerStep, so polling resumes at whatever step it
        /// had reached.
        /// </summary>
        private void btnWriteSetPoint_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice || _device.SetpointDeviceValuesList == null) return;
            timerDisplay.Stop();
            writeSetPoints();
            afterWriteSend0Fto47004();
            timerDisplay.Start();
        }

        /// <summary>
        /// Writes the setpoint grid to the device through ToolsGUI.WriteToDevice with the
        /// "setpoint" section, showing a message before and after. Callers are expected to have
        /// stopped timerDisplay first.
        /// </summary>
        private void writeSetPoints()
        {
            stripLblDescription.Text = GlobalVariable.Message[63];
            Application.DoEvents();

            ToolsGUI.WriteToDevice(dgSetPoint, _device, modBusDll1, "setpoint", pBar);
            stripLblDescription.Text = GlobalVariable.Message[64];
            Application.DoEvents();
        }

        private void btnWriteGateway_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice || _device.GatewayDeviceValuesList == null) return;
            timerDisplay.Stop();
            writeGateWay();
            afterWriteSend0Fto47004();
            timerDisplay.Start();
        }

        /// <summary>
        /// Writes one register at 47004, with a two-byte buffer holding 0x0F followed by 0, after
        /// every grid write. It then waits 400 ms before reConnectForEth.
        /// </summary>
        private void afterWriteSend0Fto47004()
        {
            byte[] cevap = new byte[2];
            cevap[0] = 0x0F;
            string retVal = modBusDll1.CihazYaz(47004, 1, cevap);
            Thread.Sleep(400);
            reConnectForEth();
        }

        /// <summary>
        /// Same sequence as writeSetPoints, but for the gateway grid and the "gateway" section.
        /// </summary>
        private void writeGateWay()
        {
            stripLblDescription.Text = GlobalVariable.Message[71];
            Application.DoEvents();

            ToolsGUI.WriteToDevice(dgGateWay, _device, modBusDll1, "gateway", pBar);
            stripLblDescription.Text = GlobalVariable.Message[72];
            Application.DoEvents();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            menuControl("save");
        }

        /// <summary>
        /// Packs four header lines and two footnotes as ASCII into registers 47018–47022, two bytes
        /// per register. Each 40-byte block holds two strings, the second starting at byte 21. A
        /// string's 20th byte, which does not fit, is moved to the start of the next block. The
        /// progress bar is driven only when the call is not part of a backup restore.
        /// </summary>
        private void WriteTitleAndFootnote()
        {
            if (!_connectedToDevice) return;

            stripLblDescription.Text = GlobalVariable.Message[58];
            Application.DoEvents();

            if (!GlobalVariable.comeFromBackup)
            {
                pBar.Visible = true;
                pBar.Maximum = 5;
                pBar.Value = 1;
            }
            string retVal;
            byte[] cevap = new byte[40];
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(txtHeader1.Text);
            // Header 1 fills the block from byte 0 with no upper limit, unlike the other strings.
            for (int i = 0; i < bytes.Length; i++)
            {
                cevap[i] = bytes[i];
            }
            if (!GlobalVariable.comeFromBackup) pBar.Value = 2;
            bytes = System.Text.Encoding.ASCII.GetBytes(txtHeader2.Text);
            // Only bytes 21–39 are free, so 19 characters of header 2 fit here and the loop stops
            // at the end of the block.
            for (int i = 21; i < 21 + bytes.Length; i++)
            {
                if (i < 40)
                    cevap[i] = bytes[i - 21];
                else
                    break;
            }
            retVal = modBusDll1.CihazYaz(47018, 20, cevap);

            if (!GlobalVariable.comeFromBackup) pBar.Value = 3;

            cevap = new byte[40];
            // bytes still holds header 2 at this point. When it is exactly 20 bytes long, its last
            // character becomes byte 0 of the 47019 block, and header 3 starts at byte 2.
            if (bytes.Length == 20)
            {
                cevap[0] = bytes[19];
            }
            bytes = System.Text.Encoding.ASCII.GetBytes(txtHeader3.Text);
            for (int i = 2; i < 2 + bytes.Length; i++)
            {
                cevap[i] = bytes[i - 2];
            }
            bytes = System.Text.Encoding.ASCII.GetBytes(txtHeader4.Text);
            // Header 4 starts at byte 23, so 17 characters fit here. The rest goes to 47020.
            for (int i = 23; i < 23 + bytes.Length; i++)
            {
                if (i < 40)
                    cevap[i] = bytes[i - 23];
                else
                    break;
            }
            retVal = modBusDll1.CihazYaz(47019, 20, cevap);

            if (!GlobalVariable.comeFromBackup) pBar.Value = 4;

            cevap = new byte[8];
            // Carries the tail of header 4, its characters from the 18th on. A shorter header
            // clears the tail, as 47022 does for footnote 2.
            for (int i = 0; i < bytes.Length - 17; i++)
            {
                cevap[i] = bytes[17 + i];
            }
            retVal = modBusDll1.CihazYaz(47020, 4, cevap);
            cevap = new byte[40];
            bytes = System.Text.Encoding.ASCII.GetBytes(txtFootnote1.Text);
            for (int i = 0; i < bytes.Length; i++)
            {
                cevap[i] = bytes[i];
            }
            bytes = System.Text.Encoding.ASCII.GetBytes(txtFootnote2.Text);
            // Footnote 2 is placed the same way as header 2: at most 19 characters here, with a
            // 20th carried into 47022.
            for (int i = 21; i < 21 + bytes.Length; i++)
            {
                if (i < 40)
                    cevap[i] = bytes[i - 21];
                else
                    break;
            }
            retVal = modBusDll1.CihazYaz(47021, 20, cevap);

            if (!GlobalVariable.comeFromBackup) pBar.Value = 5;
            cevap = new byte[4];
            if (bytes.Length == 20)
            {
                cevap[0] = bytes[19];
            }
            // The block at 47022 is always written, so a footnote 2 shorter than 20 characters
            // clears any earlier carried character.
            retVal = modBusDll1.CihazYaz(47022, 2, cevap);
            stripLblDescription.Text = GlobalVariable.Message[59];
            Application.DoEvents();
            if (!GlobalVariable.comeFromBackup) pBar.Visible = false;
        }

        #endregion Event Handlers
    }
}
