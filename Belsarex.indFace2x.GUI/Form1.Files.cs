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
        private void openSavedFile()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.FileName = GlobalVariable.backupPath;
            FileStream f = null;
            try
            {
                f = new FileStream(dlg.FileName, FileMode.OpenOrCreate);
                BinaryFormatter b = new BinaryFormatter();
                BackupClass a3 = (BackupClass)b.Deserialize(f);
                if (a3.operationModeIndex > -1)  cmbOperationMode.Text = cmbOperationMode.Items[a3.operationModeIndex].ToString();
                if (a3.approvedIndex     > -1)  cmbApproved.Text      = cmbApproved.Items[ a3.approvedIndex].ToString();
                if (a3.unitIndex	     > -1)  cmbCalibrationUnit.Text = cmbCalibrationUnit.Items[ a3.unitIndex].ToString();
                if (a3.capacity1Index    > -1)  cmbCapacity1.Text     = cmbCapacity1.Items[ a3.capacity1Index].ToString();
                if (a3.capacity2Index    > -1)  cmbCapacity2.Text     = cmbCapacity2.Items[ a3.capacity2Index].ToString();
                if (a3.capacity3Index    > -1)  cmbCapacity3.Text     = cmbCapacity3.Items[ a3.capacity3Index].ToString();
                // The increment lists follow the capacities. A capacity set back to an item that
                // was selected before raises no TextChanged under Mono, so they are built here.
                incrementCalculate(cmbCapacity1, cmbIncrement1);
                incrementCalculate(cmbCapacity2, cmbIncrement2);
                incrementCalculate(cmbCapacity3, cmbIncrement3);
                if (a3.increment1Index   > -1)  cmbIncrement1.Text    = cmbIncrement1.Items[ a3.increment1Index].ToString();
                if (a3.increment2Index   > -1)  cmbIncrement2.Text    = cmbIncrement2.Items[ a3.increment2Index].ToString();
                if (a3.increment3Index   > -1)  cmbIncrement3.Text    = cmbIncrement3.Items[ a3.increment3Index].ToString();

                _device.ParameterDeviceValuesList = a3.ParameterDeviceValuesList;
                _device.SetpointDeviceValuesList = a3.SetpointDeviceValuesList;
                _device.IODeviceValuesList = a3.IODeviceValuesList;
                _device.GatewayDeviceValuesList = a3.GatewayDeviceValuesList;

                txtHeader1.Text = a3.header1;
                txtHeader2.Text = a3.header2;
                txtHeader3.Text = a3.header3;
                txtHeader4.Text = a3.header4;
                txtFootnote1.Text = a3.footnote1;
                txtFootnote2.Text = a3.footnote2;
                txtEplPrinter.Text = a3.EnergyPerLine;

                txtTotalLoadcellCapacity.Text = a3.eCalCapacity;
                txtAverageLoadcellOutput.Text = DeviceTools.loadCellOutput( a3.eCalAvarage);
                txtPreloadInECal.Text = a3.eCalIncrement;

                txtId1NameMemory.Text = a3.id1Name;
                txtId2NameMemory.Text = a3.id2Name;

                if (a3.GridId1Rows != null) memoryOpen(IdGrid1, 1, 1, a3.GridId1Rows);
                if (a3.GridId2Rows != null) memoryOpen(IdGrid2, 1, 1, a3.GridId2Rows);

                if (a3.GridApwRows != null) memoryOpen(ApwGrid, 1, 1, a3.GridApwRows);
                if (a3.GridPtRows != null) memoryOpen(PtGrid, 1, 1, a3.GridPtRows);

                if (a3.dgSetPointC != null) memoryOpen(dgSetPointC, (dgSetPointC.ColumnCount - 1), 1, a3.dgSetPointC);
                if (a3.dgSetPointW != null) memoryOpen(dgSetPointW, (dgSetPointW.ColumnCount - 1), 1, a3.dgSetPointW);

                if (a3.dgParameters != null) memoryOpen(dgParameters, 1, 2, a3.dgParameters);
                if (a3.dgSetPoint != null) memoryOpen(dgSetPoint, 1, 2, a3.dgSetPoint);
                if (a3.GridIoRows != null) memoryOpen(dgIO, 1, 2, a3.GridIoRows);
                if (a3.dgGateWay != null && GlobalVariable.moduleTypeIndex != 0 && GlobalVariable.moduleTypeIndex != 6)
                    memoryOpen(dgGateWay, 1, 2, a3.dgGateWay);

                if (a3.bytes47005 != null) _bytes47005 = a3.bytes47005;
                if (a3.bytes47006 != null) _bytes47006 = a3.bytes47006;
                if (a3.bytes47045 != null) _bytes47045 = a3.bytes47045;
                if (a3.bytes47046 != null) _bytes47046 = a3.bytes47046;
                if (a3.bytes47047 != null) _bytes47047 = a3.bytes47047;
                if (a3.bytes47048 != null) _bytes47048 = a3.bytes47048;
                if (a3.bytes47049 != null) _bytes47049 = a3.bytes47049;
                if (a3.bytes47050 != null) _bytes47050 = a3.bytes47050;
                if (a3.bytes47051 != null) _bytes47051 = a3.bytes47051;
                if (a3.bytes47052 != null) _bytes47052 = a3.bytes47052;
                if (a3.bytes47053 != null) _bytes47053 = a3.bytes47053;
                if (a3.bytes47026 != null) _bytes47026 = a3.bytes47026;
                if (a3.bytes47027 != null) _bytes47027 = a3.bytes47027;
                if (a3.bytes47028 != null) _bytes47028 = a3.bytes47028;


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (f != null) f.Close();
            }
        }
        private void saveAllToFile()
        {
            BackupClass a3 = new BackupClass();

            a3.operationModeIndex = cmbOperationMode.SelectedIndex;
            a3.approvedIndex      = cmbApproved.SelectedIndex;
            a3.unitIndex          = cmbCalibrationUnit.SelectedIndex;
            a3.capacity1Index     = cmbCapacity1.SelectedIndex;
            a3.capacity2Index     = cmbCapacity2.SelectedIndex;
            a3.capacity3Index     = cmbCapacity3.SelectedIndex;
            a3.increment1Index    = cmbIncrement1.SelectedIndex;
            a3.increment2Index    = cmbIncrement2.SelectedIndex;
            a3.increment3Index    = cmbIncrement3.SelectedIndex;

            a3.header1   = txtHeader1.Text      ;
            a3.header2   = txtHeader2.Text      ;
            a3.header3   = txtHeader3.Text      ;
            a3.header4   = txtHeader4.Text      ;
            a3.footnote1 = txtFootnote1.Text    ;
            a3.footnote2 = txtFootnote2.Text    ;
            a3.EnergyPerLine = txtEplPrinter.Text   ;

            a3.eCalCapacity  = txtTotalLoadcellCapacity.Text;
            a3.eCalAvarage   = DeviceTools.loadCellOutput( txtAverageLoadcellOutput.Text);
            a3.eCalIncrement = txtPreloadInECal.Text        ;

            a3.id1Name   = txtId1NameMemory.Text;
            a3.id2Name   = txtId2NameMemory.Text;

            a3.GridId1Rows = memorySave(IdGrid1, 1, 1);
            a3.GridId2Rows = memorySave(IdGrid2, 1, 1);
            a3.GridApwRows = memorySave(ApwGrid, 1, 1);
            a3.GridPtRows = memorySave(PtGrid, 1, 1);
            a3.dgSetPointW = memorySave(dgSetPointW, (dgSetPointW.ColumnCount - 1), 1);
            a3.dgSetPointC = memorySave(dgSetPointC, (dgSetPointC.ColumnCount - 1), 1);
            a3.dgParameters = memorySave(dgParameters, 1, 2);
            a3.dgSetPoint = memorySave(dgSetPoint, 1, 2);
            a3.GridIoRows = memorySave(dgIO, 1, 2);
            a3.dgGateWay = memorySave(dgGateWay, 1, 2);

            a3.ParameterDeviceValuesList = _device.ParameterDeviceValuesList;
            a3.SetpointDeviceValuesList = _device.SetpointDeviceValuesList;
            a3.IODeviceValuesList = _device.IODeviceValuesList;
            a3.GatewayDeviceValuesList = _device.GatewayDeviceValuesList;

            a3.bytes47005 = _bytes47005;
            a3.bytes47006 = _bytes47006;
            a3.bytes47045 = _bytes47045;
            a3.bytes47046 = _bytes47046;
            a3.bytes47047 = _bytes47047;
            a3.bytes47048 = _bytes47048;
            a3.bytes47049 = _bytes47049;
            a3.bytes47050 = _bytes47050;
            a3.bytes47051 = _bytes47051;
            a3.bytes47052 = _bytes47052;
            a3.bytes47053 = _bytes47053;
            a3.bytes47026 = _bytes47026;
            a3.bytes47027 = _bytes47027;
            a3.bytes47028 = _bytes47028;
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.FileName = GlobalVariable.backupPath;
                FileStream f = new FileStream(dlg.FileName, FileMode.OpenOrCreate);
                BinaryFormatter b = new BinaryFormatter();
                b.Serialize(f, a3);
                f.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private List<string[]> memorySave(DataGridView dg, int columnCount, int firstColumn)
        {
            List<string[]> a3 = new List<string[]>();
            foreach (DataGridViewRow dgvr in dg.Rows)
            {
                string[] rr = new string[columnCount];
                for (int i = 0; i < columnCount; i++)
                {
                    rr[i] = Convert.ToString(dgvr.Cells[i + firstColumn].Value);
                }
                a3.Add(rr);
            }
            return a3;
        }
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


        private void cmbCalibrationUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Scale[_rBtnScaleIndex].Unit = cmbCalibrationUnit.Text;
        }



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
                xlWorkBook = xlApp.Workbooks.Open(excelPath, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);
            }
            catch
            {
                MessageBox.Show(GlobalVariable.Message[89], GlobalVariable.Message[90]);
                return;
            }

            range = xlWorkSheet.UsedRange;
            clearAllMemoryGrid();
            if (!GlobalVariable.comeFromBackup)
            {
                pBar.Visible = true;
                pBar.Maximum = 500;
            }
            try
            {
                for (j = 0; j < 500; j++)
                {
                    Application.DoEvents();
                    if (!GlobalVariable.comeFromBackup) pBar.Value = j;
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

            releaseObject(xlWorkSheet);
            releaseObject(xlWorkBook);
            releaseObject(xlApp);

        }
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
            openFileDialog1.Filter = "All files (*.*)|*.*|Excel files (*.xlsx)|*.xlsx";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)     // Test result.
            {
                passivelyMemoryOnProgress(true);
                readFromExcelMemory(openFileDialog1.FileName);
                passivelyMemoryOnProgress(false);
            }
        }
                private void btnSetMemory_Click(object sender, EventArgs e)
        {
            passivelyMemoryOnProgress(true);
            writeToExcelMemory();
            passivelyMemoryOnProgress(false);
        }



    }





}
