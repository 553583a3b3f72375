/*
 * Reads and writes the device's memory tables, parameters and set points over Modbus through
 * modBusDll1, reorders date parameters for display, and runs zero and span calibration. The memory
 * click handlers stop the display timer, lock the memory UI, call MemoryInfoRead, and then pick a
 * MemoriesInfo descriptor and a grid from the selected tab's Tag. writeMemory packs grid rows into
 * fixed-length records, wraps them in frames that carry a start address and a byte size, writes
 * each frame to register 47044 and polls 47043. The calibration methods write a command to 40186
 * and poll the status word at 40195 bit by bit. GlobalVariable flags such as comeFromBackup,
 * scaleIndex and decimalPoint, together with pBar and timerDisplay, are shared by all of these
 * paths.
 */
#region Imported Librarys

using Belsarex.indFace2x.Core;
using Belsarex.indface2x.Devices;

using ModBusDll;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
#endregion

namespace Belsarex.indFace2x.GUI
{
    /// <summary>
    /// All specifications and user interface control operations are realized within this class.
    /// </summary>
    public partial class Form1 : Form
    {
        #region Read Memory

        /// <summary>
        /// Does nothing when no device is connected. Otherwise it dispatches on the selected memory
        /// tab's Tag. A tag not listed in the switch reads nothing, but the timer is still
        /// restarted and the UI unlocked.
        /// </summary>
        private void btnReadMemory_Click(object sender, EventArgs e)
        {
            if (_connectedToDevice == false) { return; }

            // The display timer stays stopped for the whole read and is restarted only after the
            // switch, so its ticks cannot run between the memory reads.
            timerDisplay.Stop();

            // Paired with passivelyMemoryOnProgress(false) at the end of this handler.
            passivelyMemoryOnProgress(true); 

            MemoryInfoRead();

            // While a backup run is in progress (comeFromBackup true), the progress bar is not
            // reset here and not hidden at the end, so the backup keeps control of it.
            if(GlobalVariable.comeFromBackup==false) 
            {
                 pBar.Value = 0;pBar.Visible = true;
            }
         
            // The tags handled are id1, id1link, id2, id2link, pt, apw, setpointw and setpointc.
            // The two link tabs read only the ID name and no memory table.
            switch (tabMemory.SelectedTab.Tag.ToString())
            {
                case "id1":

                    // Clearing the grid first means rows the device does not return stay empty
                    // instead of showing the previous read.
                    clearGrid(IdGrid1);

                    ReadMemoryIdName();
                    stripLblDescription.Text = GlobalVariable.Message[4];
                    // DoEvents lets the status strip repaint before readMemory blocks the UI
                    // thread.
                    Application.DoEvents();

                    readMemory(GlobalVariable.DeviceIdMemoryOne, IdGrid1);

                    stripLblDescription.Text = GlobalVariable.Message[5];
                    Application.DoEvents();

                    break;

                case "id1link":

                    ReadMemoryIdName();
                    // The name just read is shown on the link tab and is copied into the memory
                    // tab's text box, so both tabs show the same name.
                    txtId1NameMemory.Text = txtId1NameLink.Text;

                    break;

                case "id2":

                    clearGrid(IdGrid2);

                    ReadMemoryIdName();
                    stripLblDescription.Text = GlobalVariable.Message[6];
                    Application.DoEvents();

                    readMemory(GlobalVariable.DeviceIdMemoryTwo, IdGrid2);

                    stripLblDescription.Text = GlobalVariable.Message[7];
                    Application.DoEvents();

                    break;
               
                case "id2link":
                           
                    ReadMemoryIdName();
                    txtId2NameMemory.Text = txtId2NameLink.Text;

                    break;
                
                case "pt":
                          
                     // The parameter table, application memory and set-point tabs have no ID name,
                     // so ReadMemoryIdName is not called for them.
                     clearGrid(PtGrid);

                     stripLblDescription.Text = GlobalVariable.Message[8];
                     Application.DoEvents();

                     readMemory(GlobalVariable.ParameterTableMemory, PtGrid);

                     stripLblDescription.Text = GlobalVariable.Message[9];
                     Application.DoEvents();

                    break;

                case "apw":
                           
                     clearGrid(ApwGrid);

                     stripLblDescription.Text = GlobalVariable.Message[10];
                     Application.DoEvents();

                     readMemory(GlobalVariable.ApplicationWriteMemory, ApwGrid);

                     stripLblDescription.Text = GlobalVariable.Message[11];
                     Application.DoEvents();

                    break;

                case "setpointw":
                          
                     clearGrid(dgSetPointW);

                     stripLblDescription.Text = GlobalVariable.Message[12];
                     Application.DoEvents();

                     readMemory(GlobalVariable.setW, dgSetPointW);

                     stripLblDescription.Text = GlobalVariable.Message[13];
                     Application.DoEvents();

                    break;

                case "setpointc":
                           
                     clearGrid(dgSetPointC);

                     stripLblDescription.Text = GlobalVariable.Message[14];
                     Application.DoEvents();

                     readMemory(GlobalVariable.setC, dgSetPointC);

                     stripLblDescription.Text = GlobalVariable.Message[15];
                     Application.DoEvents();

                    break;
            }

            // Hidden only outside backup runs, matching the reset done before the switch.
            if (GlobalVariable.comeFromBackup == false) pBar.Visible = false;

            timerDisplay.Start();

            passivelyMemoryOnProgress(false); 
        }

