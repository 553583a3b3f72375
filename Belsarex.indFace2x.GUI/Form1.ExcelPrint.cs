/*
 * Exports the settings shown on the form's tabs into a new Excel workbook, with one worksheet per
 * tab. The Parameters, Set Points, IO and Gateway grids are each copied into a three-column sheet
 * under a shared header row. The Calibration tab's labels and their values are written to a
 * two-column sheet. The IO and Gateway sheets depend on GlobalVariable.moduleTypeIndex. Excel is
 * then made visible with the unsaved workbook so the user can review or save it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Net.Sockets;
using Belsarex.indFace2x.Core;
using Belsarex.indface2x.Devices;
using ModBusDll;

namespace Belsarex.indFace2x.GUI
{
    public partial class Form1
    {
        /// <summary>
        /// Runs on the UI thread and blocks it apart from the DoEvents calls. pBar, the grids and
        /// tabC must already be populated.
        /// </summary>
        private void printParametersToExcel() 
        {
            Microsoft.Office.Interop.Excel.Application excel;
            // Without Excel on the machine the constructor throws; the null check below reports it.
            try { excel = new Microsoft.Office.Interop.Excel.Application(); }
            catch { excel = null; }
            if (excel == null)
            {
                // This failure, and the worksheet check below, go only to the console, so no
                // dialog appears.
                Console.WriteLine(GlobalVariable.Message[92]);
            }
            else
            {
                // xlWBATWorksheet creates a workbook with exactly one worksheet, and Excel
                // collections are 1-based, so index 1 is that sheet.
                Microsoft.Office.Interop.Excel.Workbook workbook = excel.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);
                Microsoft.Office.Interop.Excel.Worksheet worksheet = (Worksheet)workbook.Worksheets[1];
                // Each sheet takes its tab caption as its name after "/", "*", "?" and "\" are
                // removed, since Excel rejects sheet names containing those characters.
                worksheet.Name = tabC.TabPages["TabParameters"].Text.Replace("/", "").Replace("*", "").Replace("?", "").Replace("\\", "");
                if (worksheet == null)
                {
                    Console.WriteLine(GlobalVariable.Message[93]);
                }
                try
                {
                    // On a new sheet UsedRange is the single cell A1, and Cells indexes relative
                    // to the range's top-left corner, so Cells[r, c] here addresses row r, column
                    // c of the sheet.
                    Microsoft.Office.Interop.Excel.Range excelCells = worksheet.UsedRange;
                    // Row 1 holds the column headers taken from message texts 206 to 208.
                    excelCells.Cells[1, 1].value2 = GlobalVariable.Message[206];
                    excelCells.Cells[1, 2].value2 = GlobalVariable.Message[207];
                    excelCells.Cells[1, 3].value2 = GlobalVariable.Message[208];
                    pBar.Visible = true;
                    pBar.Maximum = dgParameters.RowCount;
                    // k counts only the exported rows, so skipped grid rows leave no gaps. Each
                    // exported row goes to sheet row k+2, which leaves row 2 empty. For example,
                    // the first matching grid row gives k = 1 and lands in row 3.
                    int k = 0;
                    for (int row = 0; row < dgParameters.RowCount; row++)
                    {
                        // Lets the progress bar repaint and the window respond while each row
                        // waits on Excel.
                        System.Windows.Forms.Application.DoEvents();
                        // row is always below RowCount, so Value stays within 0..Maximum-1 and
                        // never reaches the end of the bar.
                        pBar.Value = row;
                        // Only rows whose first cell ends in "]" are exported, and the other grid
                        // rows are skipped. A row whose first cell has a null Value throws here.
                        // That jumps to the catch below and ends the export with the sheets
                        // written so far.
                        if (dgParameters.Rows[row].Cells[0].Value.ToString().Right(1) == "]")
                        {
                            k++;
                            excelCells.Cells[(k + 2), 1].value2 = dgParameters.Rows[row].Cells[0].Value.ToString();
                            excelCells.Cells[(k + 2), 2].value2 = dgParameters.Rows[row].Cells[1].Value.ToString();
                            excelCells.Cells[(k + 2), 3].value2 = dgParameters.Rows[row].Cells[2].Value.ToString();
                        }
                    }
                    // Columns are fitted after all values are written so their widths match the
                    // longest entry.
                    excelCells.Columns["C:C", System.Type.Missing].EntireColumn.AutoFit();
                    excelCells.Columns["B:B", System.Type.Missing].EntireColumn.AutoFit();
                    excelCells.Columns["A:A", System.Type.Missing].EntireColumn.AutoFit();

                    // Passing the current last sheet as the After argument appends the new sheet
                    // at the end, so the sheet order follows the tab order.
                    worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Application.Worksheets.Add(Type.Missing, workbook.Worksheets[workbook.Worksheets.Count], Type.Missing, Type.Missing);
                    worksheet.Name = tabC.TabPages["TabCalibration"].Text.Replace("/", "").Replace("*", "").Replace("?", "").Replace("\\", "");
                    excelCells = worksheet.UsedRange;
                    // This sheet has no header row. Rows 1 to 12 are fixed pairs of a label,
                    // wrapped in brackets like the grid names, and the matching control's text.
                    excelCells.Cells[1, 1].value2 = "[" + lblOperationMode.Text + "]";
                    excelCells.Cells[1, 2].value2 = cmbOperationMode.Text;
                    excelCells.Cells[2, 1].value2 = "[" + lblApproved.Text + "]";
                    excelCells.Cells[2, 2].value2 = cmbApproved.Text;

                    excelCells.Cells[3, 1].value2 = "[" + lblCalibrationUnit.Text + "]";
                    excelCells.Cells[3, 2].value2 = cmbCalibrationUnit.Text;

                    excelCells.Cells[4, 1].value2 = "[" + lblCapacity1.Text + "]";
                    excelCells.Cells[4, 2].value2 = cmbCapacity1.Text;
                    excelCells.Cells[5, 1].value2 = "[" + lblIncrement1.Text + "]";
                    excelCells.Cells[5, 2].value2 = cmbIncrement1.Text;
                    excelCells.Cells[6, 1].value2 = "[" + lblCapacity2.Text + "]";
                    excelCells.Cells[6, 2].value2 = cmbCapacity2.Text;
                    excelCells.Cells[7, 1].value2 = "[" + lblIncrement2.Text + "]";
                    excelCells.Cells[7, 2].value2 = cmbIncrement2.Text;
                    excelCells.Cells[8, 1].value2 = "[" + lblCapacity3.Text + "]";
                    excelCells.Cells[8, 2].value2 = cmbCapacity3.Text;
                    excelCells.Cells[9, 1].value2 = "[" + lblIncrement3.Text + "]";
                    excelCells.Cells[9, 2].value2 = cmbIncrement3.Text;
                    excelCells.Cells[10, 1].value2 = "[" + lblTotalLoadcellCapacity.Text + "]";
                    excelCells.Cells[10, 2].value2 = txtTotalLoadcellCapacity.Text;
                    excelCells.Cells[11, 1].value2 = "[" + lblAverageLoadcellOutput.Text + "]";
                    excelCells.Cells[11, 2].value2 = txtAverageLoadcellOutput.Text;
                    excelCells.Cells[12, 1].value2 = "[" + lblPreloadInECal.Text + "]";
                    excelCells.Cells[12, 2].value2 = txtPreloadInECal.Text;
                    // Column C is still fitted here even though this sheet fills only columns A
                    // and B.
                    excelCells.Columns["C:C", System.Type.Missing].EntireColumn.AutoFit();
                    excelCells.Columns["B:B", System.Type.Missing].EntireColumn.AutoFit();
                    excelCells.Columns["A:A", System.Type.Missing].EntireColumn.AutoFit();

//SetPointtoExcel
                    worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Application.Worksheets.Add(Type.Missing, workbook.Worksheets[workbook.Worksheets.Count], Type.Missing, Type.Missing);
                    worksheet.Name = tabC.TabPages["TabSetPoints"].Text.Replace("/", "").Replace("*", "").Replace("?", "").Replace("\\", "");
                    excelCells = worksheet.UsedRange;
                    excelCells.Cells[1, 1].value2 = GlobalVariable.Message[206];
                    excelCells.Cells[1, 2].value2 = GlobalVariable.Message[207];
                    excelCells.Cells[1, 3].value2 = GlobalVariable.Message[208];
                    // The same progress bar is reused, and its Maximum is reset to this grid's row
                    // count before the loop starts.
                    pBar.Maximum = dgSetPoint.RowCount;
                    // k restarts at 0 so this sheet's data also begins at row 3.
                    k = 0;
                    for (int row = 0; row < dgSetPoint.RowCount; row++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        pBar.Value = row;
                        if (dgSetPoint.Rows[row].Cells[0].Value.ToString().Right(1) == "]")
                        {
                            k++;
                            excelCells.Cells[(k + 2), 1].value2 = dgSetPoint.Rows[row].Cells[0].Value.ToString();
                            excelCells.Cells[(k + 2), 2].value2 = dgSetPoint.Rows[row].Cells[1].Value.ToString();
                            excelCells.Cells[(k + 2), 3].value2 = dgSetPoint.Rows[row].Cells[2].Value.ToString();
                        }
                    }
                    excelCells.Columns["C:C", System.Type.Missing].EntireColumn.AutoFit();
                    excelCells.Columns["B:B", System.Type.Missing].EntireColumn.AutoFit();
                    excelCells.Columns["A:A", System.Type.Missing].EntireColumn.AutoFit();

//IOToExcel

                    if (GlobalVariable.moduleTypeIndex != 0)
                    {
                        // The IO sheet is added only when moduleTypeIndex is not 0.
                        worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Application.Worksheets.Add(Type.Missing, workbook.Worksheets[workbook.Worksheets.Count], Type.Missing, Type.Missing);
                        // Same sheet-name cleanup as the earlier sheets.
                        worksheet.Name = tabC.TabPages["TabIO"].Text.Replace("/", "").Replace("*", "").Replace("?", "").Replace("\\", "");
                        excelCells = worksheet.UsedRange;
                        excelCells.Cells[1, 1].value2 = GlobalVariable.Message[206];
                        excelCells.Cells[1, 2].value2 = GlobalVariable.Message[207];
                        excelCells.Cells[1, 3].value2 = GlobalVariable.Message[208];
                        // Progress bar rescaled to the IO grid.
                        pBar.Maximum = dgIO.RowCount;
                        k = 0;
                        for (int row = 0; row < dgIO.RowCount; row++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            pBar.Value = row;
                            // Same "]" filter and row layout as the Parameters sheet.
                            if (dgIO.Rows[row].Cells[0].Value.ToString().Right(1) == "]")
                            {

                                k++;
                                excelCells.Cells[(k + 2), 1].value2 = dgIO.Rows[row].Cells[0].Value.ToString();
                                excelCells.Cells[(k + 2), 2].value2 = dgIO.Rows[row].Cells[1].Value.ToString();
                                excelCells.Cells[(k + 2), 3].value2 = dgIO.Rows[row].Cells[2].Value.ToString();
                            }
                        }
                        // Autofit again runs after this sheet's rows are written.
                        excelCells.Columns["C:C", System.Type.Missing].EntireColumn.AutoFit();
                        excelCells.Columns["B:B", System.Type.Missing].EntireColumn.AutoFit();
                        excelCells.Columns["A:A", System.Type.Missing].EntireColumn.AutoFit();

//GateWayIOToExcel

                        if (GlobalVariable.moduleTypeIndex != 6)
                        {
                            // This check is nested inside the IO check, so the Gateway sheet needs
                            // moduleTypeIndex to be neither 0 nor 6. For example, an index of 0
                            // gives three sheets, 6 gives four, and any other value gives five.
                            worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Application.Worksheets.Add(Type.Missing, workbook.Worksheets[workbook.Worksheets.Count], Type.Missing, Type.Missing);
                            // Gateway sheet named after its tab caption with the same characters
                            // removed.
                            worksheet.Name = tabC.TabPages["TabGateway"].Text.Replace("/", "").Replace("*", "").Replace("?", "").Replace("\\", "");
                            excelCells = worksheet.UsedRange;
                            excelCells.Cells[1, 1].value2 = GlobalVariable.Message[206];
                            excelCells.Cells[1, 2].value2 = GlobalVariable.Message[207];
                            excelCells.Cells[1, 3].value2 = GlobalVariable.Message[208];
                            // Progress bar rescaled to the Gateway grid.
                            pBar.Maximum = dgGateWay.RowCount;
                            k = 0;
                            for (int row = 0; row < dgGateWay.RowCount; row++)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                pBar.Value = row;
                                // Same "]" filter and row layout as the other grid sheets.
                                if (dgGateWay.Rows[row].Cells[0].Value.ToString().Right(1) == "]")
                                {

                                    k++;
                                    excelCells.Cells[(k + 2), 1].value2 = dgGateWay.Rows[row].Cells[0].Value.ToString();
                                    excelCells.Cells[(k + 2), 2].value2 = dgGateWay.Rows[row].Cells[1].Value.ToString();
                                    excelCells.Cells[(k + 2), 3].value2 = dgGateWay.Rows[row].Cells[2].Value.ToString();
                                }
                            }
                            // Fits the Gateway sheet's columns once its rows are in.
                            excelCells.Columns["C:C", System.Type.Missing].EntireColumn.AutoFit();
                            excelCells.Columns["B:B", System.Type.Missing].EntireColumn.AutoFit();
                            excelCells.Columns["A:A", System.Type.Missing].EntireColumn.AutoFit();
                        }
                    }
                }
                catch (Exception err)
                {
                    // Any error inside the export only shows its text. Execution then continues
                    // below, so Excel still opens with whatever sheets were finished.
                    MessageBox.Show(err.Message);
                }
                // The bar is hidden whether the export finished or failed.
                pBar.Visible = false;
                // The workbook is handed to the user unsaved, and Excel keeps running after this
                // method returns.
                excel.Visible = true;
                // Clearing the local reference leaves the visible Excel window open.
                excel = null;
            }
        }
    }
}
