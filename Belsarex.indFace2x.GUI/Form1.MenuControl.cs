/*
 * Runs the form's file, instrument and backup menu actions from one string-keyed dispatcher,
 * menuControl, which calls itself to build larger operations. A backup reads twelve byte buffers,
 * all instrument settings and six memory grids, then saves them. A recovery opens a file, writes
 * the settings and memory back, and then reconnects. Instrument access goes through modBusDll1,
 * and timerDisplay is stopped around bulk reads and writes and restarted afterwards.
 * GlobalVariable carries state between the steps: chooseAFile records whether a dialog was
 * confirmed, backupPath holds the chosen file, and comeFromBackup tells the write step to leave
 * the final send and the timer restart to the recovery case.
 */
namespace Belsarex.indFace2x.GUI
{
	using System;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using Belsarex.indface2x.Devices;

	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Keys are lowercase strings, and an unknown key matches no case. Composite actions call
		/// this method again with "open", "readfrominstrument", "writetoinstrument" and "connect".
		/// Any early return inside a case also skips the btnConnection update at the end of the
		/// method.
		/// </summary>
		private void menuControl(string whichButton)
		{
			switch (whichButton)
			{
				case "new":
					// Nulls the three device value lists as well as resetting the grids. Because
					// writetoinstrument writes set points and gateway data only when their lists
					// are non-null, a project reset this way skips those writes until the lists
					// are filled again.
					FillGridDefaultValues(dgParameters, 3);
					clearCalibration();
					clearPrintOut();
					FillGridDefaultValues(dgSetPoint, 3);
					FillGridDefaultValues(dgIO, 3);
					FillGridDefaultValues(dgGateWay, 3);
					clearAllMemoryGrid();
					clearMultiScaleInfos();
					_device.ParameterDeviceValuesList = null;
					_device.SetpointDeviceValuesList = null;
					_device.GatewayDeviceValuesList = null;
					break;
				case "open":
					OpenFileDialog aOpenFileDialog = new OpenFileDialog();
					aOpenFileDialog.Title = GlobalVariable.Message[86];
					aOpenFileDialog.InitialDirectory = @"c:\";
					aOpenFileDialog.Filter = "All files (*.*)|*.*|Backup files (*.stn)|*.stn";
					aOpenFileDialog.FilterIndex = 2;
					aOpenFileDialog.RestoreDirectory = true;
					// chooseAFile is global so that recoverfrombackup, which calls this case, can
					// tell afterwards whether a file was picked. A cancelled dialog leaves
					// backupPath as it was.
					GlobalVariable.chooseAFile = (aOpenFileDialog.ShowDialog() == DialogResult.OK) ? true : false;
					if (GlobalVariable.chooseAFile)
					{
						GlobalVariable.backupPath = aOpenFileDialog.FileName;
						openSavedFile();
					}
					break;
				// "save" and "saveas" run the same steps and differ only in the dialog title.
				// Neither reuses an earlier backupPath, so both ask for a file each time.
				case "save":
					SaveFileDialog SaveFileDialog = new SaveFileDialog();
					SaveFileDialog.Title = GlobalVariable.Message[87];
					SaveFileDialog.InitialDirectory = @"c:\";
					SaveFileDialog.Filter = "All files (*.*)|*.*|Backup files (*.stn)|*.stn";
					SaveFileDialog.FilterIndex = 2;
					SaveFileDialog.RestoreDirectory = true;
					GlobalVariable.chooseAFile = (SaveFileDialog.ShowDialog() == DialogResult.OK) ? true : false;
					if (GlobalVariable.chooseAFile)
					{
						GlobalVariable.backupPath = SaveFileDialog.FileName;
						saveAllToFile();
					}
					break;
				case "saveas":
					SaveFileDialog = new SaveFileDialog();
					SaveFileDialog.Title = GlobalVariable.Message[88];
					SaveFileDialog.InitialDirectory = @"c:\";
					SaveFileDialog.Filter = "All files (*.*)|*.*|Backup files (*.stn)|*.stn";
					SaveFileDialog.FilterIndex = 2;
					SaveFileDialog.RestoreDirectory = true;
					GlobalVariable.chooseAFile = (SaveFileDialog.ShowDialog() == DialogResult.OK) ? true : false;
					if (GlobalVariable.chooseAFile)
					{
						GlobalVariable.backupPath = SaveFileDialog.FileName;
						saveAllToFile();
					}
					break;
				case "connection":
					frmConnection aFrmConnection = new frmConnection();
					aFrmConnection.ShowDialog();
					break;
				case "writetoinstrument":
					// Returning here exits menuControl entirely. The display step counter is reset
					// and the timer stopped so the periodic display does not query the instrument
					// between the writes below.
					if (!_connectedToDevice) return;
					GlobalVariable.displayTimerStep = 0;
					timerDisplay.Stop();
					// On the test-weight path, the scale build is written only when
					// scaleBuildHasBlank reports no blank. Otherwise a status message is shown and
					// the rest of the write still runs without the scale build; unitRead follows
					// the scale build after a 250 ms pause.
					if (rBtnCalibrationWithTestWeight.Checked)
					{
						if (scaleBuildHasBlank())
						{
							stripLblDescription.Text = GlobalVariable.Message[217];
							Application.DoEvents();
						}
						else
						{
							capacityIncrementControl();
							writeScaleBuild();
							System.Threading.Thread.Sleep(250);
							unitRead();
						}
						System.Threading.Thread.Sleep(1000);
					}
					else
					{
						// The e-calibration path needs all three text boxes filled. The
						// non-short-circuit & evaluates all three comparisons but gives the same
						// result as &&. If any box is empty, both the multi-scale synchronisation
						// and writeECal are skipped without a message.
						if (txtTotalLoadcellCapacity.Text != "" & txtAverageLoadcellOutput.Text != "" & txtPreloadInECal.Text != "")
						{
							synchronizationMultiScale();
							lblDisplay.Text = GlobalVariable.Message[115];
							writeECal();
						}
						System.Threading.Thread.Sleep(1000);
					}
					// Parameters, and arrangementDate before them, are written only when
					// okForWriteRules passes. Title, footnote and Epl are always written, with
					// half-second pauses between blocks.
					if (okForWriteRules())
					{
						arrangementDate();
						writeParameters();
						setPointsReName();
					}
					System.Threading.Thread.Sleep(500);
					WriteTitleAndFootnote();
					System.Threading.Thread.Sleep(500);
					writeEpl();
					System.Threading.Thread.Sleep(500);
					if (_device.SetpointDeviceValuesList != null)
					{
						writeSetPoints();
						System.Threading.Thread.Sleep(500);
					}
					// IO and gateway data are written only for module type indices other than 0
					// and 6, the same test readfrominstrument uses. Each is also written only when
					// its value list is loaded.
					if (GlobalVariable.moduleTypeIndex != 0 && GlobalVariable.moduleTypeIndex != 6)
					{
						if (_device.IODeviceValuesList != null)
						{
							writeIO();
							System.Threading.Thread.Sleep(500);
						}
						if (_device.GatewayDeviceValuesList != null)
						{
							writeGateWay();
							System.Threading.Thread.Sleep(500);
						}
					}
					// During a recovery comeFromBackup is true, so the final
					// afterWriteSend0Fto47004 call and the timer restart are skipped here.
					// recoverfrombackup issues them itself after the memory writes.
					if (!GlobalVariable.comeFromBackup)
					{
						afterWriteSend0Fto47004();
						System.Threading.Thread.Sleep(1000);
						timerDisplay.Start();
					}
					break;
				case "readfrominstrument":
					if (!_connectedToDevice) return;
					timerDisplay.Stop();
					// Reads parameters, e-calibration, scale build, title and footnote, Epl and
					// set points, 200 ms apart. IO and gateway follow only for module types other
					// than 0 and 6, and the timer restarts at the end.
					readParameters();
					System.Threading.Thread.Sleep(200);
					readECal();
					System.Threading.Thread.Sleep(200);
					readScaleBuild();
					System.Threading.Thread.Sleep(200);
					readTitleAndFootnote();
					System.Threading.Thread.Sleep(200);
					readEpl();
					System.Threading.Thread.Sleep(200);
					readSetPoints();
					if (GlobalVariable.moduleTypeIndex != 0 && GlobalVariable.moduleTypeIndex != 6)
					{
						System.Threading.Thread.Sleep(200);
						readIO();
						System.Threading.Thread.Sleep(200);
						readGateWay();
					}
					timerDisplay.Start();
					break;
				case "disconnect":
					// The link is closed before the timer is stopped. With ethReConnect set, only
					// the connection flag is cleared, and the display screen, button image and
					// status text are left as they are.
					modBusDll1.Close();
					timerDisplay.Stop();
					_connectedToDevice = false;
					System.Threading.Thread.Sleep(10);
					if (!GlobalVariable.ethReConnect)
					{
						closeDisplayScreen();
						btnConnect.Image = picList.Images[4];
						lblDeviceNameHeader.ForeColor = Color.DimGray;
						stripLblDescription.Text = GlobalVariable.Message[218];
						Application.DoEvents();
					}
					break;
				case "exit":
					Close();
					break;
				case "createanewbackup":
					// The marquee bar is shown before the dialog. It is hidden and comeFromBackup
					// cleared at the end whether the file was saved or the dialog cancelled.
					pBar.Visible = true;
					pBar.Style = ProgressBarStyle.Marquee;
					SaveFileDialog = new SaveFileDialog();
					SaveFileDialog.Title = GlobalVariable.Message[87];
					SaveFileDialog.InitialDirectory = @"c:\";
					SaveFileDialog.Filter = "All files (*.*)|*.*|Backup files (*.stn)|*.stn";
					SaveFileDialog.FilterIndex = 2;
					SaveFileDialog.RestoreDirectory = true;
					GlobalVariable.chooseAFile = (SaveFileDialog.ShowDialog() == DialogResult.OK) ? true : false;
					if (GlobalVariable.chooseAFile)
					{
						timerDisplay.Stop();
						GlobalVariable.comeFromBackup = true;
						// Order matters: the twelve buffers come first, then the full settings
						// read through the recursive "readfrominstrument" call (which restarts the
						// timer), then the memory grids. backupPath is set only just before
						// saveAllToFile writes everything out.
						readGroup47045();
						menuControl("readfrominstrument");
						readAllMemoryForBackup();
						timerDisplay.Start();
						GlobalVariable.backupPath = SaveFileDialog.FileName;
						saveAllToFile();
					}
					GlobalVariable.comeFromBackup = false;
					pBar.Visible = false;
					pBar.Style = ProgressBarStyle.Blocks;
					break;
				case "recoverfrombackup":
					pBar.Visible = true;
					pBar.Style = ProgressBarStyle.Marquee;
					Application.DoEvents();
					// Set before the "open" and "writetoinstrument" calls so that the write step
					// leaves the final send and the timer restart to this case.
					GlobalVariable.comeFromBackup = true;
					lblDisplay.Text = GlobalVariable.Message[152];
					menuControl("open");
					if (GlobalVariable.chooseAFile)
					{
						timerDisplay.Stop();
						System.Threading.Thread.Sleep(100);
						menuControl("writetoinstrument");
						pBar.Visible = true;
						System.Threading.Thread.Sleep(100);
						// When jumper is false, the scale build is read again and writeGroup47045
						// writes the twelve _bytes buffers back with their current contents.
						if (!GlobalVariable.jumper)
						{
							readScaleBuild();
							System.Threading.Thread.Sleep(100);
							writeGroup47045();
						}
						writeAllMemoryToDevice();
						System.Threading.Thread.Sleep(100);
						afterWriteSend0Fto47004();
						timerDisplay.Start();
						System.Threading.Thread.Sleep(1000);
						// After the memory writes and the final send, a one-second pause precedes
						// the "connect" call, which refreshes the device name, the form and the
						// set-point labels.
						menuControl("connect");
					}
					GlobalVariable.comeFromBackup = false;
					pBar.Visible = false;
					pBar.Style = ProgressBarStyle.Blocks;
					break;
				case "connect":
					// connectionMode 2 selects SeriPort and any other value selects Ethernet. The
					// IP and serial properties are assigned in both cases.
					if (GlobalVariable.connectionMode == 2)
						modBusDll1.BaglantıTipi = ModBusDll.Baglantı.SeriPort;
					else
						modBusDll1.BaglantıTipi = ModBusDll.Baglantı.Ethernet;
					modBusDll1.Ip_No = GlobalVariable.ipNo;
					modBusDll1.Ip_Port = GlobalVariable.portNo;
					modBusDll1.ComPortName = GlobalVariable.portName;
					modBusDll1.Baudrate = GlobalVariable.baudRate;
					modBusDll1.CihazAdresi = GlobalVariable.address;
					// settings is split on '-' into data bits, parity and stop bits. For example,
					// "8-E-1" gives 8 data bits, Even parity and one stop bit, and "7-O-2" gives
					// 7, Odd and Two. Any other parity letter gives None and any other stop value
					// gives One. A string with fewer than three parts makes the indexing throw.
					string[] set = GlobalVariable.settings.Split('-');
					modBusDll1.DataBit = Convert.ToInt32(set[0]);
					switch (set[1])
					{
						case "E":
							modBusDll1.Paritys = System.IO.Ports.Parity.Even;
							break;
						case "O":
							modBusDll1.Paritys = System.IO.Ports.Parity.Odd;
							break;
						default:
							modBusDll1.Paritys = System.IO.Ports.Parity.None;
							break;
					}
					switch (set[2])
					{
						case "0":
							modBusDll1.StopBit = System.IO.Ports.StopBits.None;
							break;
						case "2":
							modBusDll1.StopBit = System.IO.Ports.StopBits.Two;
							break;
						default:
							modBusDll1.StopBit = System.IO.Ports.StopBits.One;
							break;
					}
					modBusDll1.Open();
					// Polls Durum every 10 ms until it reaches 2, at most 500 times, so about five
					// seconds. If the counter hits 500, the attempt is treated as a failed
					// connection.
					while (modBusDll1.Durum != 2 && GlobalVariable.counterWaitDllAnswer < 500)
					{
						GlobalVariable.counterWaitDllAnswer++;
						System.Threading.Thread.Sleep(10);
					}
					if (GlobalVariable.counterWaitDllAnswer != 500)
					{
						_connectedToDevice = true;
						// With ethReConnect set, the method returns right after marking the
						// connection, skipping unitRead, the UI refresh and the button update.
						if (GlobalVariable.ethReConnect) return;
						unitRead();
					}
					GlobalVariable.counterWaitDllAnswer = 0;
					if (_connectedToDevice)
					{
						btnConnect.Image = picList.Images[3];
						timerDisplay.Start();
						stripLblDescription.Text = GlobalVariable.Message[99];
						Application.DoEvents();
						// The device string is captured before findDeviceName runs. If it differs
						// afterwards, openDevice and fillForm reload the device definition and the
						// gateway tab is renamed for the module type, with any error from that
						// renaming ignored. Otherwise only the set-point grid is rebuilt from
						// SetPointList.
						string previousDeviceString = GlobalVariable.deviceString;
						System.Threading.Thread.Sleep(200);
						lblDeviceNameHeader.Text = findDeviceName();
						lblDeviceNameHeader.ForeColor = Color.Blue;
						if (previousDeviceString != GlobalVariable.deviceString)
						{
							openDevice();
							fillForm();
							try
							{
								tabC.TabPages["TabGateway"].Text = ToolsGUI.ModulName(GlobalVariable.moduleTypeIndex);
							}
							catch
							{
							}
						}
						else
						{
							DesignDgParametersAndSetPoint(dgSetPoint);
							FillDataGrids(dgSetPoint, _device.SetPointList);
						}
						// Caps the gateway grid height at 277 pixels.
						if (dgGateWay.Height > 277)
							dgGateWay.Height = 277;
						// The scale label, the next arrow and the scale radio panel are shown only
						// for a multi-scale device after a successful connect. On failure all
						// three are hidden and the link is closed.
						lblWhichScale.Visible = GlobalVariable.multiScale;
						lblWhichScale.Text = GlobalVariable.Message[153];
						setPointsReName();
					}
					else
					{
						stripLblDescription.Text = GlobalVariable.Message[98];
						Application.DoEvents();
						modBusDll1.Close();
						lblWhichScale.Visible = false;
					}
					picNext.Visible = lblWhichScale.Visible;
					pnlScaleRBtnS.Visible = lblWhichScale.Visible;
					versionControl();
					break;
			}
			// Keeps the connection-settings button enabled only while disconnected. The button is
			// left alone during an ethReConnect pass.
			if (!GlobalVariable.ethReConnect)
				btnConnection.Enabled = !_connectedToDevice;
		}

