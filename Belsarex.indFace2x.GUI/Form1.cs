/*
 * Builds the main window of a configuration tool for a load-cell weighing device. The constructor
 * stores the device name. Form1_Load then creates three calibration records, reads settings and
 * picks a device object from GlobalVariable.deviceString. After that it localizes every control
 * from an XML language file and fills the parameter, set-point and IO grids from that device's
 * lists. Localization sends each XML section to a container control (top panel, menu strip, memory
 * tabs or main tab control), and entries named "Message" fill the shared GlobalVariable.Message
 * table that later code reads by index. Once connected, versionControl reads bytes through the
 * Modbus component to choose a version group, which decides whether parameter 511 gets a
 * three-entry value list.
 */
#region Using directives
using System;
using System.Xml;
using ModBusDll;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Belsarex.indface2x.Devices;
using Microsoft.VisualBasic.FileIO;
#endregion

namespace Belsarex.indFace2x.GUI
{
    public partial class Form1 : Form
    {
        #region Controls
        /// <summary>
        /// Designer-created controls. Their captions, and for some their Tag, are replaced at load
        /// time by FillControls, which finds each one by its Name, so a renamed control no longer
        /// receives its localized text.
        /// </summary>
        private TabControl tabC;
        private TabPage TabCalibration;
        private TabPage TabParameters;
        private TabPage TabStatus;
        private TabPage TabMemories;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuHeaderFile;
        private ToolStripMenuItem menuNew;
        private ToolStripMenuItem menuOpen;
        private ToolStripMenuItem menuSave;
        private ToolStripMenuItem menuSaveAs;
        private ToolStripSeparator menuLine;
        private ToolStripMenuItem menuExit;
        private ToolStripMenuItem menuHeaderTools;
        private ToolStripMenuItem menuConnect;
        private ToolStripMenuItem menuDisconnect;
        private ToolStripMenuItem menuConnectionSettings;
        private ToolStripMenuItem menuLanguage;
        private ToolStripMenuItem menuHeaderData;
        private ToolStripMenuItem menuWriteToInstrument;
        private ToolStripMenuItem menuReadFromInstrument;
        private ToolStripMenuItem menuHeaderBackup;
        private ToolStripMenuItem menuCreateANewBackup;
        private ToolStripMenuItem menuRecoverFromInstrument;
        private ToolStripMenuItem menuHeaderHelp;
        private Panel pnlTop;
        private StatusStrip statusStrip1;
        private Button btnNew;
        private Button btnConnect;
        private Button btnDisconnect;
        private Button btnReadFromInstrument;
        private Button btnWriteToInstrument;
        private Button btnConnection;
        private Button btnSaveAs;
        private Button btnSave;
        private Label lblDeviceNameHeader;
        private Panel pnlDisplay;
        private Label lblDisplayUnit;
        private Label lblDisplay;
        private ToolStripStatusLabel stripLblDescription;
        private Button btnOpen;
        private Button btnClearParameters;
        private Button btnDefaultParameters;
        private Button btnWriteParameters;
        private Button btnReadParameters;
        private GroupBox grpDescriptionInParameters;
        private DataGridView dgParameters;
        private ToolStripMenuItem menuLanguageChild1;
        private ToolStripMenuItem menuLanguageChild2;
        private ToolStripMenuItem menuLanguageChild3;
        private ToolStripMenuItem menuLanguageChild4;
        private Label lblDescriptionParameters;
        private GroupBox grpScaleBuild;
        private Button btnWriteScaleBuild;
        private Button btnReadScaleBuild;
        private Label lblIncrement3;
        private Label lblCapacity3;
        private Label lblCalibrationUnit;
        private ComboBox cmbIncrement3;
        private ComboBox cmbCapacity3;
        private ComboBox cmbCalibrationUnit;
        private Label lblIncrement2;
        private Label lblCapacity2;
        private Label lblApproved;
        private ComboBox cmbIncrement2;
        private ComboBox cmbCapacity2;
        private ComboBox cmbApproved;
        private Label lblIncrement1;
        private Label lblCapacity1;
        private Label lblOperationMode;
        private ComboBox cmbIncrement1;
        private ComboBox cmbCapacity1;
        private ComboBox cmbOperationMode;
        private GroupBox grpCalibrationWithTestWeight;
        private RadioButton rBtnBykCalb;
        private RadioButton rBtnSpanAdjustmentUnderLoad;
        private RadioButton rBtnSpanAdjustment;
        private RadioButton rBtnZeroAdjustment;
        private RadioButton rBtnFullCalibration;
        private Button btnStartCalibrationWithTestWeight;
        private GroupBox grpECalCalibration;
        private TextBox txtTotalLoadcellCapacity;
        private Button btnECalWizard;
        private Button btnECalWithZero;
        private Button btnWriteECal;
        private Button btnReadECal;
        private Label lblIncrementInECalUnit;
        private Label lblAverageLoadcellOutputUnit;
        private Label lblTotalLoadcellCapacityUnit;
        private Label lblPreloadInECal;
        private Label lblAverageLoadcellOutput;
        private Label lblTotalLoadcellCapacity;
        private GroupBox grpDescriptionInCalibration;
        private Label lblDescriptionCalibration;
        private GroupBox grpIOStatus;
        private GroupBox grpWeigtOrForceMode;
        private Button btnPrint;
        private Button btnClear;
        private Button btnZero;
        private Button btnTare;
        private Label lblHardwareVersionValue;
        private Label label40;
        private Label lblHardwareVersion;
        private Label lblFirmwareDateValue;
        private Label label43;
        private Label lblFirmwareDate;
        private Label lblFirmwareVersionValue;
        private Label label46;
        private Label lblFirmwareVersion;
        private Label lblModelValue;
        private Label label49;
        private Label lblModel;
        private Label lblId1Value;
        private Label label31;
        private Label lblID1Status;
        private Label lblCenterOfZeroValue;
        private Label label34;
        private Label lblCenterOfZero;
        private Label lblMotionDetectionValue;
        private Label label37;
        private Label lblMotionDetection;
        private Label lblIndicationValue;
        private Label label28;
        private Label lblIndication;
        private Label lblGrossValue;
        private Label label25;
        private Label lblActualWeight;
        private Label lblTareValue;
        private Label label22;
        private Label lblTare;
        private Label lblAcualWeightValue;
        private Label label13;
        private Label lblGross;
        private TabControl tabMemory;
        private TabPage TabMemoryID1;
        private TabPage TabMemoryID2;
        private Label lblErrorStatusValue;
        private Label label52;
        private Label lblErrorStatus;
        private Label lblId2Value;
        private Label label55;
        private Label lblID2Status;
        private Panel pnlOutInStatus;
        private Label lblSetpoint6Value;
        private Label lbl2Points6;
        private Label lblSetPointValue6;
        private Label lblSetpoint5Value;
        private Label lbl2Points5;
        private Label lblSetPointValue5;
        private Label lblSetpoint4Value;
        private Label lbl2Points4;
        private Label lblSetPointValue4;
        private Label lblSetpoint3Value;
        private Label lbl2Points3;
        private Label lblSetPointValue3;
        private Label lblSetpoint2Value;
        private Label lbl2Points2;
        private Label lblSetPointValue2;
        private Label lblSetpoint1Value;
        private Label lbl2Points1;
        private Label lblSetPointValue1;
        private Label lblOutput5;
        private Label lblInput4;
        private Label lblInput3;
        private Label lblInput2;
        private Label lblInput1;
        private Label lblOutput4;
        private Label lblOutput3;
        private Label lblOutput2;
        private Label lblOutput1;
        private PictureBox picOutput5;
        private PictureBox picInput4;
        private PictureBox picInput3;
        private PictureBox picInput2;
        private PictureBox picInput1;
        private PictureBox picOutput4;
        private PictureBox picOutput3;
        private PictureBox picOutput2;
        private PictureBox picOutput1;
        private TabPage TabMemoryID1Link;
        private TabPage TabMemoryID2Link;
        private TabPage TabMemoryPT;
        private TabPage TabMemoryAPW;
        private TabPage TabMemorySetpointW;
        private TabPage TabMemorySetpointC;
        private DataGridView IdGrid1;
        private TextBox txtId1NameMemory;
        private Label lblID1NameInTabID1Memory;
        private TabPage TabSetPoints;
        private TabPage TabGateway;
        private TextBox txtId2NameMemory;
        private Label lblID2NameInTabID2Memory;
        private Button btnWriteMemory;
        private Button btnReadMemory;
        private TextBox txtId1NameLink;
        private Label lblID1NameInTabID1LinkMemory;
        private TextBox txtId2NameLink;
        private Label lblID2NameInTabID2LinkMemory;
        private GroupBox grpInterfaceSetup;
        private DataGridView dgGateWay;
        private Button btnDefaultGateway;
        private Button btnFindOnLAN;
        private Button btnWriteGateway;
        private Button btnReadGateway;
        private GroupBox grpGatewayInformation;
        private Label lblHardwareVersionGatewayValue;
        private Label lblHardwareVersionGateway;
        private Label lblFirmwareDateGatewayValue;
        private Label lblFirmwareDateGateway;
        private Label lblFirmwareVersionGatewayValue;
        private Label lblFirmwareVersionGateway;
        private Label lblFieldBusValue;
        private Label lblFieldBus;
        private GroupBox grpDescriptionInGateway;
        private Label lblDescriptionGateWay;
        private Button btnClearSetPoint;
        private Button btnDefaultSetPoint;
        private Button btnWriteSetPoint;
        private Button btnReadSetPoint;
        private GroupBox grpDescriptionInSetPoints;
        private Label lblDescriptionSetPoint;
        private DataGridView dgSetPoint;
        private RadioButton rBtnECalCalibration;
        private RadioButton rBtnCalibrationWithTestWeight;
        private Timer timerDisplay;
        private TabPage TabPrintOut;
        private GroupBox grpEpl;
        private Button btnImport;
        private TextBox txtEplDescription;
        private TextBox txtEplTag;
        private TextBox txtEplPrinter;
        private Button btnExport;
        private RadioButton rBtnLabel;
        private GroupBox grpLabel;
        private TextBox txtHeader4;
        private TextBox txtFootnote2;
        private TextBox txtHeader3;
        private TextBox txtHeader2;
        private Label lblFootnote;
        private TextBox txtFootnote1;
        private Label lblHeader;
        private TextBox txtHeader1;
        /// <summary>
        /// Modbus component; versionControl reads the device through it, and only when
        /// _connectedToDevice is true.
        /// </summary>
        private ModBusDll.ModBusDll modBusDll1;
        private RadioButton rBtnEplPrinter;
        private TextBox txtPreloadInECal;
        private ImageList picList;
        private DataGridView dgId1Link;
        private DataGridView IdGrid2;
        private DataGridView dgId2Link;
        private DataGridView PtGrid;
        private DataGridView ApwGrid;
        private DataGridView dgSetPointW;
        private DataGridView dgSetPointC;
        private ToolStripProgressBar pBar;
        private Button btnReadHeader;
        private Button btnWriteHeader;
        private RadioButton rBtnSeqMemory;
        private RadioButton rBtnAllMemory;
        private Button btnSetMemory;
        private Button btnGetMemory;
        private ComboBox cmbParameterValues;
        private Panel pnlStatusMask;
        private Panel pnlECalWizard;
        private Label lblWizard_mV12;
        private Label lblWizard_mV11;
        private Label lblWizard_mV10;
        private Label lblWizard_mV9;
        private Label lblWizard_mV8;
        private Label lblWizard_mV7;
        private Label lblWizard_mV6;
        private Label lblWizard_mV5;
        private Label lblWizard_mV4;
        private Label lblWizard_mV3;
        private Label lblWizard_mV2;
        private Label lblWizard_mV1;
        private Label lblWizardHeader3;
        private Label lblWizardHeader2;
        private Label lblWizardHeader1;
        private TextBox txtmV12;
        private TextBox txtmV11;
        private TextBox txtmV10;
        private TextBox txtmV9;
        private TextBox txtmV8;
        private TextBox txtmV7;
        private TextBox txtmV6;
        private TextBox txtmV5;
        private TextBox txtmV4;
        private TextBox txtmV3;
        private TextBox txtmV2;
        private TextBox txtmV1;
        private Button btnWizardCancel;
        private Button btnWizardCalculate;
        private TextBox txtWizardCapacity;
        private Label lblWizardCapacity;
        private Label lblWizardUnit;
        private ComboBox cmbWizardUnit;
        private Label lblWizardQty;
        private ComboBox cmbLoadcellQty;
        private Label lblWizardHeader;
        private DateTimePicker dTime252;
        private PictureBox picNext;
        private Label lblWhichScale;
        private Panel pnlScaleRBtnS;
        private RadioButton rBtnScale3;
        private RadioButton rBtnScale2;
        private RadioButton rBtnScale1;
        private Label lblSecondUnit;
        private Label lblNet;
        private TabPage TabIO;
        private Button btnClearIO;
        private Button btnDefaultIO;
        private Button btnWriteIO;
        private Button btnReadIO;
        private GroupBox grpDescriptionInIO;
        private Label lblDescriptionIO;
        private DataGridView dgIO;
        private ToolStripMenuItem menuPrint;
        private GroupBox grpManualAnalog;
        private Button btnStartAnalogue;
        private RadioButton rBtnSpanAnalogue;
        private RadioButton rBtnZeroAnalogue;
        private Button btnFastMinusAnalogue;
        private Button btnFastPlusAnalogue;
        private GroupBox grpSlow;
        private Label lblSlow;
        private Button btnSlowMinusAnalogue;
        private Button btnSlowPlusAnalogue;
        private GroupBox grpFast;
        private Label lblFast;
        private Panel pnlDisplayRange1;
        private Panel pnlDisplayRange3;
        private Panel pnlDisplayRange2;
        private Panel pnlDisplayZero;
        private Panel pnlDisplayStability;
        private Panel panel1;
        private TextBox txtLoadCellQuantity;
        private Label lblLoadCellQuantity;
        private MaskedTextBox txtAverageLoadcellOutput;
        /// <summary>
        /// Designer container that holds the form's components.
        /// </summary>
        private IContainer components = null;
        #endregion
        #region Variables
        int _tryToChangeScaleIndex = 10;
        int _rBtnScaleIndex = 0;
        /// <summary>
        /// One CalibrationInfo per scale. The three slots stay null until Form1_Load fills them, so
        /// nothing may read them before the form has loaded.
        /// </summary>
        CalibrationInfo[] _Scale = new CalibrationInfo[3];
        /// <summary>
        /// Checked by versionControl, which returns at once while this is false.
        /// </summary>
        private bool _connectedToDevice;
        private string _deviceTextName;
        /// <summary>
        /// Default grid header captions. FillControls overwrites them when the language XML has
        /// headerColumn1GridText or headerColumn2GridText entries under ProgramStrings.
        /// </summary>
        string headerColumn1GridText = "Parameter";
        string headerColumn2GridText = "Value";
        /// <summary>
        /// Device model object. It is null until openDevice runs, and fillForm and design511 read
        /// its ParameterList without a null check, so openDevice must be called first.
        /// </summary>
        FillGlobalParameter _device = null;