        #endregion

        #region Write Memory

        /// <summary>
        /// Sends every row of dg to the device as records of memory.length bytes, several records
        /// per Modbus write. Row loopCounter of dg feeds record loopCounter, so the grid must have
        /// at least memory.quantity rows. memory.length must be between 1 and 240 so that at least
        /// one record fits a frame. Writing ends after the frame that holds the last record, or
        /// after the frame in which a sequential-mode end marker is found.
        /// </summary>
        private void writeMemory(MemoriesInfo memory, DataGridView dg)
        {
            int sayac;
            bool stop = false;
            byte[] returnValue;
            string result;
            byte[] pointer;

            if (GlobalVariable.comeFromBackup == false) pBar.Maximum = memory.quantity;

            // Takes the largest multiple of the record length that is not above 240 bytes. For a
            // 28-byte record, 240 % 28 = 16, which gives 224 bytes, or 8 records.
            int sizeCount = (240 - (240 % memory.length));

            int oneTimeQuantity = sizeCount / memory.length;

            // Lowers the number of records per frame until it divides 500 evenly. For 28-byte
            // records, 8, 7 and 6 fail, and 5 works, so each frame carries 140 data bytes. A count
            // of 1 always divides 500, so the loop ends.
            while (500 % oneTimeQuantity != 0)
            {
                oneTimeQuantity--;
                sizeCount = oneTimeQuantity * memory.length;  
            }

            // This is the exclusive end address of the memory area. Each value of i below is the
            // device address where one frame starts.
            double totalMemory = memory.startingOfNvm + (memory.quantity * memory.length);

            byte[] writeMemory;
            int loopCounter = 0;
            byte[] writeCount;

            for (int i = Convert.ToInt32(memory.startingOfNvm); i < totalMemory; i += sizeCount)
            {
                // Frame layout: bytes 0 to 3 hold the start address in BitConverter byte order,
                // bytes 4 and 5 hold the low half of the data size, and the records start at byte
                // 6.
                writeMemory = new byte[sizeCount + 6];
                writeCount = BitConverter.GetBytes(i);
                writeCount.CopyTo(writeMemory, 0);

                byte[] size = BitConverter.GetBytes(sizeCount);
                // GetBytes gives four bytes, so this also writes bytes 6 and 7. Those are the
                // size's upper, zero bytes, and the first record overwrites them.
                size.CopyTo(writeMemory, 4); 

                //Second write command section
                for (int j = 6; j < sizeCount + 6; j += memory.length)
                {
                    // Each record starts out all zero. For pt, apw and set-point rows with no
                    // value, that is what gets written, apart from what CheckSum changes.
                    byte[] writeArray = new byte[memory.length];

                    if (dg.Rows[loopCounter].Cells[1].Value != null)
                    {
                        switch (memory.whichMemory)
                        {
                            case "id1":
                            case "id2":

                                // ID records start with two bytes of value 48, followed by the
                                // cell text as ASCII. The text must fit in memory.length minus 2
                                // bytes, or Array.Copy throws.
                                writeArray[0] = Convert.ToByte(48);
                                writeArray[1] = Convert.ToByte(48);

                                pointer = Encoding.ASCII.GetBytes(dg.Rows[loopCounter].Cells[1].Value.ToString());

                                Array.Copy(pointer, 0, writeArray, 2, pointer.Length);

                                if (rBtnSeqMemory.Checked)
                                {
                                    // In sequential mode, an empty ID cell is still written, but
                                    // it marks the end: the inner loop stops after this record.
                                    if (dg.Rows[loopCounter].Cells[1].Value.ToString() == "") stop = true;
                                }
                                break;

                            case "setW":
                            case "setC":

                                sayac = 0;

                                // Each value column after column 0 becomes a 4-byte Int32 at
                                // offset k*4 of the record. Empty and "0" cells are written back
                                // to the grid as "0" and counted in sayac when sequential mode is
                                // on.
                                for (int k = 0; k < dg.ColumnCount - 1; k++)
                                {
                                    
                                   if(dg.Rows[loopCounter].Cells[k + 1].Value == null) dg.Rows[loopCounter].Cells[k + 1].Value = "";
                                   
                                    if (dg.Rows[loopCounter].Cells[k + 1].Value.ToString() == "" || dg.Rows[loopCounter].Cells[k + 1].Value.ToString() == "0")
                                    {
                                        dg.Rows[loopCounter].Cells[k + 1].Value = "0";
                                        if (rBtnSeqMemory.Checked) sayac++;
                                    }

                                    try
                                    {
                                        pointer = BitConverter.GetBytes(Convert.ToInt32(dg.Rows[loopCounter].Cells[k + 1].Value));
                                    }
                                    catch
                                    {
                                        // Text that does not convert to Int32 is written as 0 and
                                        // is not counted in sayac.
                                        pointer = BitConverter.GetBytes(0);
                                    }

                                    Array.Copy(pointer, 0, writeArray, k * 4, pointer.Length);

                                }

                                // Bytes 25 to 27 are set to 48 after the values are copied, so
                                // they keep that value even when there are more than six value
                                // columns.
                                writeArray[25] = Convert.ToByte(48);
                                writeArray[26] = Convert.ToByte(48);
                                writeArray[27] = Convert.ToByte(48);

                                // In sequential mode, a row whose six values are all empty or zero
                                // is the end marker. Its cells are blanked again in the grid, and
                                // writing stops after this record is added.
                                if (sayac == 6)
                                {
                                    for (int k = 0; k < 6; k++)
                                    {
                                        dg.Rows[loopCounter].Cells[k + 1].Value = "";
                                    }
                                    stop = true;
                                }

                                break;

                            case "apw":

                                try
                                {
                                    // Dots become commas before Convert.ToSingle, which parses
                                    // with the current culture. The float's four bytes go at
                                    // offset 0, and text that cannot be parsed is written as 0.
                                    pointer = BitConverter.GetBytes(Convert.ToSingle(dg.Rows[loopCounter].Cells[1].Value.ToString().Replace(".", ",")));
                                }
                                catch
                                {
                                    pointer = BitConverter.GetBytes(0);
                                }

                                Array.Copy(pointer, 0, writeArray, 0, pointer.Length);

                                break;

                            case "pt":

                                try
                                {
                                    // The parameter table stores one Int32 per record at offset 0.
                                    // Anything that does not convert is written as 0.
                                    pointer = BitConverter.GetBytes(Convert.ToInt32(dg.Rows[loopCounter].Cells[1].Value));
                                }
                                catch
                                {
                                    pointer = BitConverter.GetBytes(0);
                                }

                                Array.Copy(pointer, 0, writeArray, 0, pointer.Length);

                                break;
                        }
                    }
                    else
                    {
                        // This branch runs when the row's first value cell is null. For ID
                        // memories in sequential mode, that row ends the write.
                        switch (memory.whichMemory)
                        {
                            case "id1":
                            case "id2":
                                if (rBtnSeqMemory.Checked) stop = true;
                                break;

                            case "setW":
                            case "setC":

                                sayac = 0;

                                // Null set-point rows go through the same packing as above. Here
                                // only empty cells, not "0" cells, count toward the six that end
                                // the write.
                                for (int k = 0; k < 6; k++)
                                {

                                    if (dg.Rows[loopCounter].Cells[k + 1].Value == null) dg.Rows[loopCounter].Cells[k + 1].Value = "";

                                    if (dg.Rows[loopCounter].Cells[k + 1].Value.ToString() == "")
                                    {
                                        dg.Rows[loopCounter].Cells[k + 1].Value = "0";
                                        if (rBtnSeqMemory.Checked) sayac++;
                                    }

                                    try
                                    {
                                        pointer = BitConverter.GetBytes(Convert.ToInt32(dg.Rows[loopCounter].Cells[k + 1].Value));
                                    }
                                    catch
                                    {
                                        pointer = BitConverter.GetBytes(0);
                                    }

                                    Array.Copy(pointer, 0, writeArray, k * 4, pointer.Length);

                                }

                                writeArray[25] = Convert.ToByte(48);
                                writeArray[26] = Convert.ToByte(48);
                                writeArray[27] = Convert.ToByte(48);

                                if (sayac == 6) stop = true;

                                break;
                        }
                    }

                    // CheckSum runs on every record after its fields are filled and before the
                    // record is copied into the frame, whichever branch built it.
                    ToolsGUI.CheckSum(writeArray);
                    Array.Copy(writeArray, 0, writeMemory, j, memory.length);
                    loopCounter++;

                    // After the last row, the frame is cut to the bytes left between i and the end
                    // of memory. Example: 12 records of 28 bytes at 5 per frame; the third frame
                    // starts 280 bytes in, so 12*28 - 280 = 56 data bytes, giving a 62-byte frame.
                    if (memory.quantity == loopCounter)
                    {
                        sizeCount = Convert.ToInt32(totalMemory - i);

                        writeCount = new byte[sizeCount + 6];
                        Array.Copy(writeMemory, 0, writeCount, 0, writeCount.Length);

                        writeMemory = new byte[sizeCount + 6];
                        writeMemory = writeCount;

                        break;
                    }

                    // A stop ends the frame early, but it is still sent at full sizeCount. The
                    // slots after the stopping record stay zero bytes.
                    if (stop) break;

                    if (GlobalVariable.comeFromBackup == false)pBar.Value = loopCounter; 
                }

                // The register count is the frame's byte length halved, because Modbus registers
                // are two bytes each.
                result = modBusDll1.CihazYaz(47044, (sizeCount + 6) / 2, writeMemory);

                int loop = 0;

                // Waits up to five times 200 ms for byte 9 of the status reply at 47043 to equal 4
                // before the next frame. An empty reply, or one too short to hold byte 9, ends the
                // whole write at once.
                do
                {
                    Thread.Sleep(200);

                    returnValue = modBusDll1.CihazOkuByte(47043, 4);
                    if (returnValue == null || returnValue.Length < 10) return;

                    loop++;
                } while (loop < 5 && returnValue[9] != 4);
                
                // A frame holding the last record, or one cut short by a stop, is the final write.
                // Otherwise the outer loop moves on to the next address.
                if (memory.quantity == loopCounter || stop) return;
            }  
        }

