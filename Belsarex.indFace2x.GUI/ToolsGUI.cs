/*
 * Static helpers for the forms: grid cell styles, finding controls and menu items by name, weight
 * text, model and module names, a byte checksum and ModBus transfer of parameter grids. ReadDevice
 * reads each register block once, keeps the raw bytes in DeviceValues lists on
 * FillGlobalParameter, and decodes them into the grid Parameters' currentValue and tempValue.
 * UpdateParameterTemp encodes an edited tempValue back into its cached block, and WriteToDevice
 * sends every block of the chosen list, so a read has to fill that list first. All three share
 * GlobalVariable settings such as the slave address, decimal point, high resolution and scale
 * index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Belsarex.indface2x.Devices;
using ModBusDll;
using Belsarex.indFace2x.Core;
using System.Net;
using System.Globalization;
using System.Linq;

namespace Belsarex.indFace2x.GUI
{
    public class ToolsGUI
    {
        /// <summary>
        /// Sums every byte except the last and stores 255 minus that sum modulo 256 in the last
        /// byte, so the last slot must be kept free for it. For {1, 2, 0} the sum is 3 and the last
        /// byte becomes 252. An empty array throws, because there is no last byte to write.
        /// </summary>
        public static void CheckSum(Byte[] dataArray)
        {
            double toplam = 0;
            for (int i = 0; i < (dataArray.Length - 1); i++)
            {
                toplam = toplam + dataArray[i];
            }
            dataArray[dataArray.Length - 1] = Convert.ToByte(255 - (toplam % 256));
        }

        /// <summary>
        /// Builds a cell style from the grid's own font in the given FontStyle. "L" aligns it
        /// middle-left, "R" aligns it middle-right, and any other text, null included, centres it.
        /// The fore and back colours come from the arguments, while the selection colours are fixed
        /// to a light grey background with black text.
        /// </summary>
        public static DataGridViewCellStyle GridCellStyle(DataGridView dg, FontStyle fStyle, string alignment_L_R_C, Color ForeC, Color BackC)
        {
            DataGridViewCellStyle dgs = new DataGridViewCellStyle();
            dgs.Font = new Font(dg.Font, fStyle);

            switch (alignment_L_R_C)
            {
                case "L":
                    dgs.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    break;
                case "R":
                    dgs.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;
                default:
                    dgs.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
            }

            dgs.ForeColor = ForeC;
            dgs.BackColor = BackC;
            dgs.SelectionBackColor = Color.FromArgb(224, 224, 224);
            dgs.SelectionForeColor = Color.Black;

            return dgs;
        }

        /// <summary>
        /// Depth-first search by Name. It checks the container itself before its children and
        /// returns the first match, or null when nothing in the tree matches. A child's whole
        /// subtree is searched before the next sibling is looked at.
        /// </summary>
        public static Control FindControl(string controlId, Control container)
        {
            if (container.Name == controlId)
                return container;

            foreach (Control ctrl in container.Controls)
            {
                Control foundCtrl = FindControl(controlId, ctrl);
                if (foundCtrl != null)
                    return foundCtrl;
            }
            return null;
        }

        /// <summary>
        /// Scales a raw weight by a power of ten chosen from decimalPoint, which is raised by one
        /// in high resolution. A culture comma is replaced with a dot. For a raw 12345 with
        /// decimalPoint 4 the divisor is 100 and the result is "123.45". With high resolution the
        /// point becomes 5 and the result is "12.345".
        /// </summary>
        public static string weightFormat(double agr, byte decimalPoint)
        {
            if (GlobalVariable.highResolution)
                decimalPoint++;
            switch (decimalPoint)
            {
                case 3:
                    return string.Format("{0:0.0}", (agr / 10)).Replace(",", ".");
                case 4:
                    return string.Format("{0:0.00}", (agr / 100)).Replace(",", ".");
                case 5:
                    return string.Format("{0:0.000}", (agr / 1000)).Replace(",", ".");
                case 6:
                    return string.Format("{0:0.0000}", (agr / 10000)).Replace(",", ".");
                // Decimal points 0 to 2, and 7 or more, print the value as a whole number with no
                // scaling.
                default:
                    return string.Format("{0:0}", agr);
            }
        }

        /// <summary>
        /// Maps a model code to its display text in GlobalVariable.Message and also sets
        /// GlobalVariable.deviceString to the matching device family, so deviceString always
        /// reflects the last code passed here. Several codes share a family: 140, 142 and 143 give
        /// BX23, while 141 and 146 give BX24.
        /// </summary>
        public static string ModelName(byte modelDecimal)
        {
            switch (modelDecimal)
            {
                case 140:
                    GlobalVariable.deviceString = "BX23";
                    return GlobalVariable.Message[104];
                case 142:
                    GlobalVariable.deviceString = "BX23";
                    return GlobalVariable.Message[104];
                case 143:
                    GlobalVariable.deviceString = "BX23";
                    return GlobalVariable.Message[104];
                case 141:
                    GlobalVariable.deviceString = "BX24";
                    return GlobalVariable.Message[105];
                case 146:
                    GlobalVariable.deviceString = "BX24";
                    return GlobalVariable.Message[105];
                case 144:
                    GlobalVariable.deviceString = "BX26";
                    return GlobalVariable.Message[107];
                case 208:
                    GlobalVariable.deviceString = "BX30";
                    return GlobalVariable.Message[265];
                case 209:
                    GlobalVariable.deviceString = "BX30Plus";
                    return GlobalVariable.Message[264];
                case 147:
                    GlobalVariable.deviceString = "BX25";
                    return GlobalVariable.Message[106];
                // Any unlisted code gets the same family and text as 147.
                default:
                    GlobalVariable.deviceString = "BX25";
                    return GlobalVariable.Message[106];
            }
        }

        /// <summary>
        /// Maps module codes 1 to 10 to their text in GlobalVariable.Message. The message indices
        /// are not consecutive after code 6.
        /// </summary>
        public static string ModulName(byte modulDecimal)
        {
            switch (modulDecimal)
            {
                case 1:
                    return GlobalVariable.Message[121];
                case 2:
                    return GlobalVariable.Message[122];
                case 3:
                    return GlobalVariable.Message[123];
                case 4:
                    return GlobalVariable.Message[124];
                case 5:
                    return GlobalVariable.Message[125];
                case 6:
                    return GlobalVariable.Message[126];
                case 7:
                    return GlobalVariable.Message[173];
                case 8:
                    return GlobalVariable.Message[174];
                case 9:
                    return GlobalVariable.Message[175];
                case 10:
                    return GlobalVariable.Message[201];
                // Unknown codes, zero included, give a single space rather than an empty string.
                default:
                    return " ";
            }
        }

        /// <summary>
        /// Only checks top-level items and one level of drop-down items. If several items match,
        /// the last one found wins. Entries that are not ToolStripMenuItem, such as separators,
        /// are passed over.
        /// </summary>
        public static ToolStripMenuItem FindMenuStripControl(string controlId, MenuStrip container)
        {
            ToolStripMenuItem foundTool = null;
            foreach (ToolStripMenuItem item in container.Items)
            {
                if (item.Name == controlId)
                    foundTool = item;

                // Any error while scanning one item's drop-down list is swallowed, so the search
                // goes on with the next top-level item.
                try
                {
                    foreach (ToolStripMenuItem subToolStrip in item.DropDownItems.OfType<ToolStripMenuItem>())
                    {
                        if (subToolStrip.Name == controlId)
                            foundTool = subToolStrip;
                    }
                }
                catch
                {
                }

            }
            return foundTool;
        }

        /// <summary>
        /// Reads every grid row's register block from the device, then decodes each row's value
        /// into currentValue and tempValue. Rows that share an address reuse the block read first,
        /// so each address is read only once. Returns false on a missing, short or exception reply
        /// (function byte 131), a reply from another slave, or any thrown error. On success the
        /// collected blocks replace the list chosen by WhichParameter.
        /// </summary>
        public static Boolean ReadDevice(DataGridView dg, FillGlobalParameter device, ModBusDll.ModBusDll modBusDll1, string WhichParameter, ToolStripProgressBar bar)
        {
            Parameter myParameter;
            List<DeviceValues> deviceParameterList = new List<DeviceValues>();
            Int32 index = 0;
            Int32 indexPlus1 = 0;
            Int32 myDataContainerByteLenght = 0;
            Byte[] deviceData;
            byte[] iPByte = new byte[4];
            string _IP;
            int bytePosition = 0;
            double numericValue = 0;
            string parameterValue = "";
            // In backup mode the progress bar is left alone. Otherwise the bar counts two steps
            // per row, so row x sets it to x * 2 and it stays below the maximum throughout the
            // loop.
            if (!GlobalVariable.comeFromBackup)
            {
                bar.Visible = true;
                bar.Maximum = dg.RowCount * 2;
            }
            DeviceValues workingDeviceValue;

            try
            {
                for (int x = 0; x < dg.RowCount; x++)
                {
                    if (!GlobalVariable.comeFromBackup)
                        bar.Value = x * 2;
                    // DoEvents lets the form repaint and handle input between rows while the
                    // device replies are awaited.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(2);
                    // Column 0 of each row holds the Parameter object itself, not display text.
                    // Any other value makes the cast throw, and the catch then returns false.
                    myParameter = (Parameter)dg[0, x].Value;
                    // Rows with a device address of 10 or less are not read and keep their current
                    // values.
                    if (myParameter.DeviceAdd > 10)
                    {
                        index = deviceParameterList.FindIndex(delegate (DeviceValues x2) { return x2.Address == myParameter.DeviceAdd; });
                        // In multi-scale mode the three addresses in Message[165] to Message[167]
                        // belong to the three scales. A row on any of them is moved to the address
                        // of the selected scale, Message[165 + scaleIndex], and looked up again.
                        // With scaleIndex 2, a row on Message[165]'s address is read from
                        // Message[167]'s.
                        if (GlobalVariable.multiScale)
                        {
                            if (myParameter.DeviceAdd == Convert.ToInt32(GlobalVariable.Message[165]) ||
                                myParameter.DeviceAdd == Convert.ToInt32(GlobalVariable.Message[166]) ||
                                myParameter.DeviceAdd == Convert.ToInt32(GlobalVariable.Message[167]))
                            {
                                if (myParameter.DeviceAdd != Convert.ToInt32(GlobalVariable.Message[165 + GlobalVariable.scaleIndex]))
                                {
                                    // This changes DeviceAdd on the Parameter object itself, so
                                    // the row keeps the new address after the read.
                                    myParameter.DeviceAdd = Convert.ToInt32(GlobalVariable.Message[165 + GlobalVariable.scaleIndex]);
                                    index = deviceParameterList.FindIndex(delegate (DeviceValues x2) { return x2.Address == myParameter.DeviceAdd; });
                                }
                            }
                        }


                        // A negative index means no earlier row has read this address yet, so the
                        // block is fetched now. The reply must carry function code 3.
                        if (index < 0)
                        {
                            // Each register is two bytes, so a block of WordSize registers needs
                            // WordSize * 2 bytes.
                            myDataContainerByteLenght = myParameter.WordSize * 2;
                            workingDeviceValue = new DeviceValues(myDataContainerByteLenght);
                            workingDeviceValue.Address = myParameter.DeviceAdd;
                            workingDeviceValue.WordSize = myParameter.WordSize;
                            deviceData = modBusDll1.CihazOkuByte(myParameter.DeviceAdd, myParameter.WordSize);
                            // No reply, an exception reply (function byte 131), a short one or
                            // one from another slave ends the read.
                            if ((deviceData == null) || (deviceData.Length < 3) || (deviceData[0] != GlobalVariable.address) || (deviceData[1] != 3))
                            { return false; }

                            if (deviceData.Length > 2)
                            {
                                if ((deviceData[0] == GlobalVariable.address) && (deviceData[1] == 3))
                                {
                                    // A read reply is laid out as slave address, function code,
                                    // byte count, data and two trailing CRC bytes. The data
                                    // therefore starts at offset 3, and the last two bytes are
                                    // skipped. A reply with more data than WordSize * 2 bytes
                                    // overruns ByteValue and throws, ending in the catch with
                                    // false.
                                    for (int i = 3; i < deviceData.Count() - 2; i++)
                                    {
                                        workingDeviceValue.ByteValue[i - 3] = deviceData[i];
                                    }
                                    deviceParameterList.Add(workingDeviceValue);
                                }
                            }
                            // The new block is the last entry in the list, so the decoding below
                            // uses it.
                            index = deviceParameterList.Count - 1;

                        }
                        if (index > -1)
                        {
                            bytePosition = 0;
                            parameterValue = "";
                            // A MAC address spans two blocks. Bytes FirstByte to LastByte come
                            // from this block, and the rest, up to six in all, come from the start
                            // of the block at DeviceAdd + 1. When bytes are needed from that block
                            // and no earlier row has read it, indexPlus1 is -1 and the lookup
                            // throws into the catch.
                            if (myParameter.ReadFormat == "Mac")
                            {
                                indexPlus1 = deviceParameterList.FindIndex(delegate (DeviceValues x2) { return x2.Address == myParameter.DeviceAdd + 1; });
                                byte[] macAddr = new byte[6];
                                for (int i = (myParameter.FirstByte - 1); i < myParameter.LastByte; i++)
                                {
                                    macAddr[bytePosition] = deviceParameterList[index].ByteValue[i];
                                    bytePosition++;
                                }
                                // For FirstByte 3 and LastByte 4, two bytes come from this block
                                // and 5 - 1 = 4 more come from the next one, six in all.
                                for (int i = 0; i < 5 - (myParameter.LastByte - myParameter.FirstByte); i++)
                                {
                                    macAddr[bytePosition] = deviceParameterList[indexPlus1].ByteValue[i];
                                    bytePosition++;
                                }
                                string tempMac = "";
                                // Each byte's hex text is prefixed with "00", cut to two
                                // characters by Extensions.Right, and joined to the others with
                                // colons.
                                for (int i = 0; i < macAddr.Length; i++)
                                {
                                    tempMac += Extensions.Right(("00" + macAddr[i].ToString("X")), 2);
                                    if (i < (macAddr.Length - 1))
                                        tempMac += ":";
                                }
                                parameterValue = tempMac;
                            }
                            else if (myParameter.ReadFormat == "Bit")
                            {
                                // For Bit, FirstByte picks the byte and LastByte is the 1-based
                                // bit number within it, giving a mask of 2^(LastByte-1). With
                                // LastByte 3 the mask is 4, so a byte 0x06 gives "1" and a byte
                                // 0x02 gives "0".
                                numericValue = deviceParameterList[index].ByteValue[myParameter.FirstByte - 1] & Convert.ToByte(Math.Pow(2, myParameter.LastByte - 1));
                                parameterValue = numericValue.ToString() == "0" ? "0" : "1";
                            }
                            else
                            {
                                numericValue = 0;
                                string returnValue = "";

                                // FirstByte and LastByte are 1-based, inclusive positions in the
                                // block, and bytePosition counts the field's bytes from 0. Each
                                // case below updates returnValue per byte, so the text left after
                                // the last byte is the result.
                                for (int i = (myParameter.FirstByte - 1); i < myParameter.LastByte; i++)
                                {
                                    switch (myParameter.ReadFormat)
                                    {
                                        // Each byte is shown as two hex digits joined by dots,
                                        // with no dot after the third. BCD bytes 0x15, 0x03, 0x24
                                        // therefore read as "15.03.24".
                                        case "Date":
                                            string tempDate = Tools.karakterEkle(deviceParameterList[index].ByteValue[i].ToString("X"),2,true,'0');
                                            if (bytePosition == 2)
                                                returnValue += tempDate;
                                            else
                                                returnValue += tempDate + ".";
                                            break;
                                        // Time indexes from the block start rather than from
                                        // FirstByte and reads block bytes 2, 1 and 0 in that
                                        // order. The block therefore holds seconds, minutes and
                                        // hours. Hex is printed without padding, so block bytes
                                        // 0x30, 0x15, 0x09 give "9:15:30".
                                        case "Time":
                                            string tempTime = deviceParameterList[index].ByteValue[2 - bytePosition].ToString("X");
                                            if (bytePosition == (myParameter.LastByte - myParameter.FirstByte))
                                                returnValue += tempTime;
                                            else
                                                returnValue += tempTime + ":";
                                            break;
                                        case "Ip":
                                            if (bytePosition < 4)
                                                iPByte[bytePosition] = deviceParameterList[index].ByteValue[myParameter.FirstByte - 1 + 3 - bytePosition];
                                            if (bytePosition == 3)
                                            {
                                                IPAddress _address = new IPAddress(iPByte);
                                                _IP = _address.ToString();
                                                returnValue = _IP;
                                            }
                                            break;
                                        // Each byte becomes one character as is, so padding zero
                                        // bytes stay in the text as NUL characters.
                                        case "Char":
                                            returnValue += ((char)deviceParameterList[index].ByteValue[i]).ToString();
                                            break;
                                        // A little-endian unsigned sum: bytes 0x10, 0x27 give 16 +
                                        // 39 * 256 = 10000.
                                        case "Byte":
                                            numericValue += deviceParameterList[index].ByteValue[i] * Math.Pow(256, bytePosition);
                                            returnValue = numericValue.ToString();
                                            break;
                                        // Big-endian over four bytes, with the first byte weighted
                                        // 256^3, so bytes 0, 0, 0x27, 0x10 give 10000. With fewer
                                        // than four bytes the weights still start at 256^3.
                                        case "SPByte":
                                            numericValue += deviceParameterList[index].ByteValue[i] * Math.Pow(256, 3 - bytePosition);
                                            returnValue = numericValue.ToString();
                                            break;
                                        // A little-endian value in tenths, printed with one
                                        // decimal and a comma. Bytes 0xE8, 0x03 give 1000 and so
                                        // "100,0".
                                        case "ByteTekNokta":
                                            numericValue += deviceParameterList[index].ByteValue[i] * Math.Pow(256, bytePosition) / 10;
                                            returnValue = numericValue.ToString("#0.0", CultureInfo.InvariantCulture).Replace(".", ",");
                                            break;

                                        // A little-endian raw weight formatted by weightFormat
                                        // with the device's decimal point, the same scaling that
                                        // UpdateParameterTemp undoes.
                                        case "ByteDecimal":
                                            numericValue += deviceParameterList[index].ByteValue[i] * Math.Pow(256, bytePosition);
                                            returnValue = weightFormat(numericValue, GlobalVariable.decimalPoint);
                                            break;
                                    }
                                    bytePosition++;
                                }
                                parameterValue = returnValue;
                            }
                            // Both values start out equal, so tempValue acts as the edit buffer
                            // that UpdateParameterTemp later copies back into currentValue.
                            myParameter.currentValue = parameterValue;
                            myParameter.tempValue = myParameter.currentValue;

                        }
                    }
                }

                // The collected blocks are stored only after every row has succeeded. "parameter"
                // and any unlisted name go to ParameterDeviceValuesList. The list built here is
                // stored itself, so later changes to its DeviceValues objects show up in the
                // device's list.
                switch (WhichParameter)
                {
                    case "setpoint":
                        device.SetpointDeviceValuesList = new List<DeviceValues>();
                        device.SetpointDeviceValuesList = deviceParameterList;
                        break;
                    case "IO":
                        device.IODeviceValuesList = new List<DeviceValues>();
                        device.IODeviceValuesList = deviceParameterList;
                        break;
                    case "gateway":
                        device.GatewayDeviceValuesList = new List<DeviceValues>();
                        device.GatewayDeviceValuesList = deviceParameterList;
                        break;
                    default:
                        device.ParameterDeviceValuesList = new List<DeviceValues>();
                        device.ParameterDeviceValuesList = deviceParameterList;
                        break;
                }
                return true;
            }
            catch
            {
                // The catch hides the progress bar outside backup mode. The earlier return on a
                // bad reply leaves the bar showing.
                if (!GlobalVariable.comeFromBackup)
                    bar.Visible = false;
                return false;
            }
        }

        /// <summary>
        /// Sends each cached block of the chosen list back with CihazYaz, in the order the blocks
        /// were first read, and ignores the replies. A list that was never filled is null and
        /// returns before the progress bar is touched.
        /// </summary>
        public static void WriteToDevice(DataGridView dg, FillGlobalParameter device, ModBusDll.ModBusDll modBusDll1, string WhichParameter, ToolStripProgressBar bar)
        {
            // In multi-scale mode, and only for "parameter", the first cached block found on a
            // scale address other than the selected one is moved to Message[165 + scaleIndex], and
            // the scan stops. Blocks already on the selected address are passed over.
            if (GlobalVariable.multiScale && WhichParameter == "parameter")
            {
                for (int i = 0; i < device.ParameterDeviceValuesList.Count(); i++)
                {
                    if (device.ParameterDeviceValuesList[i].Address == Convert.ToInt32(GlobalVariable.Message[165]) ||
                        device.ParameterDeviceValuesList[i].Address == Convert.ToInt32(GlobalVariable.Message[166]) ||
                        device.ParameterDeviceValuesList[i].Address == Convert.ToInt32(GlobalVariable.Message[167]))
                    {
                        if (device.ParameterDeviceValuesList[i].Address != Convert.ToInt32(GlobalVariable.Message[165 + GlobalVariable.scaleIndex]))
                        {
                            device.ParameterDeviceValuesList[i].Address = Convert.ToInt32(GlobalVariable.Message[165 + GlobalVariable.scaleIndex]);
                            break;
                        }
                    }
                }
            }

            List<DeviceValues> deviceData = new List<DeviceValues>();
            // Uses the same name-to-list choice as ReadDevice, with any unlisted name going to
            // ParameterDeviceValuesList.
            switch (WhichParameter)
            {
                case "setpoint":
                    deviceData = device.SetpointDeviceValuesList;
                    break;
                case "IO":
                    deviceData = device.IODeviceValuesList;
                    break;
                case "gateway":
                    deviceData = device.GatewayDeviceValuesList;
                    break;
                default:
                    deviceData = device.ParameterDeviceValuesList;
                    break;
            }
            if (deviceData == null)
                return;
            // Value is reset before Maximum is set and rises by one per block, so it reaches
            // Maximum on the last block.
            bar.Value = 0;
            bar.Visible = true;
            bar.Maximum = deviceData.Count;
            for (int i = 0; i < deviceData.Count; i++)
            {
                bar.Value++;
                // The block at list position 13 is counted on the bar but is not sent.
                if (i != 13)
                {
                    string serverResponce = modBusDll1.CihazYaz(deviceData[i].Address, deviceData[i].WordSize, deviceData[i].ByteValue);
                }
            }
            bar.Visible = false;
        }

        /// <summary>
        /// Commits SelectedParameter.tempValue into currentValue and encodes it into the bytes of
        /// the cached block with the same address, mirroring how ReadDevice decodes each format.
        /// Nothing is sent to the device here. A null list or an address of 10 or less changes
        /// nothing. An address missing from the list still commits the value but encodes nothing.
        /// Parse errors from the text are not caught here.
        /// </summary>
        public static void UpdateParameterTemp(DataGridView dg, FillGlobalParameter device, ModBusDll.ModBusDll modBusDll1, List<DeviceValues> deviceParameterList, Parameter SelectedParameter)
        {
            if (deviceParameterList == null)
                return;
            Int32 index = 0;
            if (SelectedParameter.DeviceAdd > 10)
            {
                SelectedParameter.currentValue = SelectedParameter.tempValue;
                byte[] by;
                index = deviceParameterList.FindIndex(delegate (DeviceValues x2) { return x2.Address == SelectedParameter.DeviceAdd; });
                if (index > -1)
                {
                    int substrcounter = 0;
                    string data = SelectedParameter.tempValue;
                    switch (SelectedParameter.ReadFormat)
                    {
                        case "Date":
                            if (data == "")
                            {
                                // An empty date defaults to today. Each part is then parsed as
                                // hex, so the decimal digits turn into BCD. karakterEkle keeps
                                // the last two digits of the year.
                                data = Tools.karakterEkle(DateTime.Today.Day.ToString(),2,true,'0') + "." + Tools.karakterEkle(DateTime.Today.Month.ToString(), 2, true, '0') + "." + Tools.karakterEkle(DateTime.Today.Year.ToString(), 2, true, '0');
                                SelectedParameter.tempValue = data;
                                SelectedParameter.currentValue = data;
                            }
                            by = data.Split('.').Select(s => Convert.ToByte(s, 16)).ToArray();
                            // Each dot-separated part is parsed as hex, so "15.03.24" becomes the
                            // BCD bytes 0x15, 0x03, 0x24, written in order from FirstByte.
                            for (int h = SelectedParameter.FirstByte - 1; h < SelectedParameter.LastByte; h++)
                            {
                                deviceParameterList[index].ByteValue[h] = by[substrcounter];
                                substrcounter++;
                            }
                            break;
                        case "Time":
                            if (data == "")
                            {
                                data = Tools.karakterEkle(DateTime.Now.Hour.ToString(), 2, true, '0') + ":" + Tools.karakterEkle(DateTime.Now.Minute.ToString(), 2, true, '0') + ":" + Tools.karakterEkle(DateTime.Now.Second.ToString(), 2, true, '0');
                                SelectedParameter.tempValue = data;
                                SelectedParameter.currentValue = data;
                            }
                            by = data.Split(':').Select(s => Convert.ToByte(s, 16)).ToArray();
                            // The parts are written in reverse, so "09:15:30" puts 0x30, 0x15,
                            // 0x09 at FirstByte onward, the seconds-first layout that ReadDevice
                            // reads.
                            for (int h = SelectedParameter.FirstByte - 1; h < SelectedParameter.LastByte; h++)
                            {
                                deviceParameterList[index].ByteValue[h] = by[2 - substrcounter];
                                substrcounter++;
                            }
                            break;
                        case "Ip":
                            if (data == "")
                                data = "0.0.0.0";
                            by = IPAddress.Parse(data).GetAddressBytes();
                            for (int h = SelectedParameter.FirstByte - 1; h < SelectedParameter.LastByte; h++)
                            {
                                deviceParameterList[index].ByteValue[h] = by[3 - substrcounter];
                                substrcounter++;
                            }
                            break;
                        // The text is passed to karakterEkle with the field length LastByte + 1 -
                        // FirstByte and a NUL fill character, then encoded as ASCII. Any character
                        // outside ASCII turns into '?'.
                        case "Char":
                            by = System.Text.Encoding.ASCII.GetBytes(Tools.karakterEkle(data, SelectedParameter.LastByte + 1 - SelectedParameter.FirstByte, false,Convert.ToChar(0)));

                            for (int h = SelectedParameter.FirstByte - 1; h < SelectedParameter.LastByte; h++)
                            {
                                deviceParameterList[index].ByteValue[h] = by[substrcounter];
                                substrcounter++;
                            }
                            break;
                        // Commas and dots are removed before parsing, so "1.000" and "1000" both
                        // store 1000. BitConverter gives the Int64 in machine byte order,
                        // little-endian on x86 and x64. Only the field's low bytes are copied, E8
                        // 03 for a two-byte field.
                        case "Byte":
                            if (data == "")
                                data = "0";
                            by = BitConverter.GetBytes(Convert.ToInt64(string.Join("", data.Split(',', '.'))));
                            for (int h = SelectedParameter.FirstByte - 1; h < SelectedParameter.LastByte; h++)
                            {
                                deviceParameterList[index].ByteValue[h] = by[substrcounter];
                                substrcounter++;
                            }
                            break;
                        // Parsed the same way as Byte, but the four low bytes are written highest
                        // first to match the big-endian read. 10000 becomes 00 00 27 10 in a
                        // four-byte field.
                        case "SPByte":
                            if (data == "")
                                data = "0";
                            by = BitConverter.GetBytes(Convert.ToInt64(string.Join("", data.Split(',', '.'))));
                            for (int h = SelectedParameter.FirstByte - 1; h < SelectedParameter.LastByte; h++)
                            {
                                deviceParameterList[index].ByteValue[h] = by[3 - substrcounter];
                                substrcounter++;
                            }
                            break;
                        // Only commas are removed, so "100,0" stores 1000 tenths, matching the
                        // read side. Empty text throws a FormatException, which reaches the
                        // caller.
                        case "ByteTekNokta":
                            by = BitConverter.GetBytes(Convert.ToInt32(data.Replace(",", string.Empty)));
                            for (int h = SelectedParameter.FirstByte - 1; h < SelectedParameter.LastByte; h++)
                            {
                                deviceParameterList[index].ByteValue[h] = by[substrcounter];
                                substrcounter++;
                            }
                            break;
                        case "ByteDecimal":
                            if (data == "")
                            data = "0";
                            string tempNumberValue = Tools.changeWithDecimalSeperator(data);
                            // The display scaling is undone with decimalPoint-2 as the power of
                            // ten, one more in high resolution as weightFormat shows it, and the
                            // result is rounded to the nearest unit.
                            var value = Math.Round(double.Parse(tempNumberValue) * Math.Pow(10, GlobalVariable.decimalPoint - 2 + (GlobalVariable.highResolution ? 1 : 0)));
                            by = BitConverter.GetBytes((int)value);

                            // With decimalPoint 4 and no high resolution, text that parses as
                            // 123.45 is multiplied by 10^2 to give 12345. That value is stored as
                            // little-endian int bytes, which weightFormat shows again as "123.45".
                            for (int h = SelectedParameter.FirstByte - 1; h < SelectedParameter.LastByte; h++)
                            {
                                deviceParameterList[index].ByteValue[h] = by[substrcounter];
                                substrcounter++;
                            }
                            break;
                        // Clears the bit numbered LastByte in the byte at FirstByte and sets it
                        // again from data, leaving the other bits alone. With byte 0x06 and
                        // LastByte 3 the mask is 4: data "0" gives 0x02 and data "1" gives 0x06.
                        case "Bit":
                            byte tempBit = deviceParameterList[index].ByteValue[SelectedParameter.FirstByte - 1];
                            byte first = (byte)(tempBit & (byte)Math.Pow(2, SelectedParameter.LastByte - 1));
                            byte second = (byte)(Math.Pow(2, SelectedParameter.LastByte - 1) * Convert.ToByte(data));
                            byte ilk = (byte)(255 - first);
                            byte ikinci = (byte)(tempBit & ilk);
                            deviceParameterList[index].ByteValue[SelectedParameter.FirstByte - 1] = (byte)(ikinci + second);
                            break;

                    }

                }

            }
        }

       
    }
}