        /// <summary>
        /// Fixed-size byte buffers allocated with the form: 40 and 20 bytes, then three groups of
        /// 40, 40 and 4 bytes, then three of 32 bytes. Their names are used as they stand.
        /// </summary>
        byte[] _bytes47005 = new byte[40];
        byte[] _bytes47006 = new byte[20];

        byte[] _bytes47045 = new byte[40];
        byte[] _bytes47046 = new byte[40];
        byte[] _bytes47047 = new byte[4];

        byte[] _bytes47048 = new byte[40];
        byte[] _bytes47049 = new byte[40];
        byte[] _bytes47050 = new byte[4];

        byte[] _bytes47051 = new byte[40];
        byte[] _bytes47052 = new byte[40];
        byte[] _bytes47053 = new byte[4];

        byte[] _bytes47026 = new byte[32];
        byte[] _bytes47027 = new byte[32];
        byte[] _bytes47028 = new byte[32];
        #endregion
        #region Constructor
        /// <summary>
        /// Keeps the device name for the header label that Form1_Load sets; InitializeComponent
        /// must run before any control field is used.
        /// </summary>
        public Form1(string deviceTextName)
        {
            _deviceTextName = deviceTextName;
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
        }
        #endregion
        #region Load
        /// <summary>
        /// The load steps depend on each other in order. openDevice creates _device before fillForm
        /// reads its lists. fillForm loads GlobalVariable.Message before Message[170] is converted
        /// to an int for the text box length limit, so that entry must hold a number in the
        /// language file.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //Scale calibration scope
            _Scale[0] = new CalibrationInfo();
            _Scale[1] = new CalibrationInfo();
            _Scale[2] = new CalibrationInfo();

