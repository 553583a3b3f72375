/*
 * Exports 500 memory rows from the form's grids into a new Excel worksheet, and keeps a scale's
 * capacity in step with its combo boxes. The export starts Excel through COM interop, writes a
 * 17-column header row, then copies one row per slot from IdGrid1, IdGrid2, PtGrid, ApwGrid and
 * both setpoint grids while advancing pBar. Excel is shown only after every row is written. The
 * capacity handler stores the selected text in the current _Scale entry and copies it to
 * cmbCapacity3 while that box is disabled.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Belsarex.indface2x.Devices;

namespace Belsarex.indFace2x.GUI
{
    public partial class Form1 : Form
    {
        private void writeToExcelMemory()
        {
            Microsoft.Office.Interop.Excel.Application excel;
            // If Excel cannot be created, the exception is swallowed so the null check below
            // reports it and returns.
            try { excel = new Microsoft.Office.Interop.Excel.Application(); }
            catch { excel = null; }
            if (excel == null)
            {
                Console.WriteLine(GlobalVariable.Message[92]);
                return;
            }
            Workbook xlWorkBook = excel.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);
            Worksheet worksheet = (Worksheet)xlWorkBook.Worksheets[1];
            if (worksheet == null)
            {
                Console.WriteLine(GlobalVariable.Message[93]);
            }

            Range range = worksheet.UsedRange;
            range.Cells[1, 1].value2 = "MEMORY";
            range.Cells[1, 2].value2 = "id1";
            range.Cells[1, 3].value2 = "id2";
            range.Cells[1, 4].value2 = "pt";
            range.Cells[1, 5].value2 = "apw";
            range.Cells[1, 6].value2 = "setpointW-1";
            range.Cells[1, 7].value2 = "setpointW-2";
            range.Cells[1, 8].value2 = "setpointW-3";
            range.Cells[1, 9].value2 = "setpointW-4";
            range.Cells[1, 10].value2 = "setpointW-5";
            range.Cells[1, 11].value2 = "setpointW-6";
            range.Cells[1, 12].value2 = "setpointC-1";
            range.Cells[1, 13].value2 = "setpointC-2";
            range.Cells[1, 14].value2 = "setpointC-3";
            range.Cells[1, 15].value2 = "setpointC-4";
            range.Cells[1, 16].value2 = "setpointC-5";
            range.Cells[1, 17].value2 = "setpointC-6";
            pBar.Visible = true;
            pBar.Maximum = 500;
            try
            {
                for (int i = 0; i < 500; i++)
                {
                    // DoEvents lets the progress bar repaint during the slow COM loop. Data starts
                    // at row i+2 because row 1 holds the headers, and column 1 gets the 1-based
                    // slot number.
                    System.Windows.Forms.Application.DoEvents();
                    pBar.Value = i;
                    range.Cells[i + 2, 1].value2 = (i + 1).ToString();
                    range.Cells[i + 2, 2].value2 = IdGrid1.Rows[i].Cells[1].Value;
                    range.Cells[i + 2, 3].value2 = IdGrid2.Rows[i].Cells[1].Value;
                    range.Cells[i + 2, 4].value2 = PtGrid.Rows[i].Cells[1].Value;
                    range.Cells[i + 2, 5].value2 = ApwGrid.Rows[i].Cells[1].Value;

                    // The bound comes from dgSetPointW alone. With seven columns, j runs 0 to 5,
                    // filling Excel columns 6–11 from W and 12–17 from C, and skipping each grid's
                    // first column.
                    for (int j = 0; j < dgSetPointW.ColumnCount - 1; j++)
                    {
                        range.Cells[i + 2, j + 6].value2 = dgSetPointW.Rows[i].Cells[j + 1].Value;
                        range.Cells[i + 2, j + 12].value2 = dgSetPointC.Rows[i].Cells[j + 1].Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure, the rows written so far stay in the workbook and Excel remains
                // hidden.
                MessageBox.Show(ex.Message);
                pBar.Visible = false;
                return;
            }
            pBar.Visible = false;
            excel.Visible = true;
        }

        private void cmbCapacity2_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Scale[_rBtnScaleIndex].Capacity2 = cmbCapacity2.Text;
            if (!cmbCapacity3.Enabled)
                cmbCapacity3.Text = cmbCapacity2.Text;
        }
    }
}