		/// <summary>
		/// Writes six memory regions in a fixed order: the two ID memories, the parameter table,
		/// application memory, then the set-point W and C grids. Each write has a status text
		/// before and after it, a 200 ms pause, and another timer stop. MemoryInfoRead runs first,
		/// and WriteMemoryIdName runs before each ID grid.
		/// </summary>
		private void writeAllMemoryToDevice()
		{
			MemoryInfoRead();
			timerDisplay.Stop();
			WriteMemoryIdName();
			stripLblDescription.Text = GlobalVariable.Message[16];
			Application.DoEvents();
			writeMemory(GlobalVariable.DeviceIdMemoryOne, IdGrid1);
			stripLblDescription.Text = GlobalVariable.Message[17];
			Application.DoEvents();
			System.Threading.Thread.Sleep(200);
			timerDisplay.Stop();
			WriteMemoryIdName();
			stripLblDescription.Text = GlobalVariable.Message[18];
			Application.DoEvents();
			writeMemory(GlobalVariable.DeviceIdMemoryTwo, IdGrid2);
			stripLblDescription.Text = GlobalVariable.Message[19];
			Application.DoEvents();
			System.Threading.Thread.Sleep(200);
			timerDisplay.Stop();
			stripLblDescription.Text = GlobalVariable.Message[20];
			Application.DoEvents();
			writeMemory(GlobalVariable.ParameterTableMemory, PtGrid);
			stripLblDescription.Text = GlobalVariable.Message[21];
			Application.DoEvents();
			System.Threading.Thread.Sleep(200);
			timerDisplay.Stop();
			stripLblDescription.Text = GlobalVariable.Message[22];
			Application.DoEvents();
			writeMemory(GlobalVariable.ApplicationWriteMemory, ApwGrid);
			stripLblDescription.Text = GlobalVariable.Message[23];
			Application.DoEvents();
			System.Threading.Thread.Sleep(200);
			timerDisplay.Stop();
			stripLblDescription.Text = GlobalVariable.Message[24];
			Application.DoEvents();
			writeMemory(GlobalVariable.setW, dgSetPointW);
			stripLblDescription.Text = GlobalVariable.Message[25];
			Application.DoEvents();
			System.Threading.Thread.Sleep(200);
			timerDisplay.Stop();
			stripLblDescription.Text = GlobalVariable.Message[26];
			Application.DoEvents();
			writeMemory(GlobalVariable.setC, dgSetPointC);
			stripLblDescription.Text = GlobalVariable.Message[27];
			Application.DoEvents();
			System.Threading.Thread.Sleep(200);
			timerDisplay.Stop();
		}