            Text = GlobalVariable.version;
            // Puts the parameter value combo box above the grids in z-order so that it stays
            // visible over them.
            cmbParameterValues.BringToFront();
            lblDeviceNameHeader.Text = _deviceTextName;
            settingRead();
            openDevice();
            fillForm();//main function for initializing for all variables

            txtEplPrinter.MaxLength = Convert.ToInt32(GlobalVariable.Message[170]);

            // The IO and gateway pages are filled by fillForm but then removed from the tab
            // control, so the user does not see them even though their grids were populated.
            tabC.TabPages.Remove(TabIO);
            tabC.TabPages.Remove(TabGateway);
            // Sets the ECal row positions and the panel offset after localization, so the label
            // text saved in Tag is the localized text.
            eCalDesign();//ecall screen design        
        }
        /// <summary>
        /// Chooses GlobalVariable.versionGroup from byte index 5 of the device's reply. Group 2 is
        /// chosen when that byte exceeds 5 for BX23, 3 for BX24 or 2 for BX25; anything else gives
        /// group 1. For example, BX24 with data[5] = 4 gives group 2, while BX26 always gives group
        /// 1. If the reply has six bytes or fewer, versionGroup keeps its previous value, but the
        /// two redesign calls below still run.
        /// </summary>
        private void versionControl()
        {//for difference in some indFace versions.

            if (!_connectedToDevice) return;
            byte[] data = modBusDll1.CihazOkuByte(47001, 9);
            // A null reply means the read gave nothing, so the method stops without touching
            // versionGroup or the layout.
            if (data == null) return;
            if (data != null && data.Length > 5)
            {
                if ((GlobalVariable.deviceString == "BX23" && data[5] > 5) || (GlobalVariable.deviceString == "BX24" && data[5] > 3) || (GlobalVariable.deviceString == "BX25" && data[5] > 2)) GlobalVariable.versionGroup = 2;
                else GlobalVariable.versionGroup = 1;
            }
            // Re-applies the ECal layout and the parameter 511 value list so that they match the
            // group just chosen.
            eCalDesign();
            design511();
        }
        /// <summary>
        /// Only for version group 1 or lower: finds the parameter whose ParameterParNo is "511" and
        /// replaces its value list with three entries, codes "0", "1" and "2", captioned from
        /// Message[257] to Message[259]. If that parameter is absent, FindIndex returns -1 and
        /// nothing changes. Group 2 keeps the list it already has.
        /// </summary>
        private void design511()
        {
            if (GlobalVariable.versionGroup < 2)
            {
                int ecalIndex = _device.ParameterList.FindIndex(x => x.ParameterParNo == "511");
                if (ecalIndex > -1)
                {
                    Values[] ECalValue = new Values[3];
                    ECalValue[0] = new Values("0", GlobalVariable.Message[257]);
                    ECalValue[1] = new Values("1", GlobalVariable.Message[258]);
                    ECalValue[2] = new Values("2", GlobalVariable.Message[259]);
                    _device.ParameterList[ecalIndex].valueArray = ECalValue;
                }
            }
        }
        /// <summary>
        /// Can run more than once (from Form1_Load and from versionControl). On the first call the
        /// label's current text is saved in Tag, and each call restores the label from that Tag.
        /// The three rows are placed at tops 30, 65 and 100, which is 35 pixels apart, with each
        /// label, input and unit label aligned on one row.
        /// </summary>
        private void eCalDesign()
        {
            // ECAL Calibration , Preload control and upper part text position

            //stores default value: 
            if (lblTotalLoadcellCapacity.Tag == null)
                lblTotalLoadcellCapacity.Tag = lblTotalLoadcellCapacity.Text;

            // Capacity row: label, text box and unit label share one top.
            lblTotalLoadcellCapacity.Top = 30;
            txtTotalLoadcellCapacity.Top = 30;
            lblTotalLoadcellCapacityUnit.Top = 30;

            lblAverageLoadcellOutput.Top = 65;
            txtAverageLoadcellOutput.Top = 65;
            lblAverageLoadcellOutputUnit.Top = 65;

            lblPreloadInECal.Top = 100;
            txtPreloadInECal.Top = 100;
            lblIncrementInECalUnit.Top = 100;

            lblTotalLoadcellCapacity.Text = lblTotalLoadcellCapacity.Tag.ToString();
            // Pins the ECal wizard panel to a fixed left offset of 9 pixels inside its parent.
            pnlECalWizard.Left = 9;
        }
        /// <summary>
        /// Maps the device string to a device object. Any unmatched value falls to BX25; a null
        /// string also reaches default, because a C# switch on a null string takes the default
        /// branch.
        /// </summary>
        private void openDevice()
        {
            switch (GlobalVariable.deviceString)
            {
                case "BX23":
                    _device = new Belsarex.indface2x.Devices.BX23();
                    break;
                case "BX24":
                    _device = new Belsarex.indface2x.Devices.BX24();
                    break;
                case "BX25":
                    _device = new Belsarex.indface2x.Devices.BX25();
                    break;
                case "BX26":
                    _device = new Belsarex.indface2x.Devices.BX26();
                    break;
                default:
                    _device = new Belsarex.indface2x.Devices.BX25();
                    break;
            }
        }
        /// <summary>
        /// Localizes the controls first. changeDifferentParameter is then given the device object,
        /// and after that the grids are designed and filled from it. Each grid is designed before
        /// it is filled, so the rows go into the prepared layout.
        /// </summary>
        private void fillForm()
        {
            FillControls(GlobalVariable.xmlName);
            DeviceTools.changeDifferentParameter(_device);

            DesignDgParametersAndSetPoint(dgParameters);
            FillDataGrids(dgParameters, _device.ParameterList);

            DesignDgParametersAndSetPoint(dgSetPoint);
            FillDataGrids(dgSetPoint, _device.SetPointList);

            DesignDgParametersAndSetPoint(dgIO);
            FillDataGrids(dgIO, _device.IOList);

            DesignDgGateWay();
            FillDgGateWay(GlobalVariable.moduleTypeIndex);
            // Sizes the gateway grid to 22 pixels per row plus 35 for the header, capped at 275.
            // For example, 10 rows give 255 pixels, while 12 rows would give 299 and are cut to
            // 275, which leaves scrolling to the grid.
            dgGateWay.Height = dgGateWay.Rows.Count * 22 + 35;
            if (dgGateWay.Height > 275) dgGateWay.Height = 275;

            fillCalibrationCombos();
            checkLanguageChooseed();
            memoryGridsCreate();

            // Runs after FillControls, so any messages that readUnitNoString depends on are
            // already loaded.
            GlobalVariable.noUnitText = readUnitNoString();

            // These captions are set from message indices 94 and 176 of the table that
            // FillControls has just filled.
            menuExit.Text = GlobalVariable.Message[94];
            lblNet.Text = GlobalVariable.Message[176];
        }        //main function for initializing form contorols for languages