        /// <summary>
        /// Mirrors btnReadMemory_Click, but grids are not cleared, and the progress bar is shown
        /// and hidden even during a backup run. The two link tabs write only the ID name.
        /// </summary>
        private void btnWriteMemory_Click(object sender, EventArgs e)
        {
            if (_connectedToDevice == false) { return; }

            timerDisplay.Stop();

            passivelyMemoryOnProgress(true);
            // DoEvents lets the UI show its locked state before MemoryInfoRead and the writes
            // block the thread.
            Application.DoEvents(); 

            MemoryInfoRead();

            pBar.Value = 0; pBar.Visible = true; 

            switch (tabMemory.SelectedTab.Tag.ToString())
            {
                case "id1":
                   
                     // On the ID tabs, the name is written first and the memory table after it.
                     WriteMemoryIdName();
                     stripLblDescription.Text = GlobalVariable.Message[16];
                     Application.DoEvents();
                    
                     writeMemory(GlobalVariable.DeviceIdMemoryOne, IdGrid1);
                   
                     stripLblDescription.Text = GlobalVariable.Message[17];
                     Application.DoEvents();
                    
                    break;

                case "id1link":
                          
                     WriteMemoryIdName();
                         
                    break;

                case "id2":
                           
                     WriteMemoryIdName();
                     stripLblDescription.Text = GlobalVariable.Message[18];
                     Application.DoEvents();
                    
                     writeMemory(GlobalVariable.DeviceIdMemoryTwo, IdGrid2);
                   
                     stripLblDescription.Text = GlobalVariable.Message[19];
                     Application.DoEvents();
                    
                    break;

                case "id2link":
                          
                     WriteMemoryIdName();
                    
                     break;

                case "pt":
                           
                     stripLblDescription.Text = GlobalVariable.Message[20];
                     Application.DoEvents();
                   
                     writeMemory(GlobalVariable.ParameterTableMemory, PtGrid);
                    
                     stripLblDescription.Text = GlobalVariable.Message[21];
                     Application.DoEvents();
                    
                    break;

                case "apw":
                           
                     stripLblDescription.Text = GlobalVariable.Message[22];
                     Application.DoEvents();
                   
                     writeMemory(GlobalVariable.ApplicationWriteMemory, ApwGrid);
                    
                     stripLblDescription.Text = GlobalVariable.Message[23];
                     Application.DoEvents();
                    
                    break;

                case "setpointw":
                    
                     stripLblDescription.Text = GlobalVariable.Message[24];
                     Application.DoEvents();
                    
                     writeMemory(GlobalVariable.setW, dgSetPointW);
                    
                     stripLblDescription.Text = GlobalVariable.Message[25];
                     Application.DoEvents();
                    
                    break;

                case "setpointc":
                    
                     stripLblDescription.Text = GlobalVariable.Message[26];
                     Application.DoEvents();
                    
                     writeMemory(GlobalVariable.setC, dgSetPointC);
                    
                     stripLblDescription.Text = GlobalVariable.Message[27];
                     Application.DoEvents();
                   
                    break;
            }
          
            pBar.Visible = false;

            timerDisplay.Start();

            passivelyMemoryOnProgress(false);
        }

