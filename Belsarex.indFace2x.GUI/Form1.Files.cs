/*
 * Saves the form's state as one binary-serialized BackupClass at GlobalVariable.backupPath,
 * restores it from there, and imports memory-grid contents from the first worksheet of an Excel
 * workbook. saveAllToFile gathers combo selections as indexes, text boxes, grid cell text (through
 * memorySave), the device value lists and the byte arrays. openSavedFile applies them back in a
 * fixed order: capacities first, then the rebuilt increment lists, then increments, and grids
 * through memoryOpen. Each memorySave call and its matching memoryOpen call must use the same
 * column count and first column. The button handlers wrap memory transfers in
 * passivelyMemoryOnProgress, so the memory buttons stay disabled while a transfer runs.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Belsarex.indface2x.Devices;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using System.Media;
using Microsoft.VisualBasic;



namespace Belsarex.indFace2x.GUI
{
    public partial class Form1
    {
        /// <summary>
        /// The dialog is never shown; its FileName only carries the backup path into the
        /// FileStream.
        /// </summary>
        private void openSavedFile()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.FileName = GlobalVariable.backupPath;
            FileStream f = null;
            try
            {
                // When no backup exists yet, OpenOrCreate creates an empty file, Deserialize then
                // throws, and the catch only shows the message, leaving the form as it was.
                f = new FileStream(dlg.FileName, FileMode.OpenOrCreate);
                BinaryFormatter b = new BinaryFormatter();
                BackupClass backup = (BackupClass)b.Deserialize(f);
                // A saved index of -1 is what SelectedIndex returns when nothing was selected, so
                // that combo keeps its current text.
                if (backup.operationModeIndex > -1)  cmbOperationMode.Text = cmbOperationMode.Items[backup.operationModeIndex].ToString();
                if (backup.approvedIndex     > -1)  cmbApproved.Text      = cmbApproved.Items[ backup.approvedIndex].ToString();
                if (backup.unitIndex	     > -1)  cmbCalibrationUnit.Text = cmbCalibrationUnit.Items[ backup.unitIndex].ToString();
                if (backup.capacity1Index    > -1)  cmbCapacity1.Text     = cmbCapacity1.Items[ backup.capacity1Index].ToString();
                if (backup.capacity2Index    > -1)  cmbCapacity2.Text     = cmbCapacity2.Items[ backup.capacity2Index].ToString();
                if (backup.capacity3Index    > -1)  cmbCapacity3.Text     = cmbCapacity3.Items[ backup.capacity3Index].ToString();
                // The increment lists follow the capacities. A capacity set back to an item that
                // was selected before raises no TextChanged under Mono, so they are built here.
                incrementCalculate(cmbCapacity1, cmbIncrement1);
                incrementCalculate(cmbCapacity2, cmbIncrement2);
                incrementCalculate(cmbCapacity3, cmbIncrement3);
                // These indexes are applied only after incrementCalculate has rebuilt the lists.
                // Otherwise they would point into the lists built for the previous capacities, or
                // past their end.
                if (backup.increment1Index   > -1)  cmbIncrement1.Text    = cmbIncrement1.Items[ backup.increment1Index].ToString();
                if (backup.increment2Index   > -1)  cmbIncrement2.Text    = cmbIncrement2.Items[ backup.increment2Index].ToString();
                if (backup.increment3Index   > -1)  cmbIncrement3.Text    = cmbIncrement3.Items[ backup.increment3Index].ToString();

                // The deserialized lists are assigned by reference, so later edits to the device
                // lists change the objects that came from the file.
                _device.ParameterDeviceValuesList = backup.ParameterDeviceValuesList;
                _device.SetpointDeviceValuesList = backup.SetpointDeviceValuesList;
                _device.IODeviceValuesList = backup.IODeviceValuesList;
                _device.GatewayDeviceValuesList = backup.GatewayDeviceValuesList;

                txtHeader1.Text = backup.header1;
                txtHeader2.Text = backup.header2;
                txtHeader3.Text = backup.header3;
                txtHeader4.Text = backup.header4;
                txtFootnote1.Text = backup.footnote1;
                txtFootnote2.Text = backup.footnote2;
                txtEplPrinter.Text = backup.EnergyPerLine;

                txtTotalLoadcellCapacity.Text = backup.eCalCapacity;
                txtAverageLoadcellOutput.Text = DeviceTools.loadCellOutput( backup.eCalAvarage);
                txtPreloadInECal.Text = backup.eCalIncrement;

                txtId1NameMemory.Text = backup.id1Name;
                txtId2NameMemory.Text = backup.id2Name;

                // The column count and first column must match the memorySave call in
                // saveAllToFile: the ID, PT and APW grids keep one value from column 1.
                if (backup.GridId1Rows != null) memoryOpen(IdGrid1, 1, 1, backup.GridId1Rows);
                if (backup.GridId2Rows != null) memoryOpen(IdGrid2, 1, 1, backup.GridId2Rows);

                if (backup.GridApwRows != null) memoryOpen(ApwGrid, 1, 1, backup.GridApwRows);
                if (backup.GridPtRows != null) memoryOpen(PtGrid, 1, 1, backup.GridPtRows);

                // Setpoint grids keep every column except the index column. With the seven columns
                // set by DesignDgMemory, that is 6 values starting at column 1.
                if (backup.dgSetPointC != null) memoryOpen(dgSetPointC, (dgSetPointC.ColumnCount - 1), 1, backup.dgSetPointC);
                if (backup.dgSetPointW != null) memoryOpen(dgSetPointW, (dgSetPointW.ColumnCount - 1), 1, backup.dgSetPointW);

                if (backup.dgParameters != null) memoryOpen(dgParameters, 1, 2, backup.dgParameters);
                if (backup.dgSetPoint != null) memoryOpen(dgSetPoint, 1, 2, backup.dgSetPoint);
                if (backup.GridIoRows != null) memoryOpen(dgIO, 1, 2, backup.GridIoRows);
                // When moduleTypeIndex is 0 or 6, the gateway grid is not restored, although
                // saveAllToFile always stores it.
                if (backup.dgGateWay != null && GlobalVariable.moduleTypeIndex != 0 && GlobalVariable.moduleTypeIndex != 6)
                    memoryOpen(dgGateWay, 1, 2, backup.dgGateWay);

                // A null array in the backup leaves the current array in place.
                if (backup.bytes47005 != null) _bytes47005 = backup.bytes47005;
                if (backup.bytes47006 != null) _bytes47006 = backup.bytes47006;
                if (backup.bytes47045 != null) _bytes47045 = backup.bytes47045;
                if (backup.bytes47046 != null) _bytes47046 = backup.bytes47046;
                if (backup.bytes47047 != null) _bytes47047 = backup.bytes47047;
                if (backup.bytes47048 != null) _bytes47048 = backup.bytes47048;
                if (backup.bytes47049 != null) _bytes47049 = backup.bytes47049;
                if (backup.bytes47050 != null) _bytes47050 = backup.bytes47050;
                if (backup.bytes47051 != null) _bytes47051 = backup.bytes47051;
                if (backup.bytes47052 != null) _bytes47052 = backup.bytes47052;
                if (backup.bytes47053 != null) _bytes47053 = backup.bytes47053;
                if (backup.bytes47026 != null) _bytes47026 = backup.bytes47026;
                if (backup.bytes47027 != null) _bytes47027 = backup.bytes47027;
                if (backup.bytes47028 != null) _bytes47028 = backup.bytes47028;


            }
            catch (Exception ex)
            {
                // Any failure shows its message, including an empty file, a combo index beyond its
                // Items or a grid with fewer rows than stored. Steps that ran before the failure
                // stay applied.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (f != null) f.Close();
            }
        }
        private void saveAllToFile()
        {
            BackupClass backup = new BackupClass();

            // SelectedIndex is -1 when nothing is chosen, and openSavedFile skips such entries.
            backup.operationModeIndex = cmbOperationMode.SelectedIndex;
            backup.approvedIndex      = cmbApproved.SelectedIndex;
            backup.unitIndex          = cmbCalibrationUnit.SelectedIndex;
            backup.capacity1Index     = cmbCapacity1.SelectedIndex;
            backup.capacity2Index     = cmbCapacity2.SelectedIndex;
            backup.capacity3Index     = cmbCapacity3.SelectedIndex;
            backup.increment1Index    = cmbIncrement1.SelectedIndex;
            backup.increment2Index    = cmbIncrement2.SelectedIndex;
            backup.increment3Index    = cmbIncrement3.SelectedIndex;

            backup.header1   = txtHeader1.Text      ;
            backup.header2   = txtHeader2.Text      ;
            backup.header3   = txtHeader3.Text      ;
            backup.header4   = txtHeader4.Text      ;
            backup.footnote1 = txtFootnote1.Text    ;
            backup.footnote2 = txtFootnote2.Text    ;
            backup.EnergyPerLine = txtEplPrinter.Text   ;

            backup.eCalCapacity  = txtTotalLoadcellCapacity.Text;
            // The text goes through DeviceTools.loadCellOutput here, and openSavedFile passes the
            // stored value through the same function before showing it.
            backup.eCalAvarage   = DeviceTools.loadCellOutput( txtAverageLoadcellOutput.Text);
            backup.eCalIncrement = txtPreloadInECal.Text        ;

            backup.id1Name   = txtId1NameMemory.Text;
            backup.id2Name   = txtId2NameMemory.Text;

            // These column pairs must stay identical to the ones openSavedFile passes to
            // memoryOpen, or values land in the wrong columns.
            backup.GridId1Rows = memorySave(IdGrid1, 1, 1);
            backup.GridId2Rows = memorySave(IdGrid2, 1, 1);
            backup.GridApwRows = memorySave(ApwGrid, 1, 1);
            backup.GridPtRows = memorySave(PtGrid, 1, 1);
            backup.dgSetPointW = memorySave(dgSetPointW, (dgSetPointW.ColumnCount - 1), 1);
            backup.dgSetPointC = memorySave(dgSetPointC, (dgSetPointC.ColumnCount - 1), 1);
            backup.dgParameters = memorySave(dgParameters, 1, 2);
            backup.dgSetPoint = memorySave(dgSetPoint, 1, 2);
            backup.GridIoRows = memorySave(dgIO, 1, 2);
            backup.dgGateWay = memorySave(dgGateWay, 1, 2);

            backup.ParameterDeviceValuesList = _device.ParameterDeviceValuesList;
            backup.SetpointDeviceValuesList = _device.SetpointDeviceValuesList;
            backup.IODeviceValuesList = _device.IODeviceValuesList;
            backup.GatewayDeviceValuesList = _device.GatewayDeviceValuesList;

            backup.bytes47005 = _bytes47005;
            backup.bytes47006 = _bytes47006;
            backup.bytes47045 = _bytes47045;
            backup.bytes47046 = _bytes47046;
            backup.bytes47047 = _bytes47047;
            backup.bytes47048 = _bytes47048;
            backup.bytes47049 = _bytes47049;
            backup.bytes47050 = _bytes47050;
            backup.bytes47051 = _bytes47051;
            backup.bytes47052 = _bytes47052;
            backup.bytes47053 = _bytes47053;
            backup.bytes47026 = _bytes47026;
            backup.bytes47027 = _bytes47027;
            backup.bytes47028 = _bytes47028;
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.FileName = GlobalVariable.backupPath;
                // As in openSavedFile, the dialog only holds the path. Any failure while opening
                // or serializing is reported by message only.
                FileStream f = new FileStream(dlg.FileName, FileMode.OpenOrCreate);
                BinaryFormatter b = new BinaryFormatter();
                b.Serialize(f, backup);
                f.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Builds one string array per grid row by reading columnCount cells, starting at
        /// firstColumn. Convert.ToString turns a null cell into an empty string. Example:
        /// (dgParameters, 1, 2) turns each row into a one-element array holding the text of cell 2.
        /// </summary>
        private List<string[]> memorySave(DataGridView dg, int columnCount, int firstColumn)
        {
            List<string[]> rows = new List<string[]>();
            foreach (DataGridViewRow dgvr in dg.Rows)
            {
                string[] row = new string[columnCount];
                for (int i = 0; i < columnCount; i++)
                {
                    row[i] = Convert.ToString(dgvr.Cells[i + firstColumn].Value);
                }
                rows.Add(row);
            }
            return rows;
        }
        /// <summary>
        /// Writes memory[i][j] into row i, cell j + firstColumn. The grid needs at least
        /// memory.Count rows and each array at least columnCount entries; otherwise indexing
        /// throws, and openSavedFile's catch reports it.
        /// </summary>
        private void memoryOpen(DataGridView dg, int columnCount, int firstColumn, List<string[]> memory)
        {
            for (int i = 0; i < memory.Count(); i++)
            {
                for (int j = 0; j < columnCount;j++ )
                {
                    dg.Rows[i].Cells[j + firstColumn].Value = memory[i][j];
                }
            }
        }


        /// <summary>
        /// The unit is stored only on the scale picked by _rBtnScaleIndex.
        /// </summary>
        private void cmbCalibrationUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Scale[_rBtnScaleIndex].Unit = cmbCalibrationUnit.Text;
        }



        /// <summary>
        /// Reads worksheet rows 2 to 501 into grid rows 0 to 499, so worksheet row 1 is skipped.
        /// Columns B, C, D and E go to IdGrid1, IdGrid2, PtGrid and ApwGrid. For seven-column
        /// setpoint grids, i runs 0 to 5, so W reads columns F to K and C reads L to Q.
        /// </summary>
        private void readFromExcelMemory(string excelPath)
        {
            Excel.Application xlApp;
            Excel.Workbook xlWorkBook;
            Excel.Worksheet xlWorkSheet;

            Excel.Range range;
            int j = 0;

            try
            {
                xlApp = new Excel.Application();
                // The third argument opens the workbook read-only.
                xlWorkBook = xlApp.Workbooks.Open(excelPath, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);
            }
            catch
            {
                // A failure to start Excel or open the file returns before the grids are cleared,
                // so their contents survive.
                MessageBox.Show(GlobalVariable.Message[89], GlobalVariable.Message[90]);
                return;
            }

            range = xlWorkSheet.UsedRange;
            // The grids are cleared first, so an error inside the loop below leaves them partly
            // filled.
            clearAllMemoryGrid();
            // When called from the backup path, the progress bar is neither shown nor updated.
            if (!GlobalVariable.comeFromBackup)
            {
                pBar.Visible = true;
                pBar.Maximum = 500;
            }
            try
            {
                for (j = 0; j < 500; j++)
                {
                    // Pumping messages on each row keeps the window repainting during the 500 COM
                    // round trips.
                    Application.DoEvents();
                    if (!GlobalVariable.comeFromBackup) pBar.Value = j;
                    // The 500 iterations match the row count FillDgMemory gives every memory grid,
                    // so grid row j takes worksheet row j + 2.
                    IdGrid1.Rows[j].Cells[1].Value = range.Cells[j + 2, 2].value2;
                    IdGrid2.Rows[j].Cells[1].Value = range.Cells[j + 2, 3].value2;
                    PtGrid.Rows[j].Cells[1].Value = range.Cells[j + 2, 4].value2;
                    ApwGrid.Rows[j].Cells[1].Value = range.Cells[j + 2, 5].value2;
                    for (int i = 0; i < (dgSetPointW.ColumnCount - 1); i++)
                    {
                        dgSetPointW.Rows[j].Cells[i + 1].Value = range.Cells[j + 2, i + 6].value2;
                        dgSetPointC.Rows[j].Cells[i + 1].Value = range.Cells[j + 2, i + 12].value2;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            if (!GlobalVariable.comeFromBackup) pBar.Visible = false;
            xlWorkBook.Close(true, null, null);
            xlApp.Quit();

            // The worksheet is released before the workbook, and the workbook before the
            // application, so each owner is released after the objects taken from it.
            releaseObject(xlWorkSheet);
            releaseObject(xlWorkBook);
            releaseObject(xlApp);

        }
        /// <summary>
        /// Releases the COM wrapper through Marshal.ReleaseComObject. A failure is shown, and
        /// GC.Collect runs in the finally block whether or not the release succeeded.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Unable to release the Object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        private void btnGetMemory_Click(object sender, EventArgs e)
        {

            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Title = GlobalVariable.Message[91];

            openFileDialog1.InitialDirectory = @"c:\";
            // FilterIndex is 1-based, so 2 preselects the xlsx filter.
            openFileDialog1.Filter = "All files (*.*)|*.*|Excel files (*.xlsx)|*.xlsx";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)     // Test result.
            {
                // Wait cursor on and memory buttons off for the whole import, restored afterwards.
                passivelyMemoryOnProgress(true);
                readFromExcelMemory(openFileDialog1.FileName);
                passivelyMemoryOnProgress(false);
            }
        }
                /// <summary>
                /// Export follows the same pattern: the buttons are disabled around
                /// writeToExcelMemory.
                /// </summary>
                private void btnSetMemory_Click(object sender, EventArgs e)
        {
            passivelyMemoryOnProgress(true);
            writeToExcelMemory();
            passivelyMemoryOnProgress(false);
        }



    }





}