        /// <summary>
        /// Walks the top-level sections of the language XML. The file path is built from
        /// GlobalVariable.pathExe and GlobalVariable.xmlName; the xmlName argument is not used in
        /// the path. Sections are handled in this order: ProgramStrings, then menuStripLanguage,
        /// then the remaining sections, where names starting with "Parameter" and comment nodes are
        /// skipped.
        /// </summary>
        private void FillControls(string xmlName)
        {
            //for initializing the all controls according to selected language

            menuLanguage.DropDownItems.Clear();

            // XmlDocument.Load throws if the file is missing or is not well-formed XML, and
            // nothing here catches it.
            XmlDocument xmlContents = new XmlDocument();
            xmlContents.Load(GlobalVariable.pathExe + "\\" + GlobalVariable.xmlName);

            // ContainerName is reused inside the language loop to hold the menu caption. It is not
            // read again for that iteration, so the outer loop is unaffected.
            string controlName, writtenValue, ContainerName;
            XmlNode section;

            XmlNode root = xmlContents.DocumentElement;

            Control control;
            for (int i = 0; i < root.ChildNodes.Count; i++)
            {
                ContainerName = root.ChildNodes[i].LocalName;
                if (ContainerName == "ProgramStrings")
                {
                    // SelectSingleNode returns the first child with this name. If the file repeats
                    // a section name, each occurrence processes the first one again.
                    section = xmlContents.DocumentElement.SelectSingleNode(ContainerName);
                    for (int j = 0; j < section.ChildNodes.Count; j++)
                    {
                        controlName = section.ChildNodes[j].LocalName;

                        // Padding with spaces lets names shorter than the prefix be compared
                        // without Substring throwing. For example, "Tare" becomes "Tare" followed
                        // by ten spaces, which does not equal "DescriptionFor". A name like
                        // "DescriptionForbtnTare" has the prefix removed, leaving "btnTare", and
                        // its text becomes that control's Tag.
                        if ((controlName + "              ").Substring(0, 14) == "DescriptionFor")
                        {
                            writtenValue = section.ChildNodes[j].InnerText;
                            controlName = controlName.Substring(14, controlName.Length - 14);
                            // txtHeader1 is passed only as a marker. It makes FillControlNames
                            // write the text into the Tag of a control found under tabC instead of
                            // into its Text.
                            FillControlNames(writtenValue, controlName, txtHeader1);
                        }
                        else if ((controlName + "      ").Substring(0, 6) == "header")
                        {
                            if (controlName == "headerColumn1GridText")
                                headerColumn1GridText =
                                    section.ChildNodes[j].InnerText;
                            else if (controlName == "headerColumn2GridText")
                                headerColumn2GridText =
                                    section.ChildNodes[j].InnerText;
                        }
                        else if ((controlName + "      ").Substring(0, 7) == "Message")
                        {
                            GlobalVariable.Message[Convert.ToInt32(controlName.Substring(7, 3))] =
                                section.ChildNodes[j].InnerText;
                        }
                    }
                }
                else if (ContainerName == "menuStripLanguage")
                {
                    // Each language entry supplies its XML path from the LanguageXmlPath
                    // attribute, its caption from the inner text and its position as a string. The
                    // language menu was cleared at the start of this method, so reloading does not
                    // duplicate these items.
                    section = xmlContents.DocumentElement.SelectSingleNode(ContainerName);
                    for (int j = 0; j < section.ChildNodes.Count; j++)
                    {
                        writtenValue = section.ChildNodes[j].Attributes["LanguageXmlPath"].InnerText;
                        ContainerName = section.ChildNodes[j].InnerText;
                        AddLanguageToMenu(writtenValue, ContainerName, j.ToString());
                    }
                }
                else if ((ContainerName + "         ").Substring(0, 9) != "Parameter" && ContainerName != "#comment")
                {
                    section = xmlContents.DocumentElement.SelectSingleNode(ContainerName);
                    // Picks the container to search by section name. Every unlisted section name
                    // searches the main tab control, so those control names must be unique within
                    // it.
                    switch (ContainerName)
                    {
                        case "TopPanel":
                            control = pnlTop;
                            break;
                        case "menuStrip":
                            control = menuStrip1;
                            break;
                        case "TabNames":
                            control = tabMemory;
                            break;
                        default:
                            control = tabC;
                            break;
                    }
                    for (int j = 0; j < section.ChildNodes.Count; j++)
                    {
                        controlName = section.ChildNodes[j].LocalName;
                        writtenValue = section.ChildNodes[j].InnerText;
                        FillControlNames(writtenValue, controlName, control); //controlName is control. Control in control
                    }
                }
            }
        }
        /// <summary>
        /// Writes one localized string according to the container. Menu items get their Text. For
        /// the memory tabs, pages named "TabMemory" followed by anything are looked up in tabMemory
        /// and all other names in tabC. The txtHeader1 marker writes Tag instead of Text. Any other
        /// container has its named descendant's Text set. A name that matches nothing leaves the
        /// controls as they were.
        /// </summary>
        private void FillControlNames(string writtenValue, string ControlName, Control container)
        {
            if (container == menuStrip1)
            {
                ToolStripMenuItem temp = ToolsGUI.FindMenuStripControl(ControlName, menuStrip1);
                if (temp != null) temp.Text = writtenValue;
            }
            else if (container == tabMemory)
            {
                // The padding again lets short names be checked against the nine-character
                // "TabMemory" prefix without Substring throwing.
                if ((ControlName + "         ").Substring(0, 9) == "TabMemory")
                {
                    try
                    {
                        // The string indexer on TabPages returns null when no page has this key,
                        // so setting Text throws, the catch absorbs it, and the caption is left
                        // unchanged.
                        tabMemory.TabPages[ControlName].Text = writtenValue;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        // Tab pages that are not memory tabs but appear in the TabNames section
                        // are looked up in the main tab control instead.
                        tabC.TabPages[ControlName].Text = writtenValue;
                    }
                    catch
                    {
                    }
                }
            }
            else if (container == txtHeader1)
            {
                Control temp = ToolsGUI.FindControl(ControlName, tabC);
                if (temp != null) temp.Tag = writtenValue;
            }
            else
            {
                Control temp = ToolsGUI.FindControl(ControlName, container);
                if (temp != null) temp.Text = writtenValue;
            }
        }
        #endregion
        #region btnNew_Click
        /// <summary>
        /// Routes the button through menuControl with the key "new", so the button and any other
        /// caller that passes the same key share one code path.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            menuControl("new");
        }
        #endregion
    }
}