        #endregion 

        
        #region Parameter

  
        private void dgParameters_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Selection is kept only on rows whose first cell text, taken through Right(1), is
            // "]". On any other row it is cleared.
            if (dgParameters.CurrentRow.Cells[0].Value.ToString().Right(1) != "]") dgParameters.ClearSelection();
        }
               
        /// <summary>
        /// Does nothing when not connected. The display timer is paused while the set points are
        /// read.
        /// </summary>
        private void btnReadSetPoint_Click(object sender, EventArgs e)
        {
            if (_connectedToDevice == false) { return; }

            timerDisplay.Stop();

            readSetPoints();

            timerDisplay.Start();
        }

        private void readSetPoints()
        {
            stripLblDescription.Text = GlobalVariable.Message[60];
            Application.DoEvents();

            // ToolsGUI.ReadDevice fills dgSetPoint for the "setpoint" table, and the grid defaults
            // are applied after it returns.
            ToolsGUI.ReadDevice(dgSetPoint, _device, modBusDll1, "setpoint", pBar);
            
            FillGridDefaultValues(dgSetPoint, 1);

            // Rows 1 to RowCount-1 have their column-2 value reformatted for
            // GlobalVariable.decimalPoint, with dots shown as commas. Row 0 is left as read.
            for (int i = 0; i < dgSetPoint.RowCount - 1; i++)
            {
                dgSetPoint[2, i + 1].Value = ToolsGUI.weightFormat(Convert.ToDouble(dgSetPoint[2, i + 1].Value), GlobalVariable.decimalPoint).ToString().Replace(".", ",");
            }

            if (GlobalVariable.comeFromBackup == false) pBar.Visible = false;
            
            stripLblDescription.Text = GlobalVariable.Message[61];
            Application.DoEvents();
        }

       
        /// <summary>
        /// The date view is rearranged only after the parameters have been read into dgParameters.
        /// </summary>
        private void btnReadParameters_Click(object sender, EventArgs e)
        {
            if (_connectedToDevice == false) { return; }

            timerDisplay.Stop();

            readParameters();

            changeDateView();

            timerDisplay.Start();
        }