		/// <summary>
		/// Mirrors writeAllMemoryToDevice, using the same six regions and grids in the same order.
		/// Each grid is cleared before its read so old rows do not carry into the backup. Unlike
		/// the write, it does not pause between regions.
		/// </summary>
		private void readAllMemoryForBackup()
		{
			MemoryInfoRead();
			clearGrid(IdGrid1);
			ReadMemoryIdName();
			stripLblDescription.Text = GlobalVariable.Message[4];
			Application.DoEvents();
			readMemory(GlobalVariable.DeviceIdMemoryOne, IdGrid1);
			stripLblDescription.Text = GlobalVariable.Message[5];
			Application.DoEvents();
			timerDisplay.Stop();
			clearGrid(IdGrid2);
			ReadMemoryIdName();
			stripLblDescription.Text = GlobalVariable.Message[6];
			Application.DoEvents();
			readMemory(GlobalVariable.DeviceIdMemoryTwo, IdGrid2);
			stripLblDescription.Text = GlobalVariable.Message[7];
			Application.DoEvents();
			timerDisplay.Stop();
			clearGrid(PtGrid);
			stripLblDescription.Text = GlobalVariable.Message[8];
			Application.DoEvents();
			readMemory(GlobalVariable.ParameterTableMemory, PtGrid);
			stripLblDescription.Text = GlobalVariable.Message[9];
			Application.DoEvents();
			timerDisplay.Stop();
			clearGrid(ApwGrid);
			stripLblDescription.Text = GlobalVariable.Message[10];
			Application.DoEvents();
			readMemory(GlobalVariable.ApplicationWriteMemory, ApwGrid);
			stripLblDescription.Text = GlobalVariable.Message[11];
			Application.DoEvents();
			timerDisplay.Stop();
			clearGrid(dgSetPointW);
			stripLblDescription.Text = GlobalVariable.Message[12];
			Application.DoEvents();
			readMemory(GlobalVariable.setW, dgSetPointW);
			stripLblDescription.Text = GlobalVariable.Message[13];
			Application.DoEvents();
			timerDisplay.Stop();
			clearGrid(dgSetPointC);
			stripLblDescription.Text = GlobalVariable.Message[14];
			Application.DoEvents();
			readMemory(GlobalVariable.setC, dgSetPointC);
			stripLblDescription.Text = GlobalVariable.Message[15];
			Application.DoEvents();
			timerDisplay.Stop();
		}

