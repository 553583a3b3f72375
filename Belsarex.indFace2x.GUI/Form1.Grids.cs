/*
 * Lays out and fills the form's grids, handles the language menu, and reads settings from
 * setting.stn. It also reads device memory over Modbus through modBusDll1. FillDataGrids stores
 * each Parameter object in column 0, and comboParameterFill reads it back to place an editor combo
 * or date picker over the clicked value cell. memoryGridsCreate builds the 500-row memory grids
 * that openSavedFile, readFromExcelMemory and readMemory index into, so it must run before them.
 * MemoryInfoRead decodes a table of memory regions into GlobalVariable entries. readMemory then
 * pages through one region: it writes an address and byte count to one register block and reads
 * the data from the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Belsarex.indface2x.Devices;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using ModBusDll;
using Belsarex.indFace2x.Core;

namespace Belsarex.indFace2x.GUI
{
    public partial class Form1 : Form
    {
        #region Menu

        /// <summary>
        /// Unchecks every sibling under the clicked item's parent and checks the clicked one, so
        /// exactly one language stays checked. The Tag holds the XML file name, with English.xml
        /// used when that file is not beside the executable. xmlName is set before settingWrite so
        /// the new choice is saved. openDevice and fillForm then reload the texts.
        /// </summary>
        private void languageOneCheck(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem menuSelect = sender as ToolStripMenuItem;
                ((ToolStripMenuItem)menuSelect.OwnerItem).DropDownItems.OfType<ToolStripMenuItem>().ToList().ForEach(item => { item.Checked = false; });
                menuSelect.Checked = true;
                GlobalVariable.xmlName = menuSelect.Tag.ToString();
                if (!File.Exists(GlobalVariable.pathExe + "\\" + GlobalVariable.xmlName)) GlobalVariable.xmlName = "English.xml";
                settingWrite();
                openDevice();
                fillForm();
            }
            // This rename runs for every sender. If the TabGateway page is not in tabC, the
            // exception is swallowed.
            try
            {
                tabC.TabPages["TabGateway"].Text = ToolsGUI.ModulName(GlobalVariable.moduleTypeIndex);
            }
            catch { }
        }

        /// <summary>
        /// Checks the item whose Tag equals the current xmlName and unchecks the rest. Every
        /// language menu item must carry a Tag.
        /// </summary>
        private void checkLanguageChooseed()
        {
            menuLanguage.DropDownItems.OfType<ToolStripMenuItem>().ToList().ForEach(item =>
            {
                if (item.Tag.ToString() == GlobalVariable.xmlName) item.Checked = true;
                else item.Checked = false;
            });
        }

        /// <summary>
        /// Loads the Setting object saved beside the executable into GlobalVariable. An empty or
        /// null language name keeps the current xmlName.
        /// </summary>
        private void settingRead()
        {
            OpenFileDialog dlgOpenFile = new OpenFileDialog();
            dlgOpenFile.FileName = GlobalVariable.pathExe + "\\setting.stn";
            FileStream createFileStr = null;
            try
            {
                createFileStr = new FileStream(dlgOpenFile.FileName, FileMode.OpenOrCreate);
                BinaryFormatter desBinaryIformat = new BinaryFormatter();
                Setting courseData = ((Setting)(desBinaryIformat.Deserialize(createFileStr)));
                if (courseData.LanguageXMLName != "" && courseData.LanguageXMLName != null) GlobalVariable.xmlName = courseData.LanguageXMLName;
                GlobalVariable.portName = courseData.portName;
                GlobalVariable.baudRate = courseData.baudRate;
                GlobalVariable.address = courseData.address;
                GlobalVariable.settings = courseData.settings;
                GlobalVariable.connectionMode = courseData.connectionMode;
                GlobalVariable.ipNo = courseData.ipNo;
                GlobalVariable.portNo = courseData.portNo;
                createFileStr.Close();
                // This runs after the stream is closed. A saved language whose XML file no longer
                // exists falls back to English.xml.
                if (!File.Exists(GlobalVariable.pathExe + "\\" + GlobalVariable.xmlName)) GlobalVariable.xmlName = "English.xml";
            }
            catch
            {
                // On any failure, including the empty file OpenOrCreate makes on first run, only
                // the language is reset. Port, address and connection globals keep their previous
                // values.
                if (createFileStr != null) createFileStr.Close();
                GlobalVariable.xmlName = "English.xml";
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuControl("exit");
        }
        #endregion

        #region DataGrids

        /// <summary>
        /// Grid baslik satirini degistirilmesi
        /// </summary>
        /// <param name="AnaBaslikMi">1.Baslik</param>
        /// <param name="dg">Hangi DataGrid</param>
        /// <param name="WhichRow">Satir indeksi</param>
        void BaslikDg(bool AnaBaslikMi, DataGridView dg, int WhichRow)
        {
            // The true branch styles a main heading: bold white on dark blue, with cells 0, 1 and
            // 2 aligned C, R and L. The false branch styles a sub-heading: regular white on
            // DodgerBlue, all three cells centered. The grid needs at least three columns.
            if (AnaBaslikMi)
            {
                dg.Rows[WhichRow].Cells[0].Style = ToolsGUI.GridCellStyle(dg, FontStyle.Bold, "C", System.Drawing.Color.White, System.Drawing.Color.DarkBlue);
                dg.Rows[WhichRow].Cells[1].Style = ToolsGUI.GridCellStyle(dg, FontStyle.Bold, "R", System.Drawing.Color.White, System.Drawing.Color.DarkBlue);
                dg.Rows[WhichRow].Cells[2].Style = ToolsGUI.GridCellStyle(dg, FontStyle.Bold, "L", System.Drawing.Color.White, System.Drawing.Color.DarkBlue);
            }
            else
            {
                dg.Rows[WhichRow].Cells[0].Style = ToolsGUI.GridCellStyle(dg, FontStyle.Regular, "C", System.Drawing.Color.White, System.Drawing.Color.DodgerBlue);
                dg.Rows[WhichRow].Cells[1].Style = ToolsGUI.GridCellStyle(dg, FontStyle.Regular, "C", System.Drawing.Color.White, System.Drawing.Color.DodgerBlue);
                dg.Rows[WhichRow].Cells[2].Style = ToolsGUI.GridCellStyle(dg, FontStyle.Regular, "C", System.Drawing.Color.White, System.Drawing.Color.DodgerBlue);
            }
        }

        /// <summary>
        /// Skips entries whose Aktif is false. Column 0 holds the Parameter object itself, which
        /// comboParameterFill reads back. DeviceAdd 1 rows show DefaultDeviceValue and get the main
        /// heading style. Every other row starts with an empty value cell, and DeviceAdd 2 rows
        /// also get the sub-heading style. Example: DeviceAdd 3 gives a plain row with an empty
        /// value.
        /// </summary>
        void FillDataGrids(DataGridView dg, List<Parameter> whichList)
        {
            dg.Rows.Clear();
            for (int i = 0; i < whichList.Count; i++)
            {
                if (whichList[i].Aktif)
                    if (whichList[i].DeviceAdd == 1) //ana baslik
                    {
                        dg.Rows.Add(whichList[i], whichList[i].Name, whichList[i].DefaultDeviceValue);
                        BaslikDg(true, dg, dg.RowCount - 1);
                    }
                    else
                    {
                        dg.Rows.Add(whichList[i], whichList[i].Name, "");
                        if (whichList[i].DeviceAdd == 2) //alt baslik
                            BaslikDg(false, dg, dg.RowCount - 1);
                    }
            }
            dg.ClearSelection();
        }

        void DesignDgParametersAndSetPoint(DataGridView dg)
        {
            dg.ColumnCount = 3;
            dg.ColumnHeadersHeight = 30;

            dg.Columns[0].Width = 50;
            dg.Columns[1].Width = 250;
            // Only dgParameters gets the narrower 350-pixel value column; every other grid passed
            // here gets 365.
            if (dg == dgParameters)
                dg.Columns[2].Width = 350;
            else
                dg.Columns[2].Width = 365;

            dg.Columns[0].HeaderText = "";
            dg.Columns[1].HeaderText = headerColumn1GridText;
            dg.Columns[2].HeaderText = headerColumn2GridText;

            dg.DefaultCellStyle = ToolsGUI.GridCellStyle(dg, FontStyle.Regular, "L", System.Drawing.Color.Black, System.Drawing.Color.White);

            dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

            dg.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Same three-column layout as DesignDgParametersAndSetPoint, with narrower columns for the
        /// gateway tab.
        /// </summary>
        void DesignDgGateWay()
        {
            dgGateWay.ColumnCount = 3;
            dgGateWay.ColumnHeadersHeight = 30;

            dgGateWay.Columns[0].Width = 48;
            dgGateWay.Columns[1].Width = 180;
            dgGateWay.Columns[2].Width = 233;
            dgGateWay.Columns[0].HeaderText = "";
            dgGateWay.Columns[1].HeaderText = headerColumn1GridText;
            dgGateWay.Columns[2].HeaderText = headerColumn2GridText;


            dgGateWay.DefaultCellStyle = ToolsGUI.GridCellStyle(dgGateWay, FontStyle.Regular, "L", System.Drawing.Color.Black, System.Drawing.Color.White);


            dgGateWay.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgGateWay.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgGateWay.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

            dgGateWay.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        void FillDgGateWay(byte WhichCard)
        {
            dgGateWay.Rows.Clear();
            // Cards 6 and any unlisted number leave the grid empty after the clear above.
            switch (WhichCard)
            {
                case 1://ProfiBus ise
                    FillDataGrids(dgGateWay, _device.ProfiBusList);
                    break;
                case 3://CANOpen ise
                    FillDataGrids(dgGateWay, _device.CanOpenList);
                    break;
                case 2://ProfiNet ise
                    FillDataGrids(dgGateWay, _device.ProfiNetList);
                    break;
                case 5://Analog ise
                    FillDataGrids(dgGateWay, _device.AnalogueList);
                    break;
                case 4://Ethernet ise
                    FillDataGrids(dgGateWay, _device.EthernetList);
                    break;
                case 7://EtherCat ise
                    FillDataGrids(dgGateWay, _device.EtherCatList);
                    break;
                case 8://EthernetIP ise
                    FillDataGrids(dgGateWay, _device.EthernetIPList);
                    break;
                case 9://CCLink ise
                    FillDataGrids(dgGateWay, _device.CCLinkList);
                    break;
                case 10://PowerLink ise
                    FillDataGrids(dgGateWay, _device.PowerLinkList);
                    break;
            }
            dgGateWay.ClearSelection();
            // Cards 1, 3, 5, 7, 9 and 10 get Message[171] on the button; every other number,
            // including 2, 4 and 8, gets Message[256].
            if (WhichCard == 1 || WhichCard == 3 || WhichCard == 5 || WhichCard == 7 || WhichCard == 9 || WhichCard == 10) btnFindOnLAN.Text = GlobalVariable.Message[171];
            else btnFindOnLAN.Text = GlobalVariable.Message[256];
            // Only card 5 sets the group height here, and only card 5 shows the manual analog
            // group.
            if (WhichCard == 5) grpGatewayInformation.Height = 225;
            grpManualAnalog.Visible = WhichCard == 5;
        }

        void dgParameters_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            comboParameterFill(sender, e, dgParameters, lblDescriptionParameters);
        }

        void comboParameterFill(object sender, DataGridViewCellEventArgs e, DataGridView dg, Label description)
        {
            // Column 0 holds the Parameter object that FillDataGrids put there.
            Parameter prm = (Parameter)dg.CurrentRow.Cells[0].Value;

            description.Text = prm.Description;
            // When TagName.Right(1) is not "]", the row is treated as a heading: selection is
            // cleared and no editor opens.
            if (prm.TagName.ToString().Right(1) != "]")
                dg.ClearSelection();
            else
            {
                // Editors open only for the value column (2) of a real row; RowIndex -1 is the
                // column header.
                if (e.RowIndex >= 0 && e.ColumnIndex == 2)
                {
                    if ((prm.TagName == "[15A]") || (prm.TagName == "[821]") || (prm.TagName == "[822]")) return;
                    // These tags edit through the date picker. It is parented to dgParameters,
                    // sized and placed on the cell, and F4 opens its drop-down calendar. If the
                    // cell text does not parse as a date, the picker keeps its previous value.
                    if (prm.TagName == "[252]" || prm.TagName == "[823]")
                    {
                        dgParameters.Controls.Add(dTime252);

                        try
                        {
                            dTime252.Value = Convert.ToDateTime(dg.CurrentRow.Cells[2].Value.ToString());
                        }
                        catch { }
                        Rectangle dateCellBounds = dgParameters.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex,
                       true);

                        dTime252.Size = new Size(dateCellBounds.Width, dateCellBounds.Height);
                        dTime252.Location = new Point(dateCellBounds.X, dateCellBounds.Y);
                        dTime252.Visible = true;
                        dTime252.Select();
                        SendKeys.Send("{F4}");
                        return;
                    }
                    // With GlobalVariable.jumper set, tags starting "[5" open no editor, except
                    // [517], [518] and [519].
                    if ((prm.TagName.Substring(0, 2) == "[5") && GlobalVariable.jumper && (prm.TagName != "[517]" && prm.TagName != "[518]" && prm.TagName != "[519]")) return;
                    int x = 0, y = 0, width = 0, height = 0;
                    // The cell rectangle is relative to the grid, so it is shifted out through the
                    // grid's containers and tabC. The gateway grid sits one container deeper, so
                    // its parent's parent is added too. Example: cell X 300, grid Left 5 and
                    // parent Left 4 give x = 309 for a non-gateway grid.
                    Rectangle cellBounds = dg.GetCellDisplayRectangle(2, e.RowIndex, false);
                    if (dg == dgGateWay)
                    {
                        x = cellBounds.X + dg.Left + dg.Parent.Left + dg.Parent.Parent.Left;
                        y = cellBounds.Y + dg.Top + tabC.Top + dg.Parent.Top + dg.Parent.Parent.Top;
                        width = cellBounds.Width;
                    }
                    else
                    {
                        x = cellBounds.X + dg.Left + dg.Parent.Left;
                        y = cellBounds.Y + dg.Top + tabC.Top + dg.Parent.Top;
                        width = cellBounds.Width + 15;
                    }
                    height = cellBounds.Height;
                    // More than 11 rows means a vertical scroll bar takes 16 pixels. Example: a
                    // 365-pixel cell gives 365 + 15 - 16 = 364.
                    if (dg.RowCount > 11) //Vertical Scrol Bar varsa
                        width -= 16;
                    cmbParameterValues.Items.Clear();
                    // With no value choices, the Simple style allows free typing. Otherwise
                    // DropDownList restricts input to entries whose Language is not empty.
                    if (prm.valueArray.Length == 0)
                        cmbParameterValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
                    else
                    {
                        cmbParameterValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        for (int i = 0; i < prm.valueArray.Length; i++)
                        {
                            if (prm.valueArray[i].Language != "")
                                cmbParameterValues.Items.Add(prm.valueArray[i]);
                        };
                    }
                    cmbParameterValues.SetBounds(x, y, width, height);
                    try
                    {
                        // A null cell value makes ToString throw, which clears the combo text.
                        cmbParameterValues.Text = dg.CurrentRow.Cells[2].Value.ToString();
                    }
                    catch
                    {
                        cmbParameterValues.Text = "";
                    }
                    cmbParameterValues.Visible = true;
                    cmbParameterValues.Focus();
                    // The list opens immediately, so one click on the cell shows the choices.
                    cmbParameterValues.DroppedDown = true;
                }
            }
        }

        #endregion

        #region Memory

        /// <summary>
        /// All six grids are always built; deviceString only decides which tabs are shown. Tab
        /// texts are set by position, so the Add order must match the indexes used. An unknown
        /// device shows no memory tab. Both setpoint grids take their column headers from
        /// Message[194].
        /// </summary>
        void memoryGridsCreate()
        {
            DesignDgMemory(IdGrid1, 32, 236);
            DesignDgMemory(IdGrid2, 32, 237);
            DesignDgMemory(PtGrid, 6, 238);
            DesignDgMemory(ApwGrid, 6, 239);
            DesignDgMemory(dgSetPointW, 6, 194);
            DesignDgMemory(dgSetPointC, 6, 194);
            tabMemory.TabPages.Clear();
            switch (GlobalVariable.deviceString)
            {
                case "BX23":
                    tabMemory.TabPages.Add(TabMemorySetpointW);
                    break;
                case "BX24":
                case "BX25":
                    tabMemory.TabPages.Add(TabMemoryID1);
                    tabMemory.TabPages.Add(TabMemoryID2);
                    tabMemory.TabPages.Add(TabMemoryPT);
                    tabMemory.TabPages.Add(TabMemoryAPW);
                    tabMemory.TabPages.Add(TabMemorySetpointW);
                    tabMemory.TabPages.Add(TabMemorySetpointC);
                    tabMemory.TabPages[0].Text = GlobalVariable.Message[135];
                    lblID1NameInTabID1Memory.Text = GlobalVariable.Message[139];
                    tabMemory.TabPages[1].Text = GlobalVariable.Message[137];
                    lblID2NameInTabID2Memory.Text = GlobalVariable.Message[140];
                    break;
                case "BX26":
                    tabMemory.TabPages.Add(TabMemoryID1);
                    tabMemory.TabPages.Add(TabMemoryID1Link);
                    tabMemory.TabPages.Add(TabMemoryID2);
                    tabMemory.TabPages.Add(TabMemoryID2Link);
                    tabMemory.TabPages.Add(TabMemoryPT);
                    tabMemory.TabPages.Add(TabMemoryAPW);
                    tabMemory.TabPages.Add(TabMemorySetpointW);
                    tabMemory.TabPages.Add(TabMemorySetpointC);
                    tabMemory.TabPages[0].Text = GlobalVariable.Message[127];
                    lblID1NameInTabID1Memory.Text = GlobalVariable.Message[131];
                    tabMemory.TabPages[1].Text = GlobalVariable.Message[128];
                    lblID1NameInTabID1LinkMemory.Text = GlobalVariable.Message[132];
                    tabMemory.TabPages[2].Text = GlobalVariable.Message[129];
                    lblID2NameInTabID2Memory.Text = GlobalVariable.Message[133];
                    tabMemory.TabPages[3].Text = GlobalVariable.Message[130];
                    lblID2NameInTabID2LinkMemory.Text = GlobalVariable.Message[134];
                    break;
            }
        }

        void DesignDgMemory(DataGridView dg, int lenMax, int messageIndex)
        {
            // The first column holds the 1-based row number.
            dg.ColumnCount = 2;    //1st is just kind of blank and allows you to see the index
            dg.RowCount = 10;
                       
            dg.ColumnHeadersHeight = 30;

            dg.Columns[0].Width = 48;
            dg.Columns[0].HeaderText = "";
            
            dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
          
            dg.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            // Grids whose names start with "dgS" become setpoint grids. Each name needs at least
            // three characters, or Substring throws.
            if (dg.Name.Substring(0, 3) == "dgS")
            {
                // The headers come from one comma-separated message. Example: five comma-separated
                // names fill columns 1 to 5 and hide column 6. The try below skips headers that
                // are missing.
                string[] columnHeaders = GlobalVariable.Message[messageIndex].Split(',');
                dg.ColumnCount = 7;
                for (int i = 0; i < 6; i++)
                {
                    dg.Columns[i+1].Width = 136;
                    try
                    {
                        dg.Columns[i+1].HeaderText = columnHeaders[i];
                    }
                    catch { }
                    ((DataGridViewTextBoxColumn)dg.Columns[i+1]).MaxInputLength = lenMax;
                    dg.Columns[i+1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dg.Columns[i+1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dg.Columns[6].Visible = columnHeaders.Count() > 5;
                }
            }
                else
                {
                    dg.Columns[1].Width = 240;
                      dg.Columns[1].HeaderText = GlobalVariable.Message[messageIndex];
                    ((DataGridViewTextBoxColumn)dg.Columns[1]).MaxInputLength = lenMax;
                    dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dg.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            dg.DefaultCellStyle = ToolsGUI.GridCellStyle(dg, FontStyle.Regular, "L", System.Drawing.Color.Black, System.Drawing.Color.White);

            // FillDgMemory replaces the 10 rows set above with 500 numbered rows.
            FillDgMemory(dg);
        }

        void FillDgMemory(DataGridView dg)
        {
           
            dg.Rows.Clear();
            // The 500 rows here are the same number readFromExcelMemory reads and that the other
            // memory code indexes up to.
            for (int i = 0; i < 500; i++)
            {
                    dg.Rows.Add(
                  (i + 1).ToString()
                  );
            }
            dg.RowHeadersVisible = false;
            dg.ClearSelection();

        }

        void MemoryInfoRead()
        {
            byte[] cihazdanOku;
           
            int offset = 0;
            // The reply must start with the device address and Modbus function 3. Each of the
            // seven regions takes 8 data bytes from byte 3 on: a start decoded by setpointWeight,
            // then length and quantity as two-byte little-endian values. 7 × 8 = 56 bytes,
            // matching the 28 registers read. Example: the second region uses bytes 11 to 18.
            cihazdanOku = modBusDll1.CihazOkuByte(47042, 28);
            // A null or empty reply leaves every region's previous values in place.
            if (cihazdanOku == null || cihazdanOku.Length == 0) return;
            if (cihazdanOku[0] == GlobalVariable.address && cihazdanOku[1] == 3)
            {
                GlobalVariable.DeviceIdMemoryOne.startingOfNvm = setpointWeight(3 + offset, cihazdanOku);
                // Low byte plus high byte × 256: bytes 32 and 0 give a length of 32.
                GlobalVariable.DeviceIdMemoryOne.length = cihazdanOku[7 + offset] + (cihazdanOku[8 + offset] * 256);
                GlobalVariable.DeviceIdMemoryOne.quantity = cihazdanOku[9 + offset] + (cihazdanOku[10 + offset] * 256);
                // firstReadByte and memoryInfoLength tell readMemory where a record's payload
                // starts in a reply and how many bytes of it to decode.
                GlobalVariable.DeviceIdMemoryOne.firstReadByte = 11;
                GlobalVariable.DeviceIdMemoryOne.memoryInfoLength = 32;
                GlobalVariable.DeviceIdMemoryOne.whichMemory = "id1";
                offset += 8;
                GlobalVariable.DeviceIdMemoryTwo.startingOfNvm = setpointWeight(3 + offset, cihazdanOku);
                GlobalVariable.DeviceIdMemoryTwo.length = cihazdanOku[7 + offset] + (cihazdanOku[8 + offset] * 256);
                GlobalVariable.DeviceIdMemoryTwo.quantity = cihazdanOku[9 + offset] + (cihazdanOku[10 + offset] * 256);
                GlobalVariable.DeviceIdMemoryTwo.firstReadByte = 11;
                GlobalVariable.DeviceIdMemoryTwo.memoryInfoLength = 32;
                GlobalVariable.DeviceIdMemoryTwo.whichMemory = "id2";
                offset += 8;
                GlobalVariable.ParameterTableMemory.startingOfNvm = setpointWeight(3 + offset, cihazdanOku);
                GlobalVariable.ParameterTableMemory.length = cihazdanOku[7 + offset] + (cihazdanOku[8 + offset] * 256);
                GlobalVariable.ParameterTableMemory.quantity = cihazdanOku[9 + offset] + (cihazdanOku[10 + offset] * 256);
                GlobalVariable.ParameterTableMemory.firstReadByte = 9;
                GlobalVariable.ParameterTableMemory.memoryInfoLength = 4;
                GlobalVariable.ParameterTableMemory.whichMemory = "pt";
                offset += 8;
                GlobalVariable.ApplicationWriteMemory.startingOfNvm = setpointWeight(3 + offset, cihazdanOku);
                GlobalVariable.ApplicationWriteMemory.length = cihazdanOku[7 + offset] + (cihazdanOku[8 + offset] * 256);
                GlobalVariable.ApplicationWriteMemory.quantity = cihazdanOku[9 + offset] + (cihazdanOku[10 + offset] * 256);
                GlobalVariable.ApplicationWriteMemory.firstReadByte = 9;
                GlobalVariable.ApplicationWriteMemory.memoryInfoLength = 4;
                GlobalVariable.ApplicationWriteMemory.whichMemory = "apw";
                offset += 8;
                GlobalVariable.setW.startingOfNvm = setpointWeight(3 + offset, cihazdanOku);
                GlobalVariable.setW.length = cihazdanOku[7 + offset] + (cihazdanOku[8 + offset] * 256);
                GlobalVariable.setW.quantity = cihazdanOku[9 + offset] + (cihazdanOku[10 + offset] * 256);
                GlobalVariable.setW.firstReadByte = 9;
                GlobalVariable.setW.memoryInfoLength = 24;
                GlobalVariable.setW.whichMemory = "setW";
                offset += 8;
                GlobalVariable.setC.startingOfNvm = setpointWeight(3 + offset, cihazdanOku);
                GlobalVariable.setC.length = cihazdanOku[7 + offset] + (cihazdanOku[8 + offset] * 256);
                GlobalVariable.setC.quantity = cihazdanOku[9 + offset] + (cihazdanOku[10 + offset] * 256);
                GlobalVariable.setC.firstReadByte = 9;
                GlobalVariable.setC.memoryInfoLength = 24;
                GlobalVariable.setC.whichMemory = "setC";
                offset += 8;
                GlobalVariable.EplMemory.startingOfNvm = setpointWeight(3 + offset, cihazdanOku);
                GlobalVariable.EplMemory.length = cihazdanOku[7 + offset] + (cihazdanOku[8 + offset] * 256);
                // The quantity for this region is fixed at 5 and not taken from the reply.
                GlobalVariable.EplMemory.quantity = 5;
                GlobalVariable.EplMemory.firstReadByte = 9;
                GlobalVariable.EplMemory.memoryInfoLength = 206;
                GlobalVariable.EplMemory.whichMemory = "epl";
            }
        }

        void ReadMemoryIdName()
        {
            byte[] cihazdanOku;
            string id1Name = "", id2Name = "";
            // The names sit at reply bytes 9 to 24 and 26 to 41. Each is copied into a 17-byte
            // buffer whose last byte stays 0, so the decoded string ends with a NUL. A short or
            // missing reply leaves both names empty in all four boxes.
            cihazdanOku = modBusDll1.CihazOkuByte(47031, 20);
            if (cihazdanOku != null && cihazdanOku.Length > 5)
            {
                byte[] a = new byte[17];
                Array.Copy(cihazdanOku, 9, a, 0, 16);
                id1Name = Encoding.UTF8.GetString(a);
                Array.Copy(cihazdanOku, 26, a, 0, 16);
                id2Name = Encoding.UTF8.GetString(a);
            }
            txtId1NameMemory.Text = id1Name;
            txtId1NameLink.Text = id1Name;
            txtId2NameMemory.Text = id2Name;
            txtId2NameLink.Text = id2Name;         
        }

        /// <summary>
        /// Read-modify-write: the 40 data bytes of the block are read back first, so the bytes
        /// around the names keep the device's values. Name offsets 6 and 23 in SendByte equal reply
        /// offsets 9 and 26 minus the 3-byte header. Nothing is written when the read fails.
        /// </summary>
        void WriteMemoryIdName()
        {
            string cihazdanYaz;
            byte[] cihazdanOku;
            byte[] SendByte = new byte[40];
            // Encoding.ASCII.GetBytes gives one byte per character, and 17 bytes are copied below.
            // karakterEkle(17, false, '\0') has to yield at least 17 characters.
            string id1Name = txtId1NameMemory.Text.karakterEkle(17, false, '\0');
            string id2Name = txtId2NameMemory.Text.karakterEkle(17, false, '\0');
            byte[] txt = new byte[17];
            cihazdanOku = modBusDll1.CihazOkuByte(47031, 20);
            if (cihazdanOku != null && cihazdanOku.Length > 5)
            {
                Array.Copy(cihazdanOku, 3, SendByte, 0, 40);
                txt = Encoding.ASCII.GetBytes(id1Name);
                Array.Copy(txt, 0, SendByte, 6, 17);
                txt = Encoding.ASCII.GetBytes(id2Name);
                Array.Copy(txt, 0, SendByte, 23, 17);
                System.Threading.Thread.Sleep(50);
                cihazdanYaz = modBusDll1.CihazYaz(47031, 20, SendByte);
            }
        }
        /// <summary>
        /// Pages through one MemoriesInfo region into dg. Each pass writes the start address and
        /// byte count to 47043, polls 47043 until byte 9 reads 4, then reads the data from 47044.
        /// Stops when quantity records are read or any reply is bad. In sequential mode it also
        /// stops at an ID record starting with 0 or a setpoint row whose six values are all 0. Rows
        /// already filled stay filled.
        /// </summary>
        void readMemory(MemoriesInfo memory, DataGridView dg)
        {
            int writeValueCounter = 0;
            byte[] cihazdanOku;
            string result;
            byte[] send = new byte[8];
            byte[] iByte, subByte, bByte, memoryInfoByte;
            int counterMemoryInfo = 0;
            if (!GlobalVariable.comeFromBackup) pBar.Maximum = memory.quantity; //Okunacak kayit sayisi
            // The largest multiple of the record length that fits in 240 bytes. Example: length 32
            // gives 240 - 16 = 224, so 7 records per request; length 4 gives all 240 bytes, so 60
            // records.
            int sendByteLen = 240 - (240 % memory.length);// 1 sefer de okunabilecek byte sayisi
            double memoryLastAdress = memory.startingOfNvm + (memory.quantity * memory.length);  //Okumaya baslayacagimiz son nvm adres gösterici
            int x;
            for (int i = Convert.ToInt32(memory.startingOfNvm); i < memoryLastAdress; i = i + sendByteLen)
            {
                // Bytes 0 to 3 carry the address and bytes 4 to 7 the byte count, both in
                // BitConverter's machine byte order.
                iByte = BitConverter.GetBytes(i);
                iByte.CopyTo(send, 0);
                bByte = BitConverter.GetBytes(sendByteLen);
                bByte.CopyTo(send, 4);
                reConnectForEth();
                result = modBusDll1.CihazYaz(47043, 4, send);  //cihazdan okuyacagimiz nvm adresini bu satir ile gönderiyoruz.
                int tries = 0;
                do
                {
                    cihazdanOku = modBusDll1.CihazOkuByte(47043, 4);
                    if (cihazdanOku == null || cihazdanOku.Length < 10) return;
                    tries++;
                } while (tries < 5 && !(cihazdanOku[9] == 4));  //Baska bir paket geldiyse dönsün.(Önceki taleple atilmis ve degeri gelmemis olabilir.)
                if (cihazdanOku[9] == 4)
                {
                    // sendByteLen / 2 registers cover the data, and 3 more cover the reply header
                    // and the bytes before firstReadByte. Example: 224 bytes request 115
                    // registers.
                    cihazdanOku = modBusDll1.CihazOkuByte(47044, (sendByteLen / 2) + 3);
                    if (cihazdanOku == null || cihazdanOku.Length == 0) return;
                    Application.DoEvents();
                    if (cihazdanOku[0] == GlobalVariable.address && cihazdanOku[1] == 3)
                    {
                        for (int k = 0; k < sendByteLen/memory.length; k++)
                        {
                            memoryInfoByte = new byte[memory.memoryInfoLength];
                            // Example: an ID region with firstReadByte 11 and length 32 puts
                            // record k = 2 at reply byte 75.
                            x = memory.firstReadByte + (k * memory.length);                           
                            Array.Copy(cihazdanOku, x, memoryInfoByte, 0, memory.memoryInfoLength);
                            switch(memory.whichMemory)
                            {
                                case "id1":
                                case "id2":
                                    if (memoryInfoByte[0] == 0) if (rBtnSeqMemory.Checked) return;
                                    dg.Rows[counterMemoryInfo].Cells[1].Value = Encoding.UTF8.GetString(memoryInfoByte);
                                    break;
                                case "setW":
                                case "setC":
                                    writeValueCounter = 0;
                                    for (int j = 0; j < dg.ColumnCount-1; j++)
                                    {
                                        subByte = new byte[4];
                                        Array.Copy(memoryInfoByte, j * 4, subByte, 0, 4);
                                        // Six 4-byte integers per record, which is why setpoint
                                        // regions use a memoryInfoLength of 24.
                                        dg.Rows[counterMemoryInfo].Cells[j+1].Value = BitConverter.ToInt32(subByte, 0).ToString();
                                        if (dg.Rows[counterMemoryInfo].Cells[j+1].Value.ToString() == "0" && rBtnSeqMemory.Checked) writeValueCounter++;
                                    }
                                    break;
                                case "apw":
                                    dg.Rows[counterMemoryInfo].Cells[1].Value = BitConverter.ToSingle(memoryInfoByte, 0).ToString();
                                    break;
                                case "pt":
                                    dg.Rows[counterMemoryInfo].Cells[1].Value = BitConverter.ToInt32(memoryInfoByte, 0).ToString();
                                    break;
                                default:
                                    break;
                            }
                          
                            counterMemoryInfo++;
                            if (!GlobalVariable.comeFromBackup) pBar.Value = counterMemoryInfo;
                            // writeValueCounter reaches 6 only when all six setpoint columns were
                            // zero in sequential mode, ending the read at the first empty row.
                            if (memory.quantity == counterMemoryInfo || writeValueCounter == 6)
                                return;
                        }
                    }
                    else
                        return;
                }
                else
                    return;
                if (!(memory.quantity > counterMemoryInfo))
                    return;
                if (!GlobalVariable.comeFromBackup) pBar.Value = counterMemoryInfo;
            }
        }
        /// <summary>
        /// Shows the wait cursor and disables the four memory buttons while bePassive is true, and
        /// reverses both when it is false.
        /// </summary>
        void passivelyMemoryOnProgress(bool bePassive)
        {
            if (bePassive)
                Application.UseWaitCursor = true;
            else
                Application.UseWaitCursor = false;
            btnReadMemory.Enabled = !bePassive;
            btnWriteMemory.Enabled = !bePassive;
            btnSetMemory.Enabled = !bePassive;
            btnGetMemory.Enabled = !bePassive;
        }
        #endregion
    }
}