        /// <summary>
        /// Rearranges the three dot-separated parts of the date rows to match the selected date
        /// format. With valueArray[0] the order A.B.C is kept; with valueArray[1] it becomes B.A.C;
        /// with valueArray[2] it becomes C.B.A. A value that does not split into three parts ends
        /// the method at once.
        /// </summary>
        private void changeDateView()
        {
            string chosenDateFormat = "DD.MM.YYYY";

            // Row 96 supplies the format options used until a "[251]" row is found. This cast runs
            // before the try block, so only errors inside the scan are swallowed.
            Parameter dateFormat = (Parameter)dgParameters[0, 96].Value;
            
            try
            {
                for (int i = 0; i < dgParameters.Rows.Count; i++)
                {
                    // A "[251]" row holds the chosen format in column 2, and the date to rearrange
                    // is the next row. The date picker's custom format is set to match.
                    if (dgParameters[0, i].Value.ToString() == "[251]")
                    {
                        dateFormat = (Parameter)dgParameters[0, i].Value;

                        chosenDateFormat = dgParameters[2, i].Value.ToString();

                        string[] veri = dgParameters[2, i + 1].Value.ToString().Split('.');

                        if (veri.Length != 3) return;

                        if (chosenDateFormat == dateFormat.valueArray[0].Language)
                        {
                            dTime252.CustomFormat = "dd.MM.yy";
                            dgParameters[2, i + 1].Value = veri[0] + "." + veri[1] + "." + veri[2];
                        }
                        else if (chosenDateFormat == dateFormat.valueArray[1].Language)
                        {
                            dgParameters[2, i + 1].Value = veri[1] + "." + veri[0] + "." + veri[2];
                            dTime252.CustomFormat = "MM.dd.yy";
                        }
                        else if (chosenDateFormat == dateFormat.valueArray[2].Language)
                        {
                            dgParameters[2, i + 1].Value = veri[2] + "." + veri[1] + "." + veri[0];
                            dTime252.CustomFormat = "yy.MM.dd";
                        }
                    }
                    else if (dgParameters[0, i].Value.ToString() == "[823]")
                    {
                        string[] veri = dgParameters[2, i].Value.ToString().Split('.');

                        if (veri.Length != 3) return;

                        if (chosenDateFormat == dateFormat.valueArray[0].Language)
                            dgParameters[2, i].Value = veri[0] + "." + veri[1] + "." + veri[2];
                        else if (chosenDateFormat == dateFormat.valueArray[1].Language)
                            dgParameters[2, i].Value = veri[1] + "." + veri[0] + "." + veri[2];
                        else if (chosenDateFormat == dateFormat.valueArray[2].Language)
                            dgParameters[2, i].Value = veri[2] + "." + veri[1] + "." + veri[0];

                        break;
                    }
                }
            }
            catch
            {
            }
        }

        private void readParameters()
        {
            stripLblDescription.Text = GlobalVariable.Message[1];
            Application.DoEvents();

            // The return value tells whether the parameter read succeeded. The grid defaults are
            // filled in after the read whether it succeeded or not.
            bool successful = ToolsGUI.ReadDevice(dgParameters, _device, modBusDll1, "parameter", pBar);
      
            FillGridDefaultValues(dgParameters, 1);

            if (successful) stripLblDescription.Text = GlobalVariable.Message[2];
            else
            {
                // A failed read shows the failure message and then closes the display screen after
                // a 10 ms pause.
                stripLblDescription.Text = GlobalVariable.Message[3];
                Thread.Sleep(10);
                closeDisplayScreen();
            }
            Application.DoEvents();

            // As with the memory reads, the progress bar is left alone during a backup run.
            if (GlobalVariable.comeFromBackup == false) pBar.Visible = false;
        }

        #endregion


        #region Other Control Events

