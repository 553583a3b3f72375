namespace Belsarex.indFace2x.GUI
{
    partial class Form1
    {
        /// <summary>
        /// Creates every control and component of the form, sets what the later parts leave out,
        /// then runs the designer parts in order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabC = new System.Windows.Forms.TabControl();
            this.TabCalibration = new System.Windows.Forms.TabPage();
            this.TabParameters = new System.Windows.Forms.TabPage();
            this.TabStatus = new System.Windows.Forms.TabPage();
            this.TabMemories = new System.Windows.Forms.TabPage();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuHeaderFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLine = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHeaderTools = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDisconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConnectionSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHeaderData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWriteToInstrument = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReadFromInstrument = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHeaderBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCreateANewBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRecoverFromInstrument = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHeaderHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.btnReadFromInstrument = new System.Windows.Forms.Button();
            this.btnWriteToInstrument = new System.Windows.Forms.Button();
            this.btnConnection = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblDeviceNameHeader = new System.Windows.Forms.Label();
            this.pnlDisplay = new System.Windows.Forms.Panel();
            this.lblDisplayUnit = new System.Windows.Forms.Label();
            this.lblDisplay = new System.Windows.Forms.Label();
            this.stripLblDescription = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnClearParameters = new System.Windows.Forms.Button();
            this.btnDefaultParameters = new System.Windows.Forms.Button();
            this.btnWriteParameters = new System.Windows.Forms.Button();
            this.btnReadParameters = new System.Windows.Forms.Button();
            this.grpDescriptionInParameters = new System.Windows.Forms.GroupBox();
            this.dgParameters = new System.Windows.Forms.DataGridView();
            this.menuLanguageChild1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLanguageChild2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLanguageChild3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLanguageChild4 = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDescriptionParameters = new System.Windows.Forms.Label();
            this.grpScaleBuild = new System.Windows.Forms.GroupBox();
            this.btnWriteScaleBuild = new System.Windows.Forms.Button();
            this.btnReadScaleBuild = new System.Windows.Forms.Button();
            this.lblIncrement3 = new System.Windows.Forms.Label();
            this.lblCapacity3 = new System.Windows.Forms.Label();
            this.lblCalibrationUnit = new System.Windows.Forms.Label();
            this.cmbIncrement3 = new System.Windows.Forms.ComboBox();
            this.cmbCapacity3 = new System.Windows.Forms.ComboBox();
            this.cmbCalibrationUnit = new System.Windows.Forms.ComboBox();
            this.lblIncrement2 = new System.Windows.Forms.Label();
            this.lblCapacity2 = new System.Windows.Forms.Label();
            this.lblApproved = new System.Windows.Forms.Label();
            this.cmbIncrement2 = new System.Windows.Forms.ComboBox();
            this.cmbCapacity2 = new System.Windows.Forms.ComboBox();
            this.cmbApproved = new System.Windows.Forms.ComboBox();
            this.lblIncrement1 = new System.Windows.Forms.Label();
            this.lblCapacity1 = new System.Windows.Forms.Label();
            this.lblOperationMode = new System.Windows.Forms.Label();
            this.cmbIncrement1 = new System.Windows.Forms.ComboBox();
            this.cmbCapacity1 = new System.Windows.Forms.ComboBox();
            this.cmbOperationMode = new System.Windows.Forms.ComboBox();
            this.grpCalibrationWithTestWeight = new System.Windows.Forms.GroupBox();
            this.rBtnBykCalb = new System.Windows.Forms.RadioButton();
            this.rBtnSpanAdjustmentUnderLoad = new System.Windows.Forms.RadioButton();
            this.rBtnSpanAdjustment = new System.Windows.Forms.RadioButton();
            this.rBtnZeroAdjustment = new System.Windows.Forms.RadioButton();
            this.rBtnFullCalibration = new System.Windows.Forms.RadioButton();
            this.btnStartCalibrationWithTestWeight = new System.Windows.Forms.Button();
            this.grpECalCalibration = new System.Windows.Forms.GroupBox();
            this.txtTotalLoadcellCapacity = new System.Windows.Forms.TextBox();
            this.btnECalWizard = new System.Windows.Forms.Button();
            this.btnECalWithZero = new System.Windows.Forms.Button();
            this.btnWriteECal = new System.Windows.Forms.Button();
            this.btnReadECal = new System.Windows.Forms.Button();
            this.lblIncrementInECalUnit = new System.Windows.Forms.Label();
            this.lblAverageLoadcellOutputUnit = new System.Windows.Forms.Label();
            this.lblTotalLoadcellCapacityUnit = new System.Windows.Forms.Label();
            this.lblPreloadInECal = new System.Windows.Forms.Label();
            this.lblAverageLoadcellOutput = new System.Windows.Forms.Label();
            this.lblTotalLoadcellCapacity = new System.Windows.Forms.Label();
            this.grpDescriptionInCalibration = new System.Windows.Forms.GroupBox();
            this.lblDescriptionCalibration = new System.Windows.Forms.Label();
            this.grpIOStatus = new System.Windows.Forms.GroupBox();
            this.grpWeigtOrForceMode = new System.Windows.Forms.GroupBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnZero = new System.Windows.Forms.Button();
            this.btnTare = new System.Windows.Forms.Button();
            this.lblHardwareVersionValue = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lblHardwareVersion = new System.Windows.Forms.Label();
            this.lblFirmwareDateValue = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.lblFirmwareDate = new System.Windows.Forms.Label();
            this.lblFirmwareVersionValue = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.lblModelValue = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblId1Value = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lblID1Status = new System.Windows.Forms.Label();
            this.lblCenterOfZeroValue = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lblCenterOfZero = new System.Windows.Forms.Label();
            this.lblMotionDetectionValue = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.lblMotionDetection = new System.Windows.Forms.Label();
            this.lblIndicationValue = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblIndication = new System.Windows.Forms.Label();
            this.lblGrossValue = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblActualWeight = new System.Windows.Forms.Label();
            this.lblTareValue = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblTare = new System.Windows.Forms.Label();
            this.lblAcualWeightValue = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblGross = new System.Windows.Forms.Label();
            this.tabMemory = new System.Windows.Forms.TabControl();
            this.TabMemoryID1 = new System.Windows.Forms.TabPage();
            this.TabMemoryID2 = new System.Windows.Forms.TabPage();
            this.lblErrorStatusValue = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.lblErrorStatus = new System.Windows.Forms.Label();
            this.lblId2Value = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.lblID2Status = new System.Windows.Forms.Label();
            this.pnlOutInStatus = new System.Windows.Forms.Panel();
            this.lblSetpoint6Value = new System.Windows.Forms.Label();
            this.lbl2Points6 = new System.Windows.Forms.Label();
            this.lblSetPointValue6 = new System.Windows.Forms.Label();
            this.lblSetpoint5Value = new System.Windows.Forms.Label();
            this.lbl2Points5 = new System.Windows.Forms.Label();
            this.lblSetPointValue5 = new System.Windows.Forms.Label();
            this.lblSetpoint4Value = new System.Windows.Forms.Label();
            this.lbl2Points4 = new System.Windows.Forms.Label();
            this.lblSetPointValue4 = new System.Windows.Forms.Label();
            this.lblSetpoint3Value = new System.Windows.Forms.Label();
            this.lbl2Points3 = new System.Windows.Forms.Label();
            this.lblSetPointValue3 = new System.Windows.Forms.Label();
            this.lblSetpoint2Value = new System.Windows.Forms.Label();
            this.lbl2Points2 = new System.Windows.Forms.Label();
            this.lblSetPointValue2 = new System.Windows.Forms.Label();
            this.lblSetpoint1Value = new System.Windows.Forms.Label();
            this.lbl2Points1 = new System.Windows.Forms.Label();
            this.lblSetPointValue1 = new System.Windows.Forms.Label();
            this.lblOutput5 = new System.Windows.Forms.Label();
            this.lblInput4 = new System.Windows.Forms.Label();
            this.lblInput3 = new System.Windows.Forms.Label();
            this.lblInput2 = new System.Windows.Forms.Label();
            this.lblInput1 = new System.Windows.Forms.Label();
            this.lblOutput4 = new System.Windows.Forms.Label();
            this.lblOutput3 = new System.Windows.Forms.Label();
            this.lblOutput2 = new System.Windows.Forms.Label();
            this.lblOutput1 = new System.Windows.Forms.Label();
            this.picOutput5 = new System.Windows.Forms.PictureBox();
            this.picInput4 = new System.Windows.Forms.PictureBox();
            this.picInput3 = new System.Windows.Forms.PictureBox();
            this.picInput2 = new System.Windows.Forms.PictureBox();
            this.picInput1 = new System.Windows.Forms.PictureBox();
            this.picOutput4 = new System.Windows.Forms.PictureBox();
            this.picOutput3 = new System.Windows.Forms.PictureBox();
            this.picOutput2 = new System.Windows.Forms.PictureBox();
            this.picOutput1 = new System.Windows.Forms.PictureBox();
            this.TabMemoryID1Link = new System.Windows.Forms.TabPage();
            this.TabMemoryID2Link = new System.Windows.Forms.TabPage();
            this.TabMemoryPT = new System.Windows.Forms.TabPage();
            this.TabMemoryAPW = new System.Windows.Forms.TabPage();
            this.TabMemorySetpointW = new System.Windows.Forms.TabPage();
            this.TabMemorySetpointC = new System.Windows.Forms.TabPage();
            this.IdGrid1 = new System.Windows.Forms.DataGridView();
            this.txtId1NameMemory = new System.Windows.Forms.TextBox();
            this.lblID1NameInTabID1Memory = new System.Windows.Forms.Label();
            this.TabSetPoints = new System.Windows.Forms.TabPage();
            this.TabGateway = new System.Windows.Forms.TabPage();
            this.txtId2NameMemory = new System.Windows.Forms.TextBox();
            this.lblID2NameInTabID2Memory = new System.Windows.Forms.Label();
            this.btnWriteMemory = new System.Windows.Forms.Button();
            this.btnReadMemory = new System.Windows.Forms.Button();
            this.txtId1NameLink = new System.Windows.Forms.TextBox();
            this.lblID1NameInTabID1LinkMemory = new System.Windows.Forms.Label();
            this.txtId2NameLink = new System.Windows.Forms.TextBox();
            this.lblID2NameInTabID2LinkMemory = new System.Windows.Forms.Label();
            this.grpInterfaceSetup = new System.Windows.Forms.GroupBox();
            this.dgGateWay = new System.Windows.Forms.DataGridView();
            this.btnDefaultGateway = new System.Windows.Forms.Button();
            this.btnFindOnLAN = new System.Windows.Forms.Button();
            this.btnWriteGateway = new System.Windows.Forms.Button();
            this.btnReadGateway = new System.Windows.Forms.Button();
            this.grpGatewayInformation = new System.Windows.Forms.GroupBox();
            this.lblHardwareVersionGatewayValue = new System.Windows.Forms.Label();
            this.lblHardwareVersionGateway = new System.Windows.Forms.Label();
            this.lblFirmwareDateGatewayValue = new System.Windows.Forms.Label();
            this.lblFirmwareDateGateway = new System.Windows.Forms.Label();
            this.lblFirmwareVersionGatewayValue = new System.Windows.Forms.Label();
            this.lblFirmwareVersionGateway = new System.Windows.Forms.Label();
            this.lblFieldBusValue = new System.Windows.Forms.Label();
            this.lblFieldBus = new System.Windows.Forms.Label();
            this.grpDescriptionInGateway = new System.Windows.Forms.GroupBox();
            this.lblDescriptionGateWay = new System.Windows.Forms.Label();
            this.btnClearSetPoint = new System.Windows.Forms.Button();
            this.btnDefaultSetPoint = new System.Windows.Forms.Button();
            this.btnWriteSetPoint = new System.Windows.Forms.Button();
            this.btnReadSetPoint = new System.Windows.Forms.Button();
            this.grpDescriptionInSetPoints = new System.Windows.Forms.GroupBox();
            this.lblDescriptionSetPoint = new System.Windows.Forms.Label();
            this.dgSetPoint = new System.Windows.Forms.DataGridView();
            this.rBtnECalCalibration = new System.Windows.Forms.RadioButton();
            this.rBtnCalibrationWithTestWeight = new System.Windows.Forms.RadioButton();
            this.timerDisplay = new System.Windows.Forms.Timer(this.components);
            this.TabPrintOut = new System.Windows.Forms.TabPage();
            this.grpEpl = new System.Windows.Forms.GroupBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.txtEplDescription = new System.Windows.Forms.TextBox();
            this.txtEplTag = new System.Windows.Forms.TextBox();
            this.txtEplPrinter = new System.Windows.Forms.TextBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.rBtnLabel = new System.Windows.Forms.RadioButton();
            this.grpLabel = new System.Windows.Forms.GroupBox();
            this.txtHeader4 = new System.Windows.Forms.TextBox();
            this.txtFootnote2 = new System.Windows.Forms.TextBox();
            this.txtHeader3 = new System.Windows.Forms.TextBox();
            this.txtHeader2 = new System.Windows.Forms.TextBox();
            this.lblFootnote = new System.Windows.Forms.Label();
            this.txtFootnote1 = new System.Windows.Forms.TextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader1 = new System.Windows.Forms.TextBox();
            this.modBusDll1 = new ModBusDll.ModBusDll();
            this.rBtnEplPrinter = new System.Windows.Forms.RadioButton();
            this.txtPreloadInECal = new System.Windows.Forms.TextBox();
            this.picList = new System.Windows.Forms.ImageList(this.components);
            this.dgId1Link = new System.Windows.Forms.DataGridView();
            this.IdGrid2 = new System.Windows.Forms.DataGridView();
            this.dgId2Link = new System.Windows.Forms.DataGridView();
            this.PtGrid = new System.Windows.Forms.DataGridView();
            this.ApwGrid = new System.Windows.Forms.DataGridView();
            this.dgSetPointW = new System.Windows.Forms.DataGridView();
            this.dgSetPointC = new System.Windows.Forms.DataGridView();
            this.pBar = new System.Windows.Forms.ToolStripProgressBar();
            this.btnReadHeader = new System.Windows.Forms.Button();
            this.btnWriteHeader = new System.Windows.Forms.Button();
            this.rBtnSeqMemory = new System.Windows.Forms.RadioButton();
            this.rBtnAllMemory = new System.Windows.Forms.RadioButton();
            this.btnSetMemory = new System.Windows.Forms.Button();
            this.btnGetMemory = new System.Windows.Forms.Button();
            this.cmbParameterValues = new System.Windows.Forms.ComboBox();
            this.pnlStatusMask = new System.Windows.Forms.Panel();
            this.pnlECalWizard = new System.Windows.Forms.Panel();
            this.lblWizard_mV12 = new System.Windows.Forms.Label();
            this.lblWizard_mV11 = new System.Windows.Forms.Label();
            this.lblWizard_mV10 = new System.Windows.Forms.Label();
            this.lblWizard_mV9 = new System.Windows.Forms.Label();
            this.lblWizard_mV8 = new System.Windows.Forms.Label();
            this.lblWizard_mV7 = new System.Windows.Forms.Label();
            this.lblWizard_mV6 = new System.Windows.Forms.Label();
            this.lblWizard_mV5 = new System.Windows.Forms.Label();
            this.lblWizard_mV4 = new System.Windows.Forms.Label();
            this.lblWizard_mV3 = new System.Windows.Forms.Label();
            this.lblWizard_mV2 = new System.Windows.Forms.Label();
            this.lblWizard_mV1 = new System.Windows.Forms.Label();
            this.lblWizardHeader3 = new System.Windows.Forms.Label();
            this.lblWizardHeader2 = new System.Windows.Forms.Label();
            this.lblWizardHeader1 = new System.Windows.Forms.Label();
            this.txtmV12 = new System.Windows.Forms.TextBox();
            this.txtmV11 = new System.Windows.Forms.TextBox();
            this.txtmV10 = new System.Windows.Forms.TextBox();
            this.txtmV9 = new System.Windows.Forms.TextBox();
            this.txtmV8 = new System.Windows.Forms.TextBox();
            this.txtmV7 = new System.Windows.Forms.TextBox();
            this.txtmV6 = new System.Windows.Forms.TextBox();
            this.txtmV5 = new System.Windows.Forms.TextBox();
            this.txtmV4 = new System.Windows.Forms.TextBox();
            this.txtmV3 = new System.Windows.Forms.TextBox();
            this.txtmV2 = new System.Windows.Forms.TextBox();
            this.txtmV1 = new System.Windows.Forms.TextBox();
            this.btnWizardCancel = new System.Windows.Forms.Button();
            this.btnWizardCalculate = new System.Windows.Forms.Button();
            this.txtWizardCapacity = new System.Windows.Forms.TextBox();
            this.lblWizardCapacity = new System.Windows.Forms.Label();
            this.lblWizardUnit = new System.Windows.Forms.Label();
            this.cmbWizardUnit = new System.Windows.Forms.ComboBox();
            this.lblWizardQty = new System.Windows.Forms.Label();
            this.cmbLoadcellQty = new System.Windows.Forms.ComboBox();
            this.lblWizardHeader = new System.Windows.Forms.Label();
            this.dTime252 = new System.Windows.Forms.DateTimePicker();
            this.picNext = new System.Windows.Forms.PictureBox();
            this.lblWhichScale = new System.Windows.Forms.Label();
            this.pnlScaleRBtnS = new System.Windows.Forms.Panel();
            this.rBtnScale3 = new System.Windows.Forms.RadioButton();
            this.rBtnScale2 = new System.Windows.Forms.RadioButton();
            this.rBtnScale1 = new System.Windows.Forms.RadioButton();
            this.lblSecondUnit = new System.Windows.Forms.Label();
            this.lblNet = new System.Windows.Forms.Label();
            this.TabIO = new System.Windows.Forms.TabPage();
            this.btnClearIO = new System.Windows.Forms.Button();
            this.btnDefaultIO = new System.Windows.Forms.Button();
            this.btnWriteIO = new System.Windows.Forms.Button();
            this.btnReadIO = new System.Windows.Forms.Button();
            this.grpDescriptionInIO = new System.Windows.Forms.GroupBox();
            this.lblDescriptionIO = new System.Windows.Forms.Label();
            this.dgIO = new System.Windows.Forms.DataGridView();
            this.menuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.grpManualAnalog = new System.Windows.Forms.GroupBox();
            this.btnStartAnalogue = new System.Windows.Forms.Button();
            this.rBtnSpanAnalogue = new System.Windows.Forms.RadioButton();
            this.rBtnZeroAnalogue = new System.Windows.Forms.RadioButton();
            this.btnFastMinusAnalogue = new System.Windows.Forms.Button();
            this.btnFastPlusAnalogue = new System.Windows.Forms.Button();
            this.grpSlow = new System.Windows.Forms.GroupBox();
            this.lblSlow = new System.Windows.Forms.Label();
            this.btnSlowMinusAnalogue = new System.Windows.Forms.Button();
            this.btnSlowPlusAnalogue = new System.Windows.Forms.Button();
            this.grpFast = new System.Windows.Forms.GroupBox();
            this.lblFast = new System.Windows.Forms.Label();
            this.pnlDisplayRange1 = new System.Windows.Forms.Panel();
            this.pnlDisplayRange3 = new System.Windows.Forms.Panel();
            this.pnlDisplayRange2 = new System.Windows.Forms.Panel();
            this.pnlDisplayZero = new System.Windows.Forms.Panel();
            this.pnlDisplayStability = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtLoadCellQuantity = new System.Windows.Forms.TextBox();
            this.lblLoadCellQuantity = new System.Windows.Forms.Label();
            this.txtAverageLoadcellOutput = new System.Windows.Forms.MaskedTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ApwGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IdGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IdGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PtGrid)).BeginInit();
            this.TabCalibration.SuspendLayout();
            this.TabGateway.SuspendLayout();
            this.TabIO.SuspendLayout();
            this.TabMemories.SuspendLayout();
            this.TabMemoryAPW.SuspendLayout();
            this.TabMemoryID1.SuspendLayout();
            this.TabMemoryID1Link.SuspendLayout();
            this.TabMemoryID2.SuspendLayout();
            this.TabMemoryID2Link.SuspendLayout();
            this.TabMemoryPT.SuspendLayout();
            this.TabMemorySetpointC.SuspendLayout();
            this.TabMemorySetpointW.SuspendLayout();
            this.TabParameters.SuspendLayout();
            this.TabPrintOut.SuspendLayout();
            this.TabSetPoints.SuspendLayout();
            this.TabStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGateWay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgId1Link)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgId2Link)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSetPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSetPointC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSetPointW)).BeginInit();
            this.grpCalibrationWithTestWeight.SuspendLayout();
            this.grpDescriptionInCalibration.SuspendLayout();
            this.grpDescriptionInGateway.SuspendLayout();
            this.grpDescriptionInIO.SuspendLayout();
            this.grpDescriptionInParameters.SuspendLayout();
            this.grpDescriptionInSetPoints.SuspendLayout();
            this.grpECalCalibration.SuspendLayout();
            this.grpEpl.SuspendLayout();
            this.grpFast.SuspendLayout();
            this.grpGatewayInformation.SuspendLayout();
            this.grpIOStatus.SuspendLayout();
            this.grpInterfaceSetup.SuspendLayout();
            this.grpLabel.SuspendLayout();
            this.grpManualAnalog.SuspendLayout();
            this.grpScaleBuild.SuspendLayout();
            this.grpSlow.SuspendLayout();
            this.grpWeigtOrForceMode.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInput1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInput2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInput3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInput4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutput1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutput2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutput3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutput4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutput5)).BeginInit();
            this.pnlDisplay.SuspendLayout();
            this.pnlECalWizard.SuspendLayout();
            this.pnlOutInStatus.SuspendLayout();
            this.pnlScaleRBtnS.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabC.SuspendLayout();
            this.tabMemory.SuspendLayout();
            // 
            // tabC
            // 
            this.tabC.Controls.Add(this.TabParameters);
            this.tabC.Controls.Add(this.TabCalibration);
            this.tabC.Controls.Add(this.TabStatus);
            this.tabC.Controls.Add(this.TabMemories);
            this.tabC.Controls.Add(this.TabSetPoints);
            this.tabC.Controls.Add(this.TabIO);
            this.tabC.Controls.Add(this.TabGateway);
            this.tabC.Controls.Add(this.TabPrintOut);
            this.tabC.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tabC.ItemSize = new System.Drawing.Size(110, 30);
            this.tabC.Location = new System.Drawing.Point(0, 149);
            this.tabC.Name = "tabC";
            this.tabC.SelectedIndex = 0;
            this.tabC.Size = new System.Drawing.Size(1008, 524);
            this.tabC.TabIndex = 2;
            this.tabC.SelectedIndexChanged += new System.EventHandler(this.tabC_SelectedIndexChanged);
            // 
            // TabParameters
            // 
            this.TabParameters.Controls.Add(this.btnClearParameters);
            this.TabParameters.Controls.Add(this.btnDefaultParameters);
            this.TabParameters.Controls.Add(this.btnWriteParameters);
            this.TabParameters.Controls.Add(this.btnReadParameters);
            this.TabParameters.Controls.Add(this.grpDescriptionInParameters);
            this.TabParameters.Controls.Add(this.dgParameters);
            this.TabParameters.Location = new System.Drawing.Point(4, 34);
            this.TabParameters.Name = "TabParameters";
            this.TabParameters.Size = new System.Drawing.Size(1000, 486);
            this.TabParameters.TabIndex = 0;
            this.TabParameters.Text = "Parameters";
            this.TabParameters.UseVisualStyleBackColor = true;
            // 
            // btnClearParameters
            // 
            this.btnClearParameters.Location = new System.Drawing.Point(854, 431);
            this.btnClearParameters.Name = "btnClearParameters";
            this.btnClearParameters.Size = new System.Drawing.Size(134, 52);
            this.btnClearParameters.TabIndex = 3;
            this.btnClearParameters.Text = "clear";
            this.btnClearParameters.UseVisualStyleBackColor = true;
            this.btnClearParameters.Click += new System.EventHandler(this.btnClearParameters_Click);
            // 
            // btnDefaultParameters
            // 
            this.btnDefaultParameters.Location = new System.Drawing.Point(854, 359);
            this.btnDefaultParameters.Name = "btnDefaultParameters";
            this.btnDefaultParameters.Size = new System.Drawing.Size(134, 52);
            this.btnDefaultParameters.TabIndex = 2;
            this.btnDefaultParameters.Text = "default";
            this.btnDefaultParameters.UseVisualStyleBackColor = true;
            this.btnDefaultParameters.Click += new System.EventHandler(this.btnDefaultParameters_Click);
            // 
            // btnWriteParameters
            // 
            this.btnWriteParameters.Location = new System.Drawing.Point(696, 431);
            this.btnWriteParameters.Name = "btnWriteParameters";
            this.btnWriteParameters.Size = new System.Drawing.Size(134, 52);
            this.btnWriteParameters.TabIndex = 1;
            this.btnWriteParameters.Text = "write to indicator";
            this.btnWriteParameters.UseVisualStyleBackColor = true;
            this.btnWriteParameters.Click += new System.EventHandler(this.btnWriteParameters_Click);
            // 
            // btnReadParameters
            // 
            this.btnReadParameters.Location = new System.Drawing.Point(696, 359);
            this.btnReadParameters.Name = "btnReadParameters";
            this.btnReadParameters.Size = new System.Drawing.Size(134, 52);
            this.btnReadParameters.TabIndex = 0;
            this.btnReadParameters.Text = "read from indicator";
            this.btnReadParameters.UseVisualStyleBackColor = true;
            this.btnReadParameters.Click += new System.EventHandler(this.btnReadParameters_Click);
            // 
            // grpDescriptionInParameters
            // 
            this.grpDescriptionInParameters.Controls.Add(this.lblDescriptionParameters);
            this.grpDescriptionInParameters.Location = new System.Drawing.Point(696, 11);
            this.grpDescriptionInParameters.Name = "grpDescriptionInParameters";
            this.grpDescriptionInParameters.Size = new System.Drawing.Size(292, 322);
            this.grpDescriptionInParameters.TabIndex = 13;
            this.grpDescriptionInParameters.TabStop = false;
            this.grpDescriptionInParameters.Text = "Description";
            // 
            // lblDescriptionParameters
            // 
            this.lblDescriptionParameters.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDescriptionParameters.Location = new System.Drawing.Point(8, 27);
            this.lblDescriptionParameters.Name = "lblDescriptionParameters";
            this.lblDescriptionParameters.Size = new System.Drawing.Size(279, 286);
            this.lblDescriptionParameters.TabIndex = 0;
            // 
            // dgParameters
            // 
            this.dgParameters.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dgParameters.AllowUserToAddRows = false;
            this.dgParameters.AllowUserToDeleteRows = false;
            this.dgParameters.AllowUserToResizeColumns = false;
            this.dgParameters.AllowUserToResizeRows = false;
            this.dgParameters.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgParameters.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgParameters.CausesValidation = false;
            this.dgParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgParameters.Location = new System.Drawing.Point(12, 11);
            this.dgParameters.MultiSelect = false;
            this.dgParameters.Name = "dgParameters";
            this.dgParameters.ReadOnly = true;
            this.dgParameters.RowHeadersVisible = false;
            this.dgParameters.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgParameters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgParameters.ShowCellErrors = false;
            this.dgParameters.ShowEditingIcon = false;
            this.dgParameters.ShowRowErrors = false;
            this.dgParameters.Size = new System.Drawing.Size(669, 472);
            this.dgParameters.TabIndex = 12;
            this.dgParameters.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgParameters_CellClick);
            this.dgParameters.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgParameters_CellContentClick);
            this.dgParameters.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgParameters_CellDoubleClick);
            this.dgParameters.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgParameters_Scroll);
            // 
            // dTime252
            // 
            this.dTime252.CustomFormat = "dd.MM.yy";
            this.dTime252.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dTime252.Name = "dTime252";
            this.dTime252.Size = new System.Drawing.Size(200, 20);
            this.dTime252.TabIndex = 14;
            this.dTime252.Visible = false;
            this.dTime252.CloseUp += new System.EventHandler(this.dTime252_CloseUp);
            this.dTime252.Leave += new System.EventHandler(this.dTime252_Leave);
            // 
            // TabCalibration
            // 
            this.TabCalibration.Controls.Add(this.pnlECalWizard);
            this.TabCalibration.Controls.Add(this.grpScaleBuild);
            this.TabCalibration.Controls.Add(this.rBtnCalibrationWithTestWeight);
            this.TabCalibration.Controls.Add(this.rBtnECalCalibration);
            this.TabCalibration.Controls.Add(this.grpCalibrationWithTestWeight);
            this.TabCalibration.Controls.Add(this.grpECalCalibration);
            this.TabCalibration.Controls.Add(this.grpDescriptionInCalibration);
            this.TabCalibration.Location = new System.Drawing.Point(4, 34);
            this.TabCalibration.Name = "TabCalibration";
            this.TabCalibration.Size = new System.Drawing.Size(1000, 486);
            this.TabCalibration.TabIndex = 1;
            this.TabCalibration.Text = "Calibration";
            this.TabCalibration.UseVisualStyleBackColor = true;
            // 
            // rBtnCalibrationWithTestWeight
            // 
            this.rBtnCalibrationWithTestWeight.AutoSize = true;
            this.rBtnCalibrationWithTestWeight.Checked = true;
            this.rBtnCalibrationWithTestWeight.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rBtnCalibrationWithTestWeight.Location = new System.Drawing.Point(15, 159);
            this.rBtnCalibrationWithTestWeight.Name = "rBtnCalibrationWithTestWeight";
            this.rBtnCalibrationWithTestWeight.Size = new System.Drawing.Size(220, 20);
            this.rBtnCalibrationWithTestWeight.TabIndex = 1;
            this.rBtnCalibrationWithTestWeight.TabStop = true;
            this.rBtnCalibrationWithTestWeight.Text = "Calibration with test weight";
            this.rBtnCalibrationWithTestWeight.UseVisualStyleBackColor = true;
            this.rBtnCalibrationWithTestWeight.CheckedChanged += new System.EventHandler(this.rBtnCalibrationWithTestWeight_CheckedChanged);
            // 
            // rBtnECalCalibration
            // 
            this.rBtnECalCalibration.AutoSize = true;
            this.rBtnECalCalibration.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rBtnECalCalibration.Location = new System.Drawing.Point(274, 159);
            this.rBtnECalCalibration.Name = "rBtnECalCalibration";
            this.rBtnECalCalibration.Size = new System.Drawing.Size(220, 20);
            this.rBtnECalCalibration.TabIndex = 2;
            this.rBtnECalCalibration.Text = "eCal";
            this.rBtnECalCalibration.UseVisualStyleBackColor = true;
            this.rBtnECalCalibration.CheckedChanged += new System.EventHandler(this.rBtnCalibrationWithTestWeight_CheckedChanged);
            // 
            // grpCalibrationWithTestWeight
            // 
            this.grpCalibrationWithTestWeight.Controls.Add(this.rBtnFullCalibration);
            this.grpCalibrationWithTestWeight.Controls.Add(this.rBtnZeroAdjustment);
            this.grpCalibrationWithTestWeight.Controls.Add(this.rBtnSpanAdjustment);
            this.grpCalibrationWithTestWeight.Controls.Add(this.rBtnSpanAdjustmentUnderLoad);
            this.grpCalibrationWithTestWeight.Controls.Add(this.rBtnBykCalb);
            this.grpCalibrationWithTestWeight.Controls.Add(this.btnStartCalibrationWithTestWeight);
            this.grpCalibrationWithTestWeight.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grpCalibrationWithTestWeight.Location = new System.Drawing.Point(9, 183);
            this.grpCalibrationWithTestWeight.Name = "grpCalibrationWithTestWeight";
            this.grpCalibrationWithTestWeight.Size = new System.Drawing.Size(250, 238);
            this.grpCalibrationWithTestWeight.TabIndex = 3;
            this.grpCalibrationWithTestWeight.TabStop = false;
            // 
            // rBtnFullCalibration
            // 
            this.rBtnFullCalibration.Location = new System.Drawing.Point(15, 25);
            this.rBtnFullCalibration.Name = "rBtnFullCalibration";
            this.rBtnFullCalibration.Size = new System.Drawing.Size(220, 24);
            this.rBtnFullCalibration.TabIndex = 0;
            this.rBtnFullCalibration.Text = "Full calibration";
            this.rBtnFullCalibration.Visible = false;
            // 
            // rBtnZeroAdjustment
            // 
            this.rBtnZeroAdjustment.Checked = true;
            this.rBtnZeroAdjustment.Location = new System.Drawing.Point(15, 30);
            this.rBtnZeroAdjustment.Name = "rBtnZeroAdjustment";
            this.rBtnZeroAdjustment.Size = new System.Drawing.Size(220, 24);
            this.rBtnZeroAdjustment.TabIndex = 1;
            this.rBtnZeroAdjustment.TabStop = true;
            this.rBtnZeroAdjustment.Text = "Zero adjustment";
            // 
            // rBtnSpanAdjustment
            // 
            this.rBtnSpanAdjustment.Location = new System.Drawing.Point(15, 65);
            this.rBtnSpanAdjustment.Name = "rBtnSpanAdjustment";
            this.rBtnSpanAdjustment.Size = new System.Drawing.Size(220, 24);
            this.rBtnSpanAdjustment.TabIndex = 2;
            this.rBtnSpanAdjustment.Text = "Span adjustment";
            // 
            // rBtnSpanAdjustmentUnderLoad
            // 
            this.rBtnSpanAdjustmentUnderLoad.Location = new System.Drawing.Point(15, 100);
            this.rBtnSpanAdjustmentUnderLoad.Name = "rBtnSpanAdjustmentUnderLoad";
            this.rBtnSpanAdjustmentUnderLoad.Size = new System.Drawing.Size(220, 24);
            this.rBtnSpanAdjustmentUnderLoad.TabIndex = 3;
            this.rBtnSpanAdjustmentUnderLoad.Text = "Span adjustment under load";
            this.rBtnSpanAdjustmentUnderLoad.Visible = false;
            // 
            // rBtnBykCalb
            // 
            this.rBtnBykCalb.Location = new System.Drawing.Point(15, 100);
            this.rBtnBykCalb.Name = "rBtnBykCalb";
            this.rBtnBykCalb.Size = new System.Drawing.Size(220, 24);
            this.rBtnBykCalb.TabIndex = 4;
            this.rBtnBykCalb.Visible = false;
            // 
            // btnStartCalibrationWithTestWeight
            // 
            this.btnStartCalibrationWithTestWeight.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnStartCalibrationWithTestWeight.Location = new System.Drawing.Point(15, 148);
            this.btnStartCalibrationWithTestWeight.Name = "btnStartCalibrationWithTestWeight";
            this.btnStartCalibrationWithTestWeight.Size = new System.Drawing.Size(117, 78);
            this.btnStartCalibrationWithTestWeight.TabIndex = 5;
            this.btnStartCalibrationWithTestWeight.Text = "start";
            this.btnStartCalibrationWithTestWeight.UseVisualStyleBackColor = true;
            this.btnStartCalibrationWithTestWeight.Click += new System.EventHandler(this.btnStartCalibrationWithTestWeight_Click);
            // 
            // grpECalCalibration
            // 
            this.grpECalCalibration.Controls.Add(this.lblTotalLoadcellCapacity);
            this.grpECalCalibration.Controls.Add(this.txtTotalLoadcellCapacity);
            this.grpECalCalibration.Controls.Add(this.lblTotalLoadcellCapacityUnit);
            this.grpECalCalibration.Controls.Add(this.lblAverageLoadcellOutput);
            this.grpECalCalibration.Controls.Add(this.txtAverageLoadcellOutput);
            this.grpECalCalibration.Controls.Add(this.lblAverageLoadcellOutputUnit);
            this.grpECalCalibration.Controls.Add(this.lblPreloadInECal);
            this.grpECalCalibration.Controls.Add(this.txtPreloadInECal);
            this.grpECalCalibration.Controls.Add(this.lblIncrementInECalUnit);
            this.grpECalCalibration.Controls.Add(this.lblLoadCellQuantity);
            this.grpECalCalibration.Controls.Add(this.txtLoadCellQuantity);
            this.grpECalCalibration.Controls.Add(this.btnReadECal);
            this.grpECalCalibration.Controls.Add(this.btnWriteECal);
            this.grpECalCalibration.Controls.Add(this.btnECalWithZero);
            this.grpECalCalibration.Controls.Add(this.btnECalWizard);
            this.grpECalCalibration.Enabled = false;
            this.grpECalCalibration.Location = new System.Drawing.Point(268, 183);
            this.grpECalCalibration.Name = "grpECalCalibration";
            this.grpECalCalibration.Size = new System.Drawing.Size(527, 238);
            this.grpECalCalibration.TabIndex = 4;
            this.grpECalCalibration.TabStop = false;
            // 
            // txtAverageLoadcellOutput
            // 
            this.txtAverageLoadcellOutput.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtAverageLoadcellOutput.Location = new System.Drawing.Point(258, 83);
            this.txtAverageLoadcellOutput.Name = "txtAverageLoadcellOutput";
            this.txtAverageLoadcellOutput.Size = new System.Drawing.Size(182, 26);
            this.txtAverageLoadcellOutput.TabIndex = 1;
            // 
            // lblLoadCellQuantity
            // 
            this.lblLoadCellQuantity.Location = new System.Drawing.Point(15, 140);
            this.lblLoadCellQuantity.Name = "lblLoadCellQuantity";
            this.lblLoadCellQuantity.Size = new System.Drawing.Size(233, 26);
            this.lblLoadCellQuantity.Visible = false;
            // 
            // txtLoadCellQuantity
            // 
            this.txtLoadCellQuantity.Location = new System.Drawing.Point(258, 140);
            this.txtLoadCellQuantity.Name = "txtLoadCellQuantity";
            this.txtLoadCellQuantity.Size = new System.Drawing.Size(182, 26);
            this.txtLoadCellQuantity.Visible = false;
            // 
            // grpDescriptionInCalibration
            // 
            this.grpDescriptionInCalibration.Controls.Add(this.lblDescriptionCalibration);
            this.grpDescriptionInCalibration.Location = new System.Drawing.Point(804, 159);
            this.grpDescriptionInCalibration.Name = "grpDescriptionInCalibration";
            this.grpDescriptionInCalibration.Size = new System.Drawing.Size(190, 322);
            this.grpDescriptionInCalibration.TabIndex = 5;
            this.grpDescriptionInCalibration.TabStop = false;
            this.grpDescriptionInCalibration.Text = "Description";
            // 
            // lblDescriptionCalibration
            // 
            this.lblDescriptionCalibration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDescriptionCalibration.Location = new System.Drawing.Point(8, 27);
            this.lblDescriptionCalibration.Name = "lblDescriptionCalibration";
            this.lblDescriptionCalibration.Size = new System.Drawing.Size(175, 286);
            this.lblDescriptionCalibration.TabIndex = 0;
            // 
            // pnlECalWizard
            // 
            this.pnlECalWizard.BackColor = System.Drawing.SystemColors.Control;
            this.pnlECalWizard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlECalWizard.Controls.Add(this.lblWizardHeader);
            this.pnlECalWizard.Controls.Add(this.lblWizardQty);
            this.pnlECalWizard.Controls.Add(this.cmbLoadcellQty);
            this.pnlECalWizard.Controls.Add(this.lblWizardUnit);
            this.pnlECalWizard.Controls.Add(this.cmbWizardUnit);
            this.pnlECalWizard.Controls.Add(this.lblWizardCapacity);
            this.pnlECalWizard.Controls.Add(this.txtWizardCapacity);
            this.pnlECalWizard.Controls.Add(this.btnWizardCalculate);
            this.pnlECalWizard.Controls.Add(this.btnWizardCancel);
            this.pnlECalWizard.Controls.Add(this.lblWizardHeader1);
            this.pnlECalWizard.Controls.Add(this.lblWizardHeader2);
            this.pnlECalWizard.Controls.Add(this.lblWizardHeader3);
            this.pnlECalWizard.Controls.Add(this.lblWizard_mV1);
            this.pnlECalWizard.Controls.Add(this.txtmV1);
            this.pnlECalWizard.Controls.Add(this.lblWizard_mV2);
            this.pnlECalWizard.Controls.Add(this.txtmV2);
            this.pnlECalWizard.Controls.Add(this.lblWizard_mV3);
            this.pnlECalWizard.Controls.Add(this.txtmV3);
            this.pnlECalWizard.Controls.Add(this.lblWizard_mV4);
            this.pnlECalWizard.Controls.Add(this.txtmV4);
            this.pnlECalWizard.Controls.Add(this.lblWizard_mV5);
            this.pnlECalWizard.Controls.Add(this.txtmV5);
            this.pnlECalWizard.Controls.Add(this.lblWizard_mV6);
            this.pnlECalWizard.Controls.Add(this.txtmV6);
            this.pnlECalWizard.Controls.Add(this.lblWizard_mV7);
            this.pnlECalWizard.Controls.Add(this.txtmV7);
            this.pnlECalWizard.Controls.Add(this.lblWizard_mV8);
            this.pnlECalWizard.Controls.Add(this.txtmV8);
            this.pnlECalWizard.Controls.Add(this.lblWizard_mV9);
            this.pnlECalWizard.Controls.Add(this.txtmV9);
            this.pnlECalWizard.Controls.Add(this.lblWizard_mV10);
            this.pnlECalWizard.Controls.Add(this.txtmV10);
            this.pnlECalWizard.Controls.Add(this.lblWizard_mV11);
            this.pnlECalWizard.Controls.Add(this.txtmV11);
            this.pnlECalWizard.Controls.Add(this.lblWizard_mV12);
            this.pnlECalWizard.Controls.Add(this.txtmV12);
            this.pnlECalWizard.Location = new System.Drawing.Point(9, 183);
            this.pnlECalWizard.Name = "pnlECalWizard";
            this.pnlECalWizard.Size = new System.Drawing.Size(510, 205);
            this.pnlECalWizard.TabIndex = 0;
            this.pnlECalWizard.Visible = false;
            this.txtmV4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtmV4.Location = new System.Drawing.Point(227, 135);
            // 
            // lblWizardHeader1
            // 
            this.lblWizardHeader1.Location = new System.Drawing.Point(203, 30);
            this.lblWizardHeader1.Name = "lblWizardHeader1";
            this.lblWizardHeader1.Size = new System.Drawing.Size(94, 19);
            this.lblWizardHeader1.Tag = "100";
            this.lblWizardHeader1.Text = "mV/V";
            this.lblWizardHeader1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWizardHeader2
            // 
            this.lblWizardHeader2.Location = new System.Drawing.Point(301, 30);
            this.lblWizardHeader2.Name = "lblWizardHeader2";
            this.lblWizardHeader2.Size = new System.Drawing.Size(94, 19);
            this.lblWizardHeader2.Tag = "100";
            this.lblWizardHeader2.Text = "mV/V";
            this.lblWizardHeader2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWizardHeader3
            // 
            this.lblWizardHeader3.Location = new System.Drawing.Point(399, 30);
            this.lblWizardHeader3.Name = "lblWizardHeader3";
            this.lblWizardHeader3.Size = new System.Drawing.Size(94, 19);
            this.lblWizardHeader3.Tag = "100";
            this.lblWizardHeader3.Text = "mV/V";
            this.lblWizardHeader3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWizard_mV1
            // 
            this.lblWizard_mV1.Location = new System.Drawing.Point(203, 54);
            this.lblWizard_mV1.Name = "lblWizard_mV1";
            this.lblWizard_mV1.Size = new System.Drawing.Size(24, 20);
            this.lblWizard_mV1.TabIndex = 41;
            this.lblWizard_mV1.Tag = "1";
            this.lblWizard_mV1.Text = "1";
            this.lblWizard_mV1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWizard_mV1.Visible = false;
            // 
            // lblWizard_mV2
            // 
            this.lblWizard_mV2.Location = new System.Drawing.Point(203, 81);
            this.lblWizard_mV2.Name = "lblWizard_mV2";
            this.lblWizard_mV2.Size = new System.Drawing.Size(24, 20);
            this.lblWizard_mV2.TabIndex = 42;
            this.lblWizard_mV2.Tag = "2";
            this.lblWizard_mV2.Text = "2";
            this.lblWizard_mV2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWizard_mV2.Visible = false;
            // 
            // lblWizard_mV3
            // 
            this.lblWizard_mV3.Location = new System.Drawing.Point(203, 108);
            this.lblWizard_mV3.Name = "lblWizard_mV3";
            this.lblWizard_mV3.Size = new System.Drawing.Size(24, 20);
            this.lblWizard_mV3.TabIndex = 43;
            this.lblWizard_mV3.Tag = "3";
            this.lblWizard_mV3.Text = "3";
            this.lblWizard_mV3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWizard_mV3.Visible = false;
            // 
            // lblWizard_mV4
            // 
            this.lblWizard_mV4.Location = new System.Drawing.Point(203, 135);
            this.lblWizard_mV4.Name = "lblWizard_mV4";
            this.lblWizard_mV4.Size = new System.Drawing.Size(24, 20);
            this.lblWizard_mV4.TabIndex = 44;
            this.lblWizard_mV4.Tag = "4";
            this.lblWizard_mV4.Text = "4";
            this.lblWizard_mV4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWizard_mV4.Visible = false;
            // 
            // lblWizard_mV5
            // 
            this.lblWizard_mV5.Location = new System.Drawing.Point(301, 54);
            this.lblWizard_mV5.Name = "lblWizard_mV5";
            this.lblWizard_mV5.Size = new System.Drawing.Size(24, 20);
            this.lblWizard_mV5.TabIndex = 45;
            this.lblWizard_mV5.Tag = "5";
            this.lblWizard_mV5.Text = "5";
            this.lblWizard_mV5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWizard_mV5.Visible = false;
            // 
            // txtmV5
            // 
            this.txtmV5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtmV5.Location = new System.Drawing.Point(325, 54);
            this.txtmV5.Name = "txtmV5";
            this.txtmV5.Size = new System.Drawing.Size(70, 20);
            this.txtmV5.TabIndex = 29;
            this.txtmV5.Tag = "5";
            this.txtmV5.Visible = false;
            // 
            // lblWizard_mV6
            // 
            this.lblWizard_mV6.Location = new System.Drawing.Point(301, 81);
            this.lblWizard_mV6.Name = "lblWizard_mV6";
            this.lblWizard_mV6.Size = new System.Drawing.Size(24, 20);
            this.lblWizard_mV6.TabIndex = 46;
            this.lblWizard_mV6.Tag = "6";
            this.lblWizard_mV6.Text = "6";
            this.lblWizard_mV6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWizard_mV6.Visible = false;
            // 
            // txtmV6
            // 
            this.txtmV6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtmV6.Location = new System.Drawing.Point(325, 81);
            this.txtmV6.Name = "txtmV6";
            this.txtmV6.Size = new System.Drawing.Size(70, 20);
            this.txtmV6.TabIndex = 30;
            this.txtmV6.Tag = "6";
            this.txtmV6.Visible = false;
            // 
            // lblWizard_mV7
            // 
            this.lblWizard_mV7.Location = new System.Drawing.Point(301, 108);
            this.lblWizard_mV7.Name = "lblWizard_mV7";
            this.lblWizard_mV7.Size = new System.Drawing.Size(24, 20);
            this.lblWizard_mV7.TabIndex = 47;
            this.lblWizard_mV7.Tag = "7";
            this.lblWizard_mV7.Text = "7";
            this.lblWizard_mV7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWizard_mV7.Visible = false;
            // 
            // txtmV7
            // 
            this.txtmV7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtmV7.Location = new System.Drawing.Point(325, 108);
            this.txtmV7.Name = "txtmV7";
            this.txtmV7.Size = new System.Drawing.Size(70, 20);
            this.txtmV7.TabIndex = 31;
            this.txtmV7.Tag = "7";
            this.txtmV7.Visible = false;
            // 
            // lblWizard_mV8
            // 
            this.lblWizard_mV8.Location = new System.Drawing.Point(301, 135);
            this.lblWizard_mV8.Name = "lblWizard_mV8";
            this.lblWizard_mV8.Size = new System.Drawing.Size(24, 20);
            this.lblWizard_mV8.TabIndex = 48;
            this.lblWizard_mV8.Tag = "8";
            this.lblWizard_mV8.Text = "8";
            this.lblWizard_mV8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWizard_mV8.Visible = false;
            // 
            // txtmV8
            // 
            this.txtmV8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtmV8.Location = new System.Drawing.Point(325, 135);
            this.txtmV8.Name = "txtmV8";
            this.txtmV8.Size = new System.Drawing.Size(70, 20);
            this.txtmV8.TabIndex = 32;
            this.txtmV8.Tag = "8";
            this.txtmV8.Visible = false;
            // 
            // lblWizard_mV9
            // 
            this.lblWizard_mV9.Location = new System.Drawing.Point(399, 54);
            this.lblWizard_mV9.Name = "lblWizard_mV9";
            this.lblWizard_mV9.Size = new System.Drawing.Size(24, 20);
            this.lblWizard_mV9.TabIndex = 49;
            this.lblWizard_mV9.Tag = "9";
            this.lblWizard_mV9.Text = "9";
            this.lblWizard_mV9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWizard_mV9.Visible = false;
            // 
            // txtmV9
            // 
            this.txtmV9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtmV9.Location = new System.Drawing.Point(423, 54);
            this.txtmV9.Name = "txtmV9";
            this.txtmV9.Size = new System.Drawing.Size(70, 20);
            this.txtmV9.TabIndex = 33;
            this.txtmV9.Tag = "9";
            this.txtmV9.Visible = false;
            // 
            // lblWizard_mV10
            // 
            this.lblWizard_mV10.Location = new System.Drawing.Point(399, 81);
            this.lblWizard_mV10.Name = "lblWizard_mV10";
            this.lblWizard_mV10.Size = new System.Drawing.Size(24, 20);
            this.lblWizard_mV10.TabIndex = 50;
            this.lblWizard_mV10.Tag = "10";
            this.lblWizard_mV10.Text = "10";
            this.lblWizard_mV10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWizard_mV10.Visible = false;
            // 
            // txtmV10
            // 
            this.txtmV10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtmV10.Location = new System.Drawing.Point(423, 81);
            this.txtmV10.Name = "txtmV10";
            this.txtmV10.Size = new System.Drawing.Size(70, 20);
            this.txtmV10.TabIndex = 34;
            this.txtmV10.Tag = "10";
            this.txtmV10.Visible = false;
            // 
            // lblWizard_mV11
            // 
            this.lblWizard_mV11.Location = new System.Drawing.Point(399, 108);
            this.lblWizard_mV11.Name = "lblWizard_mV11";
            this.lblWizard_mV11.Size = new System.Drawing.Size(24, 20);
            this.lblWizard_mV11.TabIndex = 51;
            this.lblWizard_mV11.Tag = "11";
            this.lblWizard_mV11.Text = "11";
            this.lblWizard_mV11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWizard_mV11.Visible = false;
            // 
            // txtmV11
            // 
            this.txtmV11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtmV11.Location = new System.Drawing.Point(423, 108);
            this.txtmV11.Name = "txtmV11";
            this.txtmV11.Size = new System.Drawing.Size(70, 20);
            this.txtmV11.TabIndex = 35;
            this.txtmV11.Tag = "11";
            this.txtmV11.Visible = false;
            // 
            // lblWizard_mV12
            // 
            this.lblWizard_mV12.Location = new System.Drawing.Point(399, 135);
            this.lblWizard_mV12.Name = "lblWizard_mV12";
            this.lblWizard_mV12.Size = new System.Drawing.Size(24, 20);
            this.lblWizard_mV12.TabIndex = 52;
            this.lblWizard_mV12.Tag = "12";
            this.lblWizard_mV12.Text = "12";
            this.lblWizard_mV12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWizard_mV12.Visible = false;
            // 
            // txtmV12
            // 
            this.txtmV12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtmV12.Location = new System.Drawing.Point(423, 135);
            this.txtmV12.Name = "txtmV12";
            this.txtmV12.Size = new System.Drawing.Size(70, 20);
            this.txtmV12.TabIndex = 36;
            this.txtmV12.Tag = "12";
            this.txtmV12.Visible = false;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