		/// <summary>
		/// Reads parameters "311" and "312" from the instrument and uses them to choose the
		/// comma-separated set-point names shown across the grids and labels. It returns at once
		/// when disconnected and does nothing when "311" is not in ParameterList.
		/// </summary>
		private void setPointsReName()
		{
			if (!_connectedToDevice) return;
			byte[] retBytes;
			int indexSetPointType = _device.ParameterList.FindIndex(x => x.ParameterParNo == "311");
			int indexSetPointSP1 = _device.ParameterList.FindIndex(x => x.ParameterParNo == "312");
			int setPointType = 0;
			int setPointSP1 = 0;
			if (indexSetPointType > -1)
			{
				// The value is the byte at FirstByte + 2 of the raw reply; for example, FirstByte
				// 1 reads retBytes[3]. A null reply, or one not longer than WordSize, leaves the
				// value at 0. When both parameters share a DeviceAdd, one read serves both.
				retBytes = modBusDll1.CihazOkuByte(_device.ParameterList[indexSetPointType].DeviceAdd, _device.ParameterList[indexSetPointType].WordSize);
				if (retBytes != null && retBytes.Length > _device.ParameterList[indexSetPointType].WordSize)
				{
					setPointType = retBytes[_device.ParameterList[indexSetPointType].FirstByte + 2];
					if (_device.ParameterList[indexSetPointType].DeviceAdd == _device.ParameterList[indexSetPointSP1].DeviceAdd)
						setPointSP1 = retBytes[_device.ParameterList[indexSetPointSP1].FirstByte + 2];
					else
					{
						retBytes = modBusDll1.CihazOkuByte(_device.ParameterList[indexSetPointSP1].DeviceAdd, _device.ParameterList[indexSetPointSP1].WordSize);
						if (retBytes != null && retBytes.Length > _device.ParameterList[indexSetPointSP1].WordSize)
						{
							setPointSP1 = retBytes[_device.ParameterList[indexSetPointSP1].FirstByte + 2];
						}
					}
				}
				string[] whichSetPoint, whichMemoryTab;
				// The name list is Message[182 + type*3 + SP1]. For example, type 1 with SP1 2
				// gives Message[187], and type 2 with SP1 0 gives Message[188]. A type of 0,
				// including after a failed read, falls back to Message[194] for the names and
				// Message[195] for the tab titles.
				if (setPointType > 0)
				{
					whichSetPoint = GlobalVariable.Message[182 + setPointType * 3 + setPointSP1].Split(',');
					whichMemoryTab = GlobalVariable.Message[196].Split(',');
				}
				else
				{
					whichSetPoint = GlobalVariable.Message[194].Split(',');
					whichMemoryTab = GlobalVariable.Message[195].Split(',');
				}
				TabMemorySetpointW.Text = whichMemoryTab[0];
				TabMemorySetpointC.Text = whichMemoryTab[1];
				// The number of names decides how many set points are visible: more than four
				// shows the fifth and more than five shows the sixth, in both memory grids, the
				// labels and the dgSetPoint rows. If accessing column 6 throws, the exception is
				// swallowed and the method carries on.
				dgSetPointW.Columns[5].Visible = whichSetPoint.Count() > 4;
				dgSetPointC.Columns[5].Visible = whichSetPoint.Count() > 4;
				try
				{
					dgSetPointW.Columns[6].Visible = whichSetPoint.Count() > 5;
					dgSetPointC.Columns[6].Visible = whichSetPoint.Count() > 5;
				}
				catch { }
				// The current cell is cleared first because DataGridView will not hide the row
				// that holds the current cell.
				dgSetPoint.CurrentCell = null;
				lblSetPointValue5.Visible = whichSetPoint.Count() > 4;
				lblSetpoint5Value.Visible = whichSetPoint.Count() > 4;
				lbl2Points5.Visible = whichSetPoint.Count() > 4;
				dgSetPoint.Rows[5].Visible = whichSetPoint.Count() > 4;
				lblSetPointValue6.Visible = whichSetPoint.Count() > 5;
				lblSetpoint6Value.Visible = whichSetPoint.Count() > 5;
				lbl2Points6.Visible = whichSetPoint.Count() > 5;
				dgSetPoint.Rows[6].Visible = whichSetPoint.Count() > 5;
				try
				{
					// Names are applied in order to the grid headers, dgSetPoint column 1 and the
					// labels. With only four or five names, indexing past the end throws, and the
					// catch keeps the assignments already made.
					dgSetPointW.Columns[1].HeaderText = whichSetPoint[0];
					dgSetPointC.Columns[1].HeaderText = whichSetPoint[0];
					dgSetPoint[1, 1].Value = whichSetPoint[0];
					lblSetPointValue1.Text = whichSetPoint[0];
					dgSetPointW.Columns[2].HeaderText = whichSetPoint[1];
					dgSetPointC.Columns[2].HeaderText = whichSetPoint[1];
					dgSetPoint[1, 2].Value = whichSetPoint[1];
					lblSetPointValue2.Text = whichSetPoint[1];
					dgSetPointW.Columns[3].HeaderText = whichSetPoint[2];
					dgSetPointC.Columns[3].HeaderText = whichSetPoint[2];
					dgSetPoint[1, 3].Value = whichSetPoint[2];
					lblSetPointValue3.Text = whichSetPoint[2];
					dgSetPointW.Columns[4].HeaderText = whichSetPoint[3];
					dgSetPointC.Columns[4].HeaderText = whichSetPoint[3];
					dgSetPoint[1, 4].Value = whichSetPoint[3];
					lblSetPointValue4.Text = whichSetPoint[3];
					dgSetPointW.Columns[5].HeaderText = whichSetPoint[4];
					dgSetPointC.Columns[5].HeaderText = whichSetPoint[4];
					dgSetPoint[1, 5].Value = whichSetPoint[4];
					lblSetPointValue5.Text = whichSetPoint[4];
					dgSetPointW.Columns[6].HeaderText = whichSetPoint[5];
					dgSetPointC.Columns[6].HeaderText = whichSetPoint[5];
					dgSetPoint[1, 6].Value = whichSetPoint[5];
					lblSetPointValue6.Text = whichSetPoint[5];
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Writes the twelve _bytes buffers to addresses parsed from Message[156] through
		/// Message[167], 10 ms apart. The word counts (20, 20, 2 three times, then 16 three times)
		/// match readGroup47045, so each buffer goes back to the address it was read from.
		/// </summary>
		private void writeGroup47045()
		{
			string dllMessage = modBusDll1.CihazYaz(Convert.ToInt32(GlobalVariable.Message[156]), 20, _bytes47045);
			System.Threading.Thread.Sleep(10);
			dllMessage = modBusDll1.CihazYaz(Convert.ToInt32(GlobalVariable.Message[157]), 20, _bytes47046);
			System.Threading.Thread.Sleep(10);
			dllMessage = modBusDll1.CihazYaz(Convert.ToInt32(GlobalVariable.Message[158]), 2, _bytes47047);
			System.Threading.Thread.Sleep(10);
			dllMessage = modBusDll1.CihazYaz(Convert.ToInt32(GlobalVariable.Message[159]), 20, _bytes47048);
			System.Threading.Thread.Sleep(10);
			dllMessage = modBusDll1.CihazYaz(Convert.ToInt32(GlobalVariable.Message[160]), 20, _bytes47049);
			System.Threading.Thread.Sleep(10);
			dllMessage = modBusDll1.CihazYaz(Convert.ToInt32(GlobalVariable.Message[161]), 2, _bytes47050);
			System.Threading.Thread.Sleep(10);
			dllMessage = modBusDll1.CihazYaz(Convert.ToInt32(GlobalVariable.Message[162]), 20, _bytes47051);
			System.Threading.Thread.Sleep(10);
			dllMessage = modBusDll1.CihazYaz(Convert.ToInt32(GlobalVariable.Message[163]), 20, _bytes47052);
			System.Threading.Thread.Sleep(10);
			dllMessage = modBusDll1.CihazYaz(Convert.ToInt32(GlobalVariable.Message[164]), 2, _bytes47053);
			System.Threading.Thread.Sleep(10);
			dllMessage = modBusDll1.CihazYaz(Convert.ToInt32(GlobalVariable.Message[165]), 16, _bytes47026);
			System.Threading.Thread.Sleep(10);
			dllMessage = modBusDll1.CihazYaz(Convert.ToInt32(GlobalVariable.Message[166]), 16, _bytes47027);
			System.Threading.Thread.Sleep(10);
			dllMessage = modBusDll1.CihazYaz(Convert.ToInt32(GlobalVariable.Message[167]), 16, _bytes47028);
		}

		/// <summary>
		/// Fills the twelve buffers from the same addresses and word counts that writeGroup47045
		/// uses. A failed read still yields a zero-filled array of full size.
		/// </summary>
		private void readGroup47045()
		{
			_bytes47045 = read47045s(Convert.ToInt32(GlobalVariable.Message[156]), 20);
			_bytes47046 = read47045s(Convert.ToInt32(GlobalVariable.Message[157]), 20);
			_bytes47047 = read47045s(Convert.ToInt32(GlobalVariable.Message[158]), 2);
			_bytes47048 = read47045s(Convert.ToInt32(GlobalVariable.Message[159]), 20);
			_bytes47049 = read47045s(Convert.ToInt32(GlobalVariable.Message[160]), 20);
			_bytes47050 = read47045s(Convert.ToInt32(GlobalVariable.Message[161]), 2);
			_bytes47051 = read47045s(Convert.ToInt32(GlobalVariable.Message[162]), 20);
			_bytes47052 = read47045s(Convert.ToInt32(GlobalVariable.Message[163]), 20);
			_bytes47053 = read47045s(Convert.ToInt32(GlobalVariable.Message[164]), 2);
			_bytes47026 = read47045s(Convert.ToInt32(GlobalVariable.Message[165]), 16);
			_bytes47027 = read47045s(Convert.ToInt32(GlobalVariable.Message[166]), 16);
			_bytes47028 = read47045s(Convert.ToInt32(GlobalVariable.Message[167]), 16);
		}

		/// <summary>
		/// Reads wordCount words and returns exactly wordCount*2 data bytes, zero-filled on
		/// failure. The first 3 reply bytes are skipped. A reply longer than 5 bytes but shorter
		/// than 3 + wordCount*2 makes Array.Copy throw.
		/// </summary>
		private byte[] read47045s(int adres, int wordCount)
		{
			byte[] bytes = modBusDll1.CihazOkuByte(adres, wordCount);
			byte[] readBytes = new byte[wordCount * 2];
			Array.Clear(readBytes, 0, wordCount * 2);
			// For example, wordCount 20 copies 40 bytes starting at offset 3, so the reply must be
			// at least 43 bytes long.
			if (bytes != null && bytes.Length > 5)
				Array.Copy(bytes, 3, readBytes, 0, wordCount * 2);
			return readBytes;
		}

		/// <summary>
		/// Blanks every text field of the first three _Scale entries, so _Scale must hold at least
		/// three items.
		/// </summary>
		private void clearMultiScaleInfos()
		{
			for (int i = 0; i < 3; i++)
			{
				_Scale[i].OperationMode = "";
				_Scale[i].Approved = "";
				_Scale[i].Unit = "";
				_Scale[i].Capacity1 = "";
				_Scale[i].Increment1 = "";
				_Scale[i].Capacity2 = "";
				_Scale[i].Increment2 = "";
				_Scale[i].Capacity3 = "";
				_Scale[i].Increment3 = "";
				_Scale[i].TotalLoadcellCapacity = "";
				_Scale[i].AverageLoadcellOutput = "";
				_Scale[i].PreloadInECal = "";
			}
		}
	}
}