        /// <summary>
        /// Adds one entry to the language menu. Its Tag carries tagName for the shared
        /// languageOneCheck handler, and index keeps each item's Name distinct.
        /// </summary>
        private void AddLanguageToMenu(string tagName, string textName, string index)
        {
            ToolStripMenuItem menuLanguageChild = new ToolStripMenuItem();
            menuLanguageChild.Name = "menuLanguageChild" + index;
            menuLanguageChild.Height = 22;
            menuLanguageChild.Width = 152;
            menuLanguageChild.Text = textName;
            menuLanguageChild.Tag = tagName;
            menuLanguageChild.Click += new System.EventHandler(languageOneCheck);
            this.menuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { menuLanguageChild }); 
        }

        private void btnClearParameters_Click(object sender, EventArgs e)
        {
            stripLblDescription.Text = GlobalVariable.Message[36];
            Application.DoEvents();

            // The progress bar is sized to the grid's row count before FillGridDefaultValues runs
            // in mode 3.
            pBar.Maximum = dgParameters.RowCount; pBar.Value = 0;

            FillGridDefaultValues(dgParameters, 3);
            // The device's stored parameter value list is cleared to null together with the grid.
            _device.ParameterDeviceValuesList = null;
        }

        private void btnDefaultGateway_Click(object sender, EventArgs e)
        {
            stripLblDescription.Text = GlobalVariable.Message[75];
            Application.DoEvents();

            // The gateway grid is filled with mode 2 defaults, and those values are then passed to
            // updateParametersForDefault.
            FillGridDefaultValues(dgGateWay, 2);

            updateParametersForDefault( dgGateWay);
           
        }

        private void dgSetPoint_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            comboParameterFill(sender, e, dgSetPoint, lblDescriptionSetPoint);
        }

        private void dgGateWay_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            comboParameterFill(sender, e, dgGateWay, lblDescriptionGateWay);
        }

        #endregion

        #region Calibration

        /// <summary>
        /// Swaps two bytes of the array
        /// </summary>     
        private void SwapBytes(byte[] array, int position1, int position2)
        {
            var src = array[position1];
            array[position1] = array[position2];
            array[position2] = src;
        }


        /// <summary>
        /// Zero or span calibration runs depending on which radio button is checked. If neither is
        /// checked, only the scale radio buttons are synchronized.
        /// </summary>
        private void btnStartCalibrationWithTestWeight_Click(object sender, EventArgs e)
        {
            bool onSecondScale = false;

            synchronizationMultiScale();

            if (rBtnZeroAdjustment.Checked)
            {
                // The scale index is captured before zeroCalibration runs. If zeroing was done on
                // scale index 1, the device is switched back to index 0 afterwards. Index 2 is not
                // switched back.
                if (GlobalVariable.multiScale && GlobalVariable.scaleIndex == 1) onSecondScale = true;    

                zeroCalibration();

                if (onSecondScale)
                {
                    GlobalVariable.scaleIndex = 0;
                    sendCommandToChangeScaleIndex(false);
                }
            }
            else if (rBtnSpanAdjustment.Checked)
            {
                spanCalibration();
            }
        }

        /// <summary>
        /// Checks the scale radio button that matches GlobalVariable.scaleIndex when multi-scale is
        /// on. Indexes other than 0, 1 and 2 leave the buttons unchanged.
        /// </summary>
        private void synchronizationMultiScale()
        {
            if (GlobalVariable.multiScale)
            {
                switch (GlobalVariable.scaleIndex)
                {
                    case 0:
                        rBtnScale1.Checked = true;
                        break;
                    case 1:
                        rBtnScale2.Checked = true;
                        break;
                    case 2:
                        rBtnScale3.Checked = true;
                        break;
                }
            }  
        }

        /// <summary>
        /// Asks for confirmation, then reads two registers at 40195. In the reply, bytes 0 and 1
        /// must be the device address and function code 3, and the status byte used below is byte
        /// 6. Bit 0 of that byte must be set before the command is sent. Cancelling the dialog does
        /// nothing and leaves the timer running.
        /// </summary>
        private void zeroCalibration()
        {
            if (_connectedToDevice == false) { return; }

            byte[] returnValue; string result = ""; double statusBit; int counter = 0; byte[] zero = new byte[4];

            byte[] cm = new byte[2];

            stripLblDescription.Text = GlobalVariable.Message[44];
            Application.DoEvents();
           
            if (MessageBox.Show(GlobalVariable.Message[76], GlobalVariable.Message[77], MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                timerDisplay.Stop();
                lblDisplay.Text = GlobalVariable.Message[115];
                Application.DoEvents();

                // If the first status read comes back empty, it is tried once more after 200 ms.
                returnValue = modBusDll1.CihazOkuByte(40195, 2);

                if (returnValue == null || returnValue.Length == 0)
                {
                    Thread.Sleep(200);
                    returnValue = modBusDll1.CihazOkuByte(40195, 2);
                }

                if (returnValue != null && returnValue.Length > 5)
                {
                    if (returnValue[0] == GlobalVariable.address && returnValue[1] == 3)
                    {
                        statusBit = returnValue[6] & (byte)(Math.Pow(2, 0));
                        // Bit 0 clear means calibration cannot start. The status registers are
                        // cleared, the Ethernet link is refreshed, the timer is restarted, and an
                        // error built from bytes 6 and 5 is shown.
                        if (statusBit != 1)
                        {
                            Array.Clear(zero, 0, zero.Length);
                            result = modBusDll1.CihazYaz(40195, 2, zero);
                            reConnectForEth();

                            timerDisplay.Start();

                            MessageBox.Show(DeviceTools.calibrationErrorMessage(returnValue[6], returnValue[5]), GlobalVariable.Message[151]);
                            return;
                        }

                        // back value
                        cm[1] = (byte)ModBusDll.CalibrationEnum.Adjust_Zero_Calibration;
                        // Writes the zero-adjust command to 40186 and waits 200 ms before polling.
                        modBusDll1.CihazYaz(40186, 1, 2500, cm); Thread.Sleep(200);

                        // Waits for bit 1 to stay clear. A set bit resets the count, while a clear
                        // bit or a bad reply adds one, so five clear or bad reads in a row end the
                        // loop. This loop has no delay between reads.
                        do
                        {
                            returnValue = modBusDll1.CihazOkuByte(40195, 2);

                            if (returnValue != null && returnValue.Length > 5)
                            {
                                if (returnValue[0] == GlobalVariable.address && returnValue[1] == 3)
                                {
                                    statusBit = returnValue[6] & (byte)(Math.Pow(2, 1));
                                    if (statusBit != 0) counter = 0; else counter++;
                                }
                            }
                            else counter++;
                        } while (counter < 5);


                        // A final read decides the result: bit 0 set is reported as success,
                        // otherwise the status registers are cleared and the error is shown.
                        returnValue = modBusDll1.CihazOkuByte(40195, 2);
                        if (returnValue != null && returnValue.Length > 5)
                        {
                            if (returnValue[0] == GlobalVariable.address && returnValue[1] == 3)
                            {
                                statusBit = returnValue[6] & (byte)(Math.Pow(2, 0));//remain zero
                                if (statusBit == 1)
                                {
                                    stripLblDescription.Text = GlobalVariable.Message[45];
                                    Application.DoEvents();
                                }
                                else
                                {
                                    Array.Clear(zero, 0, zero.Length);
                                    result = modBusDll1.CihazYaz(40195, 2, zero);

                                    MessageBox.Show(DeviceTools.calibrationErrorMessage(returnValue[6],returnValue[5]), GlobalVariable.Message[151]);
                                }
                            }
                        }
                    }
                }
                
                // Reached after the confirmed path whether or not the first status reply was
                // valid, so the display timer always restarts here.
                reConnectForEth();

                timerDisplay.Start();
            }
        }

        /// <summary>
        /// Works like zeroCalibration, but it asks for the test weight and writes it to 40187
        /// before sending the span command, and it polls bit 2 instead of bit 1.
        /// </summary>
        private void spanCalibration()
        {
            if (_connectedToDevice == false) { return; }

            byte[] returnValue; string result = ""; double statusBit; int counter = 0; byte[] zero = new byte[4];

            byte[] cm = new byte[2];

            stripLblDescription.Text = GlobalVariable.Message[46];
            Application.DoEvents();

            // The timer is stopped before the first status read. It is restarted at the end only
            // when that reply was long enough; a shorter reply returns with the timer still
            // stopped.
            timerDisplay.Stop();

            returnValue = modBusDll1.CihazOkuByte(40195, 2);
            if (returnValue != null && returnValue.Length > 5)
            {
                if (returnValue[0] == GlobalVariable.address && returnValue[1] == 3)
                {
                    statusBit = returnValue[6] & (byte)(Math.Pow(2, 0));
                    if (statusBit != 1)
                    {
                        Array.Clear(zero, 0, zero.Length);
                        result = modBusDll1.CihazYaz(40195, 2, zero);
                        reConnectForEth();

                        timerDisplay.Start();

                        MessageBox.Show(DeviceTools.calibrationErrorMessage(returnValue[6],returnValue[5]),GlobalVariable.Message[151]);
                        return;
                    }

                    // The timer runs while the input box is open. The box's default answer is half
                    // of the active capacity, taken from spanKapasiteYarisi.
                    timerDisplay.Start();
                    string spanWeight = Microsoft.VisualBasic.Interaction.InputBox(GlobalVariable.Message[83], GlobalVariable.Message[84], spanKapasiteYarisi(), -1, -1).Replace(".", ",");
                    // An empty answer, including Cancel, or one that is not a weight of 0 or more,
                    // ends here with the display timer already running again.
                    if (spanWeight == "" || !double.TryParse(Tools.changeWithDecimalSeperator(spanWeight), out double testWeight) || testWeight < 0) return;

                    // The display step is reset and the timer stopped again before the weight is
                    // sent.
                    GlobalVariable.displayTimerStep = 0;
                    timerDisplay.Stop();

                    Thread.Sleep(25);
                    lblDisplay.Text = GlobalVariable.Message[115];
                    Application.DoEvents();

                    spanWeight = DeviceTools.viewAccordingToDecimalPoint(spanWeight);
                    // After viewAccordingToDecimalPoint, the separators are removed and the digits
                    // are read as a whole count of display units, so "12,50" becomes 1250.
                    zero = BitConverter.GetBytes(Convert.ToUInt32(spanWeight.Replace(".", "").Replace(",", "")));
                    // Reversing the four BitConverter bytes puts the most significant byte first
                    // for the two registers written at 40187.
                    SwapBytes(zero, 0, 3); SwapBytes(zero, 1, 2);

                    result = modBusDll1.CihazYaz(40187, 2, zero);

                    Thread.Sleep(100);

                    // back value
                    Array.Clear(zero, 0, zero.Length);
                    cm[1] = (byte)ModBusDll.CalibrationEnum.Adjust_Span_Calibration;
                    modBusDll1.CihazYaz(40186, 1, 2500, cm); Thread.Sleep(200);

                    // Waits for bit 2 to stay clear for five reads in a row, counted the same way
                    // as in zeroCalibration, with 100 ms between reads.
                    do
                    {
                        returnValue = modBusDll1.CihazOkuByte(40195, 2);

                        if (returnValue != null && returnValue.Length > 5)
                        {
                            if (returnValue[0] == GlobalVariable.address && returnValue[1] == 3)
                            {
                                statusBit = returnValue[6] & (byte)(Math.Pow(2, 2));
                                if (statusBit != 0) counter = 0; else counter++;
                            }
                        }
                        else counter++;

                        Thread.Sleep(100);
                    } while (counter < 5);

                    returnValue = modBusDll1.CihazOkuByte(40195, 2);
                    if (returnValue != null && returnValue.Length > 5)
                    {
                        if (returnValue[0] == GlobalVariable.address && returnValue[1] == 3)
                        { 
                            // Bit 0 set after the span command is reported as success. Otherwise
                            // the status registers are cleared and the error is shown.
                            statusBit = returnValue[6] & (byte)(Math.Pow(2, 0));//remain zero
                            if (statusBit == 1)
                            {
                                stripLblDescription.Text = GlobalVariable.Message[47];
                                Application.DoEvents();
                            }
                            else
                            {
                                Array.Clear(zero, 0, zero.Length);
                                result = modBusDll1.CihazYaz(40195, 2, zero);

                                MessageBox.Show(DeviceTools.calibrationErrorMessage(returnValue[6], returnValue[5]),GlobalVariable.Message[151]);
                            }
                        }
                    }
                }
                reConnectForEth();

                timerDisplay.Start();
            }
        }

        /// <summary>
        /// Builds the default test weight for span calibration: half of the capacity that matches
        /// the operation mode, with zero decimals added to suit GlobalVariable.decimalPoint. It
        /// returns "500" plus the suffix when the calibration list has no "OperationMode" entry.
        /// </summary>
        private string spanKapasiteYarisi()
        {
            byte[] returnValue;  string capacity = "500";

            //search calibration parameter is AWS?
            int index = _device.CalibrationList.FindIndex(
                x => x.ParameterParNo == "OperationMode");
            
            if (index > -1)
            {
                returnValue = modBusDll1.CihazOkuByte
               (_device.CalibrationList[index].DeviceAdd,
                _device.CalibrationList[index].WordSize);

                if (returnValue != null && returnValue.Length > _device.CalibrationList[index].FirstByte)
                {
                    // The mode byte sits two bytes after FirstByte. Mode 0 selects Capacity1,
                    // modes 1 and 3 select Capacity2, and any other mode selects Capacity3.
                    switch (returnValue[_device.CalibrationList[index].FirstByte + 2])
                    {
                        case 0: capacity = (Convert.ToDouble(readCalibration("Capacity1", returnValue)) / 2).ToString(); break;
                        case 1:
                        case 3: capacity = (Convert.ToDouble(readCalibration("Capacity2", returnValue)) / 2).ToString(); break;
                        default: capacity = (Convert.ToDouble(readCalibration("Capacity3", returnValue)) / 2).ToString(); break;
                    }
                }
                else capacity = (Convert.ToDouble(readCalibration("Capacity1", returnValue)) / 2).ToString();
            }

            // Example: a Capacity2 of 3000 gives "1500", and with decimalPoint 4 this returns
            // "1500.00". The caller then turns the dot into a comma.
            switch (GlobalVariable.decimalPoint)
            {
                case 3: return capacity + ".0";
                case 4: return capacity + ".00";
                case 5: return capacity + ".000";
                default: return capacity;
            }
        }

        private void CalibrationControlsDescription(object sender, EventArgs e)
        {
            // Shared handler: the sender must be a Control whose Tag holds the description text.
            Control control = (Control)sender;

            lblDescriptionCalibration.Text = control.Tag.ToString();
        }


        //test weight1 or e-cal
        private void rBtnCalibrationWithTestWeight_CheckedChanged(object sender, EventArgs e)
        {
            // The test-weight group and the e-cal group are always enabled opposite to each other.
            grpCalibrationWithTestWeight.Enabled = rBtnCalibrationWithTestWeight.Checked;
            grpECalCalibration.Enabled = !rBtnCalibrationWithTestWeight.Checked;
        }

        private void btnFindOnLAN_Click(object sender, EventArgs e)
        {
       
               // The button's current text decides the action. When it matches Message[171], the
               // gateway grid is reset with mode 3 defaults; otherwise the EtherX tool is started
               // from the program folder.
               if(btnFindOnLAN.Text == GlobalVariable.Message[171])
               {
                    stripLblDescription.Text = GlobalVariable.Message[172];
                    FillGridDefaultValues(dgGateWay,3);
               }
                else
                {
                    stripLblDescription.Text = GlobalVariable.Message[74];
                   System.Diagnostics.Process.Start(GlobalVariable.pathExe + "\\EtherX\\EtherX.exe");
                }
 
            Application.DoEvents();
        }

        #endregion
    }
}
