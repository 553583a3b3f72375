/*
 * Reads and writes the indicator's title lines, footnotes, scale build and eCal settings over
 * modBusDll1, and moves them between the device and the form's controls. Each read asks for a
 * register block with CihazOkuByte and checks the reply: its first byte must match
 * GlobalVariable.address and its second must be 3, and the data is taken from index 3 on.
 * Parameters listed in _device.CalibrationList are found by ParameterParNo and decoded by
 * readCalibration from their FirstByte, LastByte and ReadFormat. Scale-build writes read the block
 * first, patch the chosen bytes and send the whole block back with CihazYaz. The read and write
 * button handlers pause timerDisplay around device work. GlobalVariable.comeFromBackup hides the
 * progress bar, and in writeScaleBuild it sends the block saved in _bytes47005 instead of doing a
 * fresh read-modify-write.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Belsarex.indFace2x.Core;
using Belsarex.indface2x.Devices;
using System.Threading;

namespace Belsarex.indFace2x.GUI
{
    /// <summary>
    /// Indicator Setting Class
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Read Title And FootNote
        /// </summary>
        private void readTitleAndFootnote()
        {
            // DoEvents lets the new status text paint before the blocking reads that follow.
            stripLblDescription.Text = GlobalVariable.Message[56];
            Application.DoEvents();


            // The boxes are filled by appending characters, so they must be emptied first or a
            // second read would double their contents.
            txtHeader1.Clear();
            txtHeader2.Clear();
            txtHeader3.Clear();
            txtHeader4.Clear();

            txtFootnote1.Clear();
            txtFootnote2.Clear();
            if (!GlobalVariable.comeFromBackup)
            {
                pBar.Visible = true;
                pBar.Maximum = 5;
                pBar.Value = 1;
            }
            
            // The six text lines come from five reads of consecutive addresses. Each line holds 20
            // characters, and one byte between lines is skipped, as the index tests below show.
            byte[] cihazCevapByte;

            //Title 
            cihazCevapByte = modBusDll1.CihazOkuByte(47018, 20);
            // Only this first read aborts the whole method on an empty reply. Later reads that
            // fail just leave their boxes as they are.
            if (cihazCevapByte == null || cihazCevapByte.Length == 0) { if (!GlobalVariable.comeFromBackup) pBar.Visible = false; return; }
            // With a full 20-word reply of 45 bytes, indexes 3 to 22 give the 20 characters of
            // header 1 and index 23 is skipped. Indexes 24 to 42 give the first 19 characters of
            // header 2, and the loop stops two bytes before the end.
            if (cihazCevapByte != null && cihazCevapByte.Length > 5)
                if (cihazCevapByte[0] == GlobalVariable.address && cihazCevapByte[1] == 3)
                {
                    for (int i = 3; i < cihazCevapByte.Count() - 2; i++)
                    {
                        if (i < 23)  
                            txtHeader1.Text += ((char)cihazCevapByte[i]).ToString();
                        else if (i > 23) 
                            txtHeader2.Text += ((char)cihazCevapByte[i]).ToString();
                    }
            }
            if (!GlobalVariable.comeFromBackup) pBar.Value = 2;
            Thread.Sleep(10);

            //Title 2
            cihazCevapByte = modBusDll1.CihazOkuByte(47019, 20);
            // Index 3 supplies the 20th character of header 2 and index 4 is skipped. Indexes 5 to
            // 24 fill header 3, 25 is skipped, and 26 to 42 give header 4 its first 17 characters.
            if (cihazCevapByte != null && cihazCevapByte.Length > 5)
                if (cihazCevapByte[0] == GlobalVariable.address && cihazCevapByte[1] == 3)
                {
                    for (int i = 3; i < cihazCevapByte.Count() - 2; i++)
                    {
                        if (i == 3) 
                            txtHeader2.Text += ((char)cihazCevapByte[i]).ToString();
                        else 
                            if (i > 4 && i < 25) 
                            txtHeader3.Text += ((char)cihazCevapByte[i]).ToString();
                        else 
                            if (i > 25) 
                            txtHeader4.Text += ((char)cihazCevapByte[i]).ToString();
                    }
                }

            if (!GlobalVariable.comeFromBackup) pBar.Value = 3;
            Thread.Sleep(10);

            //Title 3
            cihazCevapByte = modBusDll1.CihazOkuByte(47020, 4);
            // This 4-word read uses only indexes 3 to 5, the last three characters of header 4,
            // which brings it to 20.
            if (cihazCevapByte != null && cihazCevapByte.Length > 5)
                if (cihazCevapByte[0] == GlobalVariable.address && cihazCevapByte[1] == 3)
                {
                    for (int i = 3; i < 6; i++)
                    {
                        txtHeader4.Text += ((char)cihazCevapByte[i]).ToString();
                    }
                }
            if (!GlobalVariable.comeFromBackup) pBar.Value = 4;
            Thread.Sleep(10);

            //Footnote 1
            cihazCevapByte = modBusDll1.CihazOkuByte(47021, 20);
            // Same split as the first title read: 20 characters go to footnote 1, one byte is
            // skipped, then 19 go to footnote 2.
            if (cihazCevapByte != null && cihazCevapByte.Length > 5)
                if (cihazCevapByte[0] == GlobalVariable.address && cihazCevapByte[1] == 3)
                {
                    for (int i = 3; i < cihazCevapByte.Count() - 2; i++)
                    {
                        if (i < 23) 
                            txtFootnote1.Text += ((char)cihazCevapByte[i]).ToString();
                        else 
                            if (i > 23) 
                            txtFootnote2.Text += ((char)cihazCevapByte[i]).ToString();
                    }
                }
            if (!GlobalVariable.comeFromBackup) pBar.Value = 5;
            Thread.Sleep(10);

            //Footnote 2
            cihazCevapByte = modBusDll1.CihazOkuByte(47022, 2);
            // Only index 3 is used, the 20th character of footnote 2.
            if (cihazCevapByte != null && cihazCevapByte.Length > 5)
                if (cihazCevapByte[0] == GlobalVariable.address && cihazCevapByte[1] == 3)
                {
                    txtFootnote2.Text += ((char)cihazCevapByte[3]).ToString();
                }

            stripLblDescription.Text = GlobalVariable.Message[57];
            Application.DoEvents();
            // The bar is hidden only in the mode where it was shown above.
            if (!GlobalVariable.comeFromBackup ) pBar.Visible = false;
        }



        /// <summary>
        /// Each of the three grid scroll handlers hides the shared cmbParameterValues combo.
        /// </summary>
        private void dgParameters_Scroll(object sender, ScrollEventArgs e)
        {
            cmbParameterValues.Visible = false;
        }

        private void dgSetPoint_Scroll(object sender, ScrollEventArgs e)
        {
            cmbParameterValues.Visible = false;
        }

        private void dgGateWay_Scroll(object sender, ScrollEventArgs e)
        {
            cmbParameterValues.Visible = false;
        }

        /// <summary>
        /// Fills a combo with the Language labels of the CalibrationList entry named by
        /// ParameterParNoString. The combo is cleared first. It stays empty when no entry matches,
        /// or when the entry has no labels and is not ByteCommon.
        /// </summary>
        private void calibrationFillCombos(string ParameterParNoString, ComboBox cmb)
        {
            cmb.Items.Clear();
            int ChangeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == ParameterParNoString);
            // The else below belongs to the valueArray test, not to the ChangeIndex test, so an
            // entry that has labels lists its own.
            if (ChangeIndex > -1)
                    if (_device.CalibrationList[ChangeIndex].valueArray == null || _device.CalibrationList[ChangeIndex].valueArray.Length == 0)
                {
                    // OperationMode, Approved and Unit Related Only for Unit
                    if (_device.CalibrationList[ChangeIndex].ReadFormat == "ByteCommon")
                    {
                        // A ByteCommon entry borrows its labels: its Description holds the
                        // ParameterParNo of the entry whose valueArray is listed.
                        int changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == _device.CalibrationList[ChangeIndex].Description);
                        if (changeIndex > -1)
                            for (int i = 0; i < _device.CalibrationList[changeIndex].valueArray.Length; i++)
                            {
                                cmb.Items.Add(_device.CalibrationList[changeIndex].valueArray[i].Language); 
                            }
                    }
                }
                else
                    for (int i = 0; i < _device.CalibrationList[ChangeIndex].valueArray.Length; i++)
                    {
                        cmb.Items.Add(_device.CalibrationList[ChangeIndex].valueArray[i].Language); 
                    } 
        }

        /// <summary>
        /// Returns the label of the last item in the Unit entry's valueArray, or the fixed text
        /// "without unit" when the list has no Unit entry.
        /// </summary>
        private string readUnitNoString()
        {
            int ChangeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "Unit");
            if (ChangeIndex > -1)
            {
                return _device.CalibrationList[ChangeIndex].valueArray[_device.CalibrationList[ChangeIndex].valueArray.Length - 1].Language;
            }
            return "without unit";
        }

        /// <summary>
        /// Fills the nine scale-build combos from CalibrationList. For OperationMode, Approved and
        /// Unit the item order matters, because writeScaleBuild sends the selected list position as
        /// the device value. scaleBuildHasBlank also rejects text that is not in these lists.
        /// </summary>
        private void fillCalibrationCombos() 
        {
            calibrationFillCombos("OperationMode", cmbOperationMode);
            calibrationFillCombos("Approved", cmbApproved);
            calibrationFillCombos("Unit", cmbCalibrationUnit);
            calibrationFillCombos("Increment1", cmbIncrement1);
            calibrationFillCombos("Increment2", cmbIncrement2);
            calibrationFillCombos("Increment3", cmbIncrement3);
            calibrationFillCombos("Capacity1", cmbCapacity1);
            calibrationFillCombos("Capacity2", cmbCapacity2);
            calibrationFillCombos("Capacity3", cmbCapacity3);
        }
        
        /// <summary>
        /// Decodes one parameter from a raw read reply. FirstByte and LastByte are 1-based
        /// positions in the data, which starts at reply index 3, hence the i + 2. Returns "" for a
        /// null or empty reply. Returns a single space when the parameter is unknown, its format is
        /// not handled, or a Byte value has labels but none matches.
        /// </summary>
        private string readCalibration(string ParameterParNoString, byte[] cihazCevapByte)
        {
            if (cihazCevapByte == null || cihazCevapByte.Length == 0) return "";
            Double total = 0;
            int ChangeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == ParameterParNoString);
            if (ChangeIndex > -1)
            {
                switch (_device.CalibrationList[ChangeIndex].ReadFormat)
                {
                    // Little-endian: the byte at FirstByte has weight 1, the next 256, and so on.
                    // Example: FirstByte 5, LastByte 6, reply[7] = 0x10 and reply[8] = 0x02 give
                    // 16 + 2 × 256 = 528.
                    case "Byte":
                        for (int i = _device.CalibrationList[ChangeIndex].FirstByte; i < _device.CalibrationList[ChangeIndex].LastByte + 1; i++)
                        {
                            total = total + cihazCevapByte[i + 2] * Math.Pow(256, i - _device.CalibrationList[ChangeIndex].FirstByte);
                        }
                        // Unlabelled parameters return the number. Labelled ones return the label
                        // whose DeviceValue has the same text as the total.
                        if (_device.CalibrationList[ChangeIndex].valueArray == null || _device.CalibrationList[ChangeIndex].valueArray.Length == 0)
                            return total.ToString();
                        for (int i = 0; i < _device.CalibrationList[ChangeIndex].valueArray.Length; i++)
                        {
                            if (_device.CalibrationList[ChangeIndex].valueArray[i].DeviceValue.ToString() == total.ToString())
                            {
                                return _device.CalibrationList[ChangeIndex].valueArray[i].Language;
                            }
                        }
                        break;
                    case "ByteCommon":
                        for (int i = _device.CalibrationList[ChangeIndex].FirstByte; i < _device.CalibrationList[ChangeIndex].LastByte + 1; i++)
                        {
                            total = total + cihazCevapByte[i + 2] * Math.Pow(256, i - _device.CalibrationList[ChangeIndex].FirstByte);
                        }
                        // OperationMode, Approved and Unit Related Only for Unit
                        int ChangeIndex2 = _device.CalibrationList.FindIndex(x => x.ParameterParNo == _device.CalibrationList[ChangeIndex].Description);
                        // Labels come from the entry named by Description. If none matches, the
                        // number itself is returned, unlike Byte, which falls through to a space.
                        for (int i = 0; i < _device.CalibrationList[ChangeIndex2].valueArray.Length; i++)
                        {
                            if (_device.CalibrationList[ChangeIndex2].valueArray[i].DeviceValue.ToString() == total.ToString())
                            {
                                return _device.CalibrationList[ChangeIndex2].valueArray[i].Language;
                            }
                        }
                        return total.ToString();
                    // Big-endian over four bytes, so the byte at FirstByte weighs 256 cubed.
                    // Example: 00 01 86 A0 gives 65536 + 134 × 256 + 160 = 100000. This format
                    // always returns the number, never a label.
                    case "ByteECal":
                        for (int i = _device.CalibrationList[ChangeIndex].FirstByte; i < _device.CalibrationList[ChangeIndex].LastByte + 1; i++)
                        {
                            total = total + cihazCevapByte[i+2] * Math.Pow(256, 3 - (i - _device.CalibrationList[ChangeIndex].FirstByte));
                        }
                        return total.ToString();
                }
            }
            return " ";
        }

        /// <summary>
        /// Stopping timerDisplay keeps its tick handler from running in the middle of the read,
        /// which the DoEvents calls inside would otherwise allow.
        /// </summary>
        private void btnReadScaleBuild_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice) return;
            timerDisplay.Stop();
            readScaleBuild();
            timerDisplay.Start();
        }

        /// <summary>
        /// Reads approval, unit and the operation-mode block into the scale-build combos, moving
        /// pBar from 4 to 19 of 20 when it is shown.
        /// </summary>
        private void readScaleBuild()
        {
            stripLblDescription.Text = GlobalVariable.Message[38];
            Application.DoEvents();
            if (!GlobalVariable.comeFromBackup)
            {
                pBar.Visible = true;
                pBar.Maximum = 20;
                pBar.Value = 4;
            }

            int changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "Approved");
            byte[] cihazCevapByte;
            if (changeIndex > -1)
            {
                // Only replies longer than five bytes are decoded; otherwise the combo keeps its
                // text.
                cihazCevapByte = modBusDll1.CihazOkuByte(_device.CalibrationList[changeIndex].DeviceAdd, _device.CalibrationList[changeIndex].WordSize);
                if(cihazCevapByte != null && cihazCevapByte.Length > 5)
                    cmbApproved.Text = readCalibration("Approved", cihazCevapByte);
            }

            if (!GlobalVariable.comeFromBackup) pBar.Value = 10;
            Thread.Sleep(100);
            
            // With several scales the unit entry is Unit1, and its address depends on the checked
            // scale radio button, taken from GlobalVariable.Message as a number. Otherwise the
            // entry's own DeviceAdd is used.
            string keyString = "Unit";
            if (!GlobalVariable.multiScale) keyString = "Unit";
            else keyString = "Unit1";

            changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == keyString);
            if (changeIndex > -1)
            {
                if (!GlobalVariable.multiScale)
                    cihazCevapByte = modBusDll1.CihazOkuByte(_device.CalibrationList[changeIndex].DeviceAdd, _device.CalibrationList[changeIndex].WordSize);
                else
                {
                    if (rBtnScale1.Checked)
                        cihazCevapByte = modBusDll1.CihazOkuByte(Convert.ToInt32(GlobalVariable.Message[165]), _device.CalibrationList[changeIndex].WordSize);
                    else if (rBtnScale2.Checked)
                        cihazCevapByte = modBusDll1.CihazOkuByte(Convert.ToInt32(GlobalVariable.Message[166]), _device.CalibrationList[changeIndex].WordSize);
                    else
                        cihazCevapByte = modBusDll1.CihazOkuByte(Convert.ToInt32(GlobalVariable.Message[167]), _device.CalibrationList[changeIndex].WordSize);
                }

                if (cihazCevapByte != null && cihazCevapByte.Length > 5)
                    cmbCalibrationUnit.Text = readCalibration(keyString, cihazCevapByte);
                // Single scale only: in weight mode the display unit follows the unit combo and is
                // also stored in GlobalVariable.unitText; otherwise it is fixed at pcs. This runs
                // even when the read failed, using the combo's current text.
                if (!GlobalVariable.multiScale)
                {
                    if (GlobalVariable.isWeightMode)
                    {
                        lblDisplayUnit.Text = cmbCalibrationUnit.Text;
                        GlobalVariable.unitText = lblDisplayUnit.Text;
                    }
                    else
                        lblDisplayUnit.Text = "pcs";
                }
            }
            if (!GlobalVariable.comeFromBackup) pBar.Value = 16;
            Thread.Sleep(100);

            changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "OperationMode");

            if (changeIndex > -1)
            {

                // The scale-specific address is stored in the shared entry's DeviceAdd, so it
                // stays there for later callers, including the backup branch of writeScaleBuild.
                if (GlobalVariable.multiScale)
                {
                    if (rBtnScale1.Checked)
                        _device.CalibrationList[changeIndex].DeviceAdd = Convert.ToInt32(GlobalVariable.Message[156]);
                    else
                    if (rBtnScale2.Checked)
                        _device.CalibrationList[changeIndex].DeviceAdd = Convert.ToInt32(GlobalVariable.Message[159]);
                    else if (rBtnScale3.Checked)
                        _device.CalibrationList[changeIndex].DeviceAdd = Convert.ToInt32(GlobalVariable.Message[162]);
                }

                cihazCevapByte = modBusDll1.CihazOkuByte(_device.CalibrationList[changeIndex].DeviceAdd, _device.CalibrationList[changeIndex].WordSize);

                // The reply must carry at least 40 data bytes after index 3. They are kept in
                // _bytes47005, which writeScaleBuild sends unchanged when
                // GlobalVariable.comeFromBackup is set.
                if (cihazCevapByte != null && cihazCevapByte.Length > 5)
                {
                    Array.Clear(_bytes47005, 0, 40);
                    Array.Copy(cihazCevapByte, 3, _bytes47005, 0, 40);

                    cmbOperationMode.Text = readCalibration("OperationMode", cihazCevapByte);
                    cmbCapacity1.Text = readCalibration("Capacity1", cihazCevapByte);
                    cmbCapacity2.Text = readCalibration("Capacity2", cihazCevapByte);
                    cmbCapacity3.Text = readCalibration("Capacity3", cihazCevapByte);
                    // The increment lists follow the capacities. A capacity set back to an item that
                    // was selected before raises no TextChanged under Mono, so they are built here.
                    incrementCalculate(cmbCapacity1, cmbIncrement1);
                    incrementCalculate(cmbCapacity2, cmbIncrement2);
                    incrementCalculate(cmbCapacity3, cmbIncrement3);

                    // Pending messages are processed after the increment lists are rebuilt and
                    // before the increment values are set from the reply.
                    Application.DoEvents();
                    cmbIncrement1.Text = readCalibration("Increment1", cihazCevapByte);
                    cmbIncrement1.Refresh();
                    cmbIncrement2.Text = readCalibration("Increment2", cihazCevapByte);
                    cmbIncrement3.Text = readCalibration("Increment3", cihazCevapByte);
                }
            }
            if (!GlobalVariable.comeFromBackup) pBar.Value = 19;

            stripLblDescription.Text = GlobalVariable.Message[39];
            Application.DoEvents();
            // Copies capacity and increment values into any disabled combos so all six show a
            // value.
            capacityIncrementControl();
            if (!GlobalVariable.comeFromBackup) pBar.Visible = false;

        }


        /// <summary>
        /// Same timer pause as the scale-build read; synchronizationMultiScale runs before
        /// readECal.
        /// </summary>
        private void btnReadECal_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice) return;
            timerDisplay.Stop();
            synchronizationMultiScale();
            readECal();

            timerDisplay.Start();

        }

        /// <summary>
        /// Reads the eCal values into three text boxes. Capacity and preload are converted with
        /// getCoefficient, and the load-cell output with DeviceTools.loadCellOutput.
        /// </summary>
        private void readECal()
        {
            stripLblDescription.Text = GlobalVariable.Message[48];
            Application.DoEvents();
            if (!GlobalVariable.comeFromBackup)
            {
                pBar.Visible = true;
                pBar.Maximum = 5;
                pBar.Value = 1;
            }
            
            // The 20 raw data bytes at 47006 are kept in _bytes47006. A short or failed reply
            // leaves the previous copy in place.
            byte[] cihazCevapByte = modBusDll1.CihazOkuByte(47006, 10);
            if (cihazCevapByte != null && cihazCevapByte.Length > 5)
            {
                Array.Clear(_bytes47006, 0, 20);
                Array.Copy(cihazCevapByte, 3, _bytes47006, 0, 20);
            }
            if (!GlobalVariable.comeFromBackup) pBar.Value = 2;

            int changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "eCalCapacity");
            if (changeIndex > -1)
            {
                cihazCevapByte = modBusDll1.CihazOkuByte(_device.CalibrationList[changeIndex].DeviceAdd, _device.CalibrationList[changeIndex].WordSize);
                if (cihazCevapByte != null && cihazCevapByte.Length > 5)
                {
                    // Capacity and preload are divided by getCoefficient() as decimals. A reply
                    // that fails the length check leaves the text box unchanged.
                    txtTotalLoadcellCapacity.Text = (Convert.ToDecimal(readCalibration("eCalCapacity", cihazCevapByte)) /(decimal)getCoefficient() ).ToString();
                }
            }
            if (!GlobalVariable.comeFromBackup) pBar.Value = 3;

            changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "eCalAvarageLoadCellOutput");
            if (changeIndex > -1)
            {
                cihazCevapByte = modBusDll1.CihazOkuByte(_device.CalibrationList[changeIndex].DeviceAdd, _device.CalibrationList[changeIndex].WordSize);
                if (cihazCevapByte != null && cihazCevapByte.Length > 5)
                {
                    txtAverageLoadcellOutput.Text = DeviceTools.loadCellOutput(readCalibration("eCalAvarageLoadCellOutput", cihazCevapByte));
                }
            }

            if (!GlobalVariable.comeFromBackup) pBar.Value = 4;

            changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "eCalPreload");
            if (changeIndex > -1)
            {
                cihazCevapByte = modBusDll1.CihazOkuByte(_device.CalibrationList[changeIndex].DeviceAdd, _device.CalibrationList[changeIndex].WordSize);
                if (cihazCevapByte != null && cihazCevapByte.Length > 5)
                {
                    txtPreloadInECal.Text = (Convert.ToDecimal(readCalibration("eCalPreload", cihazCevapByte)) / (decimal)getCoefficient()).ToString(); 
                }
            }
            if (!GlobalVariable.comeFromBackup) pBar.Value = 5;
            if (!GlobalVariable.comeFromBackup) pBar.Visible = false;

        }

        /// <summary>
        /// Exactly one of grpLabel and grpEpl is enabled, following rBtnLabel.
        /// </summary>
        private void rBtnLabel_CheckedChanged(object sender, EventArgs e)
        {
            grpLabel.Enabled = rBtnLabel.Checked;
            grpEpl.Enabled = !rBtnLabel.Checked;
        }

        /// <summary>
        /// Refuses to write when any scale-build combo is blank, showing a status message and
        /// touching neither the device nor the timer. capacityIncrementControl then fills the
        /// disabled combos so writeScaleBuild has six values to convert. unitRead runs 250 ms after
        /// the write.
        /// </summary>
        private void btnWriteScaleBuild_Click(object sender, EventArgs e)
        {
            if (!_connectedToDevice) return;
            if (scaleBuildHasBlank())
            {
                stripLblDescription.Text = GlobalVariable.Message[217];
                Application.DoEvents();
                return;
            }
            capacityIncrementControl();
            timerDisplay.Stop();
            writeScaleBuild();
            Thread.Sleep(250);
            unitRead();
            timerDisplay.Start();
        }

        /// <summary>
        /// True when any combo in grpScaleBuild has empty text.
        /// </summary>
        private bool scaleBuildHasBlank()
        {
            foreach (var cmb in grpScaleBuild.Controls.OfType<ComboBox>())
            {
                if (cmb.Text == "") return true;
            }
            // Mode, approval and unit are written as list indexes, so a value the device reported
            // with no label in the list (shown as a space or a number) counts as blank.
            return new[] { cmbOperationMode, cmbApproved, cmbCalibrationUnit }.Any(c => c.Items.IndexOf(c.Text) < 0);
        }

        /// <summary>
        /// Copies cascade downward: a disabled second box takes the first's text, and a disabled
        /// third box takes the second's. This order makes both disabled boxes equal the first
        /// value.
        /// </summary>
        private void capacityIncrementControl()
        {
            if (!cmbCapacity2.Enabled) cmbCapacity2.Text = cmbCapacity1.Text;
            if (!cmbCapacity3.Enabled) cmbCapacity3.Text = cmbCapacity2.Text;

            if (!cmbIncrement2.Enabled) cmbIncrement2.Text = cmbIncrement1.Text;
            if (!cmbIncrement3.Enabled) cmbIncrement3.Text = cmbIncrement2.Text;
            
        }

        /// <summary>
        /// Writes the scale build in three read-modify-write steps: first the operation-mode block
        /// (mode, three increments, three capacities), then approval, then unit. Nothing is sent
        /// when GlobalVariable.jumper is set.
        /// </summary>
        private void writeScaleBuild()
        {
            if (!_connectedToDevice || GlobalVariable.jumper) return;

            stripLblDescription.Text = GlobalVariable.Message[41];
            Application.DoEvents();

            // general parms
            int changeIndex = 0;
            string cevapString;
            byte[] cihazCevapByte;

            // cihaz Parametreleri
            byte _OperationMode = (byte)cmbOperationMode.SelectedIndex;
            byte _Approved = (byte)cmbApproved.SelectedIndex;
            byte _Unit= (byte)cmbCalibrationUnit.SelectedIndex;
            
            byte _Increment1 = DeviceTools.getIncrementIndex(cmbIncrement1.Text);
            byte _Increment2 = DeviceTools.getIncrementIndex(cmbIncrement2.Text);
            byte _Increment3 = DeviceTools.getIncrementIndex(cmbIncrement3.Text);

            // BitConverter gives eight bytes in machine order, little-endian on usual platforms,
            // and only as many low bytes as each capacity field spans are copied below.
            // Convert.ToInt64 needs whole-number text.
            byte[] _Capacity1 = BitConverter.GetBytes(Convert.ToInt64(cmbCapacity1.Text));
            byte[] _Capacity2 = BitConverter.GetBytes(Convert.ToInt64(cmbCapacity2.Text));
            byte[] _Capacity3 = BitConverter.GetBytes(Convert.ToInt64(cmbCapacity3.Text));

            if (!GlobalVariable.comeFromBackup)
            {
                pBar.Maximum = 10;
                pBar.Value = 3;
                pBar.Visible = true;
            }
            
            int sIndex = 0;

            // read out operationmode parameters
            changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "OperationMode");

            if (changeIndex > -1)                 
            {
                // From a backup, the block saved by readScaleBuild is sent as it is to the entry's
                // DeviceAdd, with no read first.
                if (GlobalVariable.comeFromBackup)
                {
                    cevapString = modBusDll1.CihazYaz(_device.CalibrationList[changeIndex].DeviceAdd, _device.CalibrationList[changeIndex].WordSize, _bytes47005);
                }
                else
                {
                    // With several scales, the address comes from the same Message entries that
                    // readScaleBuild uses for the checked scale.
                    if (GlobalVariable.multiScale)
                    {
                        if (rBtnScale1.Checked)
                            sIndex = Convert.ToInt32(GlobalVariable.Message[156]);
                        else
                            if (rBtnScale2.Checked)
                            sIndex = Convert.ToInt32(GlobalVariable.Message[159]);
                        else
                            if (rBtnScale3.Checked)
                            sIndex = Convert.ToInt32(GlobalVariable.Message[162]);
                    }
                    else
                        sIndex = _device.CalibrationList[changeIndex].DeviceAdd;

                    cihazCevapByte = modBusDll1.CihazOkuByte(sIndex, _device.CalibrationList[changeIndex].WordSize);

                    if (cihazCevapByte != null && cihazCevapByte.Length > 5)
                        if (cihazCevapByte[0] == GlobalVariable.address && cihazCevapByte[1] == 3)
                        {
                            // Length - 5 keeps only the data between the three leading and two
                            // trailing bytes. FirstByte is 1-based, hence the - 1 when patching.
                            byte[] _cihazCevapByte = new Byte[cihazCevapByte.Length - 5];
                            Array.Copy(cihazCevapByte, 3, _cihazCevapByte, 0, _cihazCevapByte.Length);
                            _cihazCevapByte[_device.CalibrationList[changeIndex].FirstByte - 1] = _OperationMode;

                            changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "Increment1");
                            _cihazCevapByte[_device.CalibrationList[changeIndex].FirstByte - 1] = _Increment1;
                            changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "Increment2");
                            _cihazCevapByte[_device.CalibrationList[changeIndex].FirstByte - 1] = _Increment2;
                            changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "Increment3");
                            _cihazCevapByte[_device.CalibrationList[changeIndex].FirstByte - 1] = _Increment3;


                            int sira = 0;
                            changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "Capacity1");
                            // Copies LastByte - FirstByte + 1 bytes of the capacity, lowest first.
                            // Example: FirstByte 9 and LastByte 12 write data indexes 8 to 11 with
                            // bytes 0 to 3 of the Int64.
                            for (int i = _device.CalibrationList[changeIndex].FirstByte - 1;
                                i < _device.CalibrationList[changeIndex].LastByte;
                                i++)
                            {
                                _cihazCevapByte[i] = _Capacity1[sira];
                                sira++;
                            };

                            sira = 0;
                            changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "Capacity2");
                            for (int i = _device.CalibrationList[changeIndex].FirstByte - 1;
                                i < _device.CalibrationList[changeIndex].LastByte;
                                i++)
                            {
                                _cihazCevapByte[i] = _Capacity2[sira];
                                sira++;
                            };

                            sira = 0;
                            changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "Capacity3");
                            for (int i = _device.CalibrationList[changeIndex].FirstByte - 1;
                                i < _device.CalibrationList[changeIndex].LastByte;
                                i++)
                            {
                                _cihazCevapByte[i] = _Capacity3[sira];
                                sira++;
                            };

                            Thread.Sleep(100);
                            // changeIndex now points at Capacity3, so that entry's WordSize is the
                            // one passed with the block.
                            cevapString = modBusDll1.CihazYaz(sIndex, _device.CalibrationList[changeIndex].WordSize, _cihazCevapByte);
                        }
                }
            }
            if (!GlobalVariable.comeFromBackup) pBar.Value = 6;

            // read out approved parameters
            Thread.Sleep(100);
            changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "Approved");
            if (changeIndex > -1)
            {
                // Approval is not switched per scale; its entry's own DeviceAdd is read and
                // written.
                cihazCevapByte = modBusDll1.CihazOkuByte(_device.CalibrationList[changeIndex].DeviceAdd, _device.CalibrationList[changeIndex].WordSize);
                if (cihazCevapByte != null && cihazCevapByte.Length > 5)
                    if (cihazCevapByte[0] == GlobalVariable.address && cihazCevapByte[1] == 3)
                    {
                        byte[] _cihazCevapByte = new Byte[cihazCevapByte.Length - 3];
                        Array.Copy(cihazCevapByte, 3, _cihazCevapByte, 0, _cihazCevapByte.Length);
                        _cihazCevapByte[_device.CalibrationList[changeIndex].FirstByte - 1] = _Approved;
                        Thread.Sleep(100);
                        cevapString = modBusDll1.CihazYaz(_device.CalibrationList[changeIndex].DeviceAdd, _device.CalibrationList[changeIndex].WordSize, _cihazCevapByte);
                    }
            }
            if (!GlobalVariable.comeFromBackup) pBar.Value = 9;

            // read out unit parameters
            Thread.Sleep(100);

            // On connection mode 2 the link is dropped and reopened before the unit step.
            reConnectForEth();

            if (GlobalVariable.multiScale)
                changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "Unit1");
            else 
            changeIndex = _device.CalibrationList.FindIndex(x => x.ParameterParNo == "Unit");

            if (changeIndex > -1)
            {
                if (GlobalVariable.multiScale)
                {
                    if (rBtnScale1.Checked)
                        sIndex = Convert.ToInt32(GlobalVariable.Message[165]);
                    if (rBtnScale2.Checked)
                        sIndex = Convert.ToInt32(GlobalVariable.Message[166]);
                    if (rBtnScale3.Checked)
                        sIndex = Convert.ToInt32(GlobalVariable.Message[167]);
                }
                else
                    sIndex = _device.CalibrationList[changeIndex].DeviceAdd;

                // The unit byte is patched into the block read from sIndex, and the block is
                // written back to the same address.
                cihazCevapByte = modBusDll1.CihazOkuByte(sIndex, _device.CalibrationList[changeIndex].WordSize);
                if (cihazCevapByte != null && cihazCevapByte.Length > 5)
                {
                    if (cihazCevapByte[0] == GlobalVariable.address && cihazCevapByte[1] == 3)
                    {
                        byte[] _cihazCevapByte = new Byte[cihazCevapByte.Length - 3];
                        Array.Copy(cihazCevapByte, 3, _cihazCevapByte, 0, _cihazCevapByte.Length);
                        _cihazCevapByte[_device.CalibrationList[changeIndex].FirstByte - 1] = _Unit;
                        Thread.Sleep(100);
                        cevapString = modBusDll1.CihazYaz(sIndex, _device.CalibrationList[changeIndex].WordSize, _cihazCevapByte);
                    }
                }
            }
            
            stripLblDescription.Text = GlobalVariable.Message[42];
            Application.DoEvents();

            if (!GlobalVariable.comeFromBackup) pBar.Visible = false;

        }

        /// <summary>
        /// Only for connectionMode 2. It sets GlobalVariable.ethReConnect while it disconnects,
        /// waits two seconds, connects and waits 400 ms, blocking the UI thread for about 2.4
        /// seconds in all.
        /// </summary>
        private void reConnectForEth()
        {
            if (GlobalVariable.connectionMode == 2)
            {
                GlobalVariable.ethReConnect = true;
                menuControl("disconnect");
                Thread.Sleep(2000);
                menuControl("connect");
                Thread.Sleep(400);
                GlobalVariable.ethReConnect = false;
            }
        }


        private void btnWriteECal_Click(object sender, EventArgs e)
        {        
            // An empty preload is replaced with 0 before the check, so only capacity and load-cell
            // output must be filled; the preload test can then never stop the write.
            if (txtPreloadInECal.Text == "") txtPreloadInECal.Text = "0";
            if (!_connectedToDevice || txtTotalLoadcellCapacity.Text == "" ||
                txtAverageLoadcellOutput.Text == "" ||
                txtPreloadInECal.Text == "") return;

            timerDisplay.Stop();
            synchronizationMultiScale();
            // lblDisplay shows a status text while writeECal runs, and reConnectForEth cycles the
            // link afterwards.
            lblDisplay.Text = GlobalVariable.Message[115];
 
            writeECal();
            reConnectForEth();

            timerDisplay.Start();
        }

        
    }
}
