public partial class ServiceEditForm : System.Windows.Forms.Form
{
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
        this.editDetailTabCtrl = new System.Windows.Forms.TabControl();
        this.generalTab = new System.Windows.Forms.TabPage();
        this.frmStartInfo = new System.Windows.Forms.GroupBox();
        this.lblEnvFileDir = new System.Windows.Forms.Label();
        this.txtEnvFileDir = new System.Windows.Forms.TextBox();
        this.lblStartDir = new System.Windows.Forms.Label();
        this.txtStartDir = new System.Windows.Forms.TextBox();
        this.lblOpt = new System.Windows.Forms.Label();
        this.txtOpt = new System.Windows.Forms.TextBox();
        this.lblEnvFileName = new System.Windows.Forms.Label();
        this.txtEnvFileName = new System.Windows.Forms.TextBox();
        this.frmStartCmd = new System.Windows.Forms.GroupBox();
        this.txtStartCmd = new System.Windows.Forms.TextBox();
        this.chkVarNameSvr = new System.Windows.Forms.CheckBox();
        this.chkCustomCmd = new System.Windows.Forms.CheckBox();
        this.lblInterfaceName = new System.Windows.Forms.Label();
        this.txtInterfaceName = new System.Windows.Forms.TextBox();
        this.lblCmdName = new System.Windows.Forms.Label();
        this.txtCmdName = new System.Windows.Forms.TextBox();
        this.chkExpPort = new System.Windows.Forms.CheckBox();
        this.lblPort = new System.Windows.Forms.Label();
        this.txtPort = new System.Windows.Forms.TextBox();
        this.lblHost = new System.Windows.Forms.Label();
        this.txtHost = new System.Windows.Forms.TextBox();
        this.frmAttributes = new System.Windows.Forms.GroupBox();
        this.lblConfigName = new System.Windows.Forms.Label();
        this.txtConfigName = new System.Windows.Forms.TextBox();
        this.fileTab = new System.Windows.Forms.TabPage();
        this.frmLogInfo = new System.Windows.Forms.GroupBox();
        this.frmFileSize = new System.Windows.Forms.GroupBox();
        this.numEnvMsgBuf = new System.Windows.Forms.NumericUpDown();
        this.lblEnvMsgBuf = new System.Windows.Forms.Label();
        this.numLogMaxSize = new System.Windows.Forms.NumericUpDown();
        this.lblLogMaxSize = new System.Windows.Forms.Label();
        this.frmDbgLv = new System.Windows.Forms.GroupBox();
        this.cmbDbgLvErr = new System.Windows.Forms.ComboBox();
        this.lblDbgLvErr = new System.Windows.Forms.Label();
        this.cmbDbgLvNor = new System.Windows.Forms.ComboBox();
        this.lblDbgLvNor = new System.Windows.Forms.Label();
        this.lblLogFile = new System.Windows.Forms.Label();
        this.txtLogFileName = new System.Windows.Forms.TextBox();
        this.chkLogDisable = new System.Windows.Forms.CheckBox();
        this.frmErrFile = new System.Windows.Forms.GroupBox();
        this.lblErrFileDir = new System.Windows.Forms.Label();
        this.txtErrFileDir = new System.Windows.Forms.TextBox();
        this.lblErrFileName = new System.Windows.Forms.Label();
        this.txtErrFileName = new System.Windows.Forms.TextBox();
        this.nameServTab = new System.Windows.Forms.TabPage();
        this.frmExpBroker = new System.Windows.Forms.GroupBox();
        this.cmdRemExpBroker = new System.Windows.Forms.Button();
        this.cmdAddExpBroker = new System.Windows.Forms.Button();
        this.expBrokerList = new System.Windows.Forms.ListBox();
        this.frmNoForward = new System.Windows.Forms.GroupBox();
        this.cmdRemNoForwardList = new System.Windows.Forms.Button();
        this.cmdAddNoForwardList = new System.Windows.Forms.Button();
        this.noForwardList = new System.Windows.Forms.ListBox();
        this.frmNameServ = new System.Windows.Forms.GroupBox();
        this.chkExtSearch = new System.Windows.Forms.CheckBox();
        this.chkNoForward = new System.Windows.Forms.CheckBox();
        this.chkLocalServer = new System.Windows.Forms.CheckBox();
        this.frmBrokerList = new System.Windows.Forms.GroupBox();
        this.cmdRemBrokerList = new System.Windows.Forms.Button();
        this.cmdAddBrokerList = new System.Windows.Forms.Button();
        this.brokerList = new System.Windows.Forms.ListBox();
        this.rpcTab = new System.Windows.Forms.TabPage();
        this.frmRPCClientOpt = new System.Windows.Forms.GroupBox();
        this.chkConnTimeoutDef = new System.Windows.Forms.CheckBox();
        this.numConnTimeout = new System.Windows.Forms.NumericUpDown();
        this.lblConnTimeout = new System.Windows.Forms.Label();
        this.chkClnTimeoutDef = new System.Windows.Forms.CheckBox();
        this.numClnTimeout = new System.Windows.Forms.NumericUpDown();
        this.lblClnTimeout = new System.Windows.Forms.Label();
        this.chkServListTimeoutDef = new System.Windows.Forms.CheckBox();
        this.numServListTimeout = new System.Windows.Forms.NumericUpDown();
        this.lblServListTimeout = new System.Windows.Forms.Label();
        this.frmRPCServerOpt = new System.Windows.Forms.GroupBox();
        this.chkServerTimeoutDef = new System.Windows.Forms.CheckBox();
        this.numServerTimeout = new System.Windows.Forms.NumericUpDown();
        this.lblServerTimeout = new System.Windows.Forms.Label();
        this.frmRPCGeneralOpt = new System.Windows.Forms.GroupBox();
        this.txtLocale = new System.Windows.Forms.TextBox();
        this.lblLocale = new System.Windows.Forms.Label();
        this.chkRecvTimeoutDef = new System.Windows.Forms.CheckBox();
        this.numRecvTimeout = new System.Windows.Forms.NumericUpDown();
        this.lblRecvTimeout = new System.Windows.Forms.Label();
        this.chkPacketSizeDef = new System.Windows.Forms.CheckBox();
        this.numPacketSize = new System.Windows.Forms.NumericUpDown();
        this.lblPacketSize = new System.Windows.Forms.Label();
        this.dedicatedTab = new System.Windows.Forms.TabPage();
        this.optStandardServer = new System.Windows.Forms.RadioButton();
        this.optThreaded = new System.Windows.Forms.RadioButton();
        this.frmThreadedOpt = new System.Windows.Forms.GroupBox();
        this.chkThreadedLog = new System.Windows.Forms.CheckBox();
        this.chkCleanupDelayDef = new System.Windows.Forms.CheckBox();
        this.numCleanupDelay = new System.Windows.Forms.NumericUpDown();
        this.lblCleanupDelay = new System.Windows.Forms.Label();
        this.chkThreadedDef = new System.Windows.Forms.CheckBox();
        this.numThreaded = new System.Windows.Forms.NumericUpDown();
        this.lblThreaded = new System.Windows.Forms.Label();
        this.frmDedOpt = new System.Windows.Forms.GroupBox();
        this.numMaxDedConn = new System.Windows.Forms.NumericUpDown();
        this.lblMaxDedConn = new System.Windows.Forms.Label();
        this.chkDedicatedLog = new System.Windows.Forms.CheckBox();
        this.chkDedicated = new System.Windows.Forms.RadioButton();
        this.securityTab = new System.Windows.Forms.TabPage();
        this.frmSecControl = new System.Windows.Forms.GroupBox();
        this.chkRestartAlways = new System.Windows.Forms.CheckBox();
        this.numMaxRestart = new System.Windows.Forms.NumericUpDown();
        this.lblMaxRestart = new System.Windows.Forms.Label();
        this.numInitDelay = new System.Windows.Forms.NumericUpDown();
        this.lblInitDelay = new System.Windows.Forms.Label();
        this.numRegDelay = new System.Windows.Forms.NumericUpDown();
        this.lblRegDelay = new System.Windows.Forms.Label();
        this.frmSecurity = new System.Windows.Forms.GroupBox();
        this.txtAclFile = new System.Windows.Forms.TextBox();
        this.lblAclFile = new System.Windows.Forms.Label();
        this.txtPwdFile = new System.Windows.Forms.TextBox();
        this.lblPwdFile = new System.Windows.Forms.Label();
        this.txtServPwd = new System.Windows.Forms.TextBox();
        this.lblServPwd = new System.Windows.Forms.Label();
        this.txtUserName = new System.Windows.Forms.TextBox();
        this.lblUserName = new System.Windows.Forms.Label();
        this.txtAllowIP = new System.Windows.Forms.TextBox();
        this.lblAllowIP = new System.Windows.Forms.Label();
        this.txtBrokerKey = new System.Windows.Forms.TextBox();
        this.lblBrokerKey = new System.Windows.Forms.Label();
        this.chkSecure = new System.Windows.Forms.CheckBox();
        this.scheduleTab = new System.Windows.Forms.TabPage();
        this.frmSchedSelect = new System.Windows.Forms.GroupBox();
        this.frmSchedEdit = new System.Windows.Forms.GroupBox();
        this.lblEndTimeC = new System.Windows.Forms.Label();
        this.numEndMinute = new System.Windows.Forms.NumericUpDown();
        this.numEndHour = new System.Windows.Forms.NumericUpDown();
        this.lblEndTime = new System.Windows.Forms.Label();
        this.lblStartTimeC = new System.Windows.Forms.Label();
        this.numStartMinute = new System.Windows.Forms.NumericUpDown();
        this.numStartHour = new System.Windows.Forms.NumericUpDown();
        this.lblStartTime = new System.Windows.Forms.Label();
        this.frmWeekPeriod = new System.Windows.Forms.GroupBox();
        this.cmbWeekPeriodEnd = new System.Windows.Forms.ComboBox();
        this.lblWeekPeriodEnd = new System.Windows.Forms.Label();
        this.cmbWeekPeriodStart = new System.Windows.Forms.ComboBox();
        this.lblWeekPeriodStart = new System.Windows.Forms.Label();
        this.frmWeekday = new System.Windows.Forms.GroupBox();
        this.chkWeekdaySat = new System.Windows.Forms.CheckBox();
        this.chkWeekdayFri = new System.Windows.Forms.CheckBox();
        this.chkWeekdayWed = new System.Windows.Forms.CheckBox();
        this.chkWeekdayThu = new System.Windows.Forms.CheckBox();
        this.chkWeekdayTue = new System.Windows.Forms.CheckBox();
        this.chkWeekdayMon = new System.Windows.Forms.CheckBox();
        this.chkWeekdaySun = new System.Windows.Forms.CheckBox();
        this.optSchedModNever = new System.Windows.Forms.RadioButton();
        this.optSchedModWeek = new System.Windows.Forms.RadioButton();
        this.optSchedModWeekday = new System.Windows.Forms.RadioButton();
        this.optSchedModDaily = new System.Windows.Forms.RadioButton();
        this.optSchedEditSelect2 = new System.Windows.Forms.RadioButton();
        this.optSchedEditSelect1 = new System.Windows.Forms.RadioButton();
        this.optSchedEnable2 = new System.Windows.Forms.RadioButton();
        this.optSchedEnable1 = new System.Windows.Forms.RadioButton();
        this.optSchedDisable = new System.Windows.Forms.RadioButton();
        this.addrTransTab = new System.Windows.Forms.TabPage();
        this.frmTrans = new System.Windows.Forms.GroupBox();
        this.grdTrans = new System.Windows.Forms.DataGridView();
        this.vcolTransSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.vcolTransIpFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.vcolTransIpTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.ds = new System.Data.DataSet();
        this.tblExt = new System.Data.DataTable();
        this.colExtSeq = new System.Data.DataColumn();
        this.colExtIp = new System.Data.DataColumn();
        this.tblTrans = new System.Data.DataTable();
        this.colTransSeq = new System.Data.DataColumn();
        this.colTransIpFrom = new System.Data.DataColumn();
        this.colTransIpTo = new System.Data.DataColumn();
        this.lblSeqTrans = new System.Windows.Forms.Label();
        this.cmdDownTrans = new System.Windows.Forms.Button();
        this.cmdUpTrans = new System.Windows.Forms.Button();
        this.cmdRemTrans = new System.Windows.Forms.Button();
        this.cmdEditTrans = new System.Windows.Forms.Button();
        this.cmdAddTrans = new System.Windows.Forms.Button();
        this.txtIPTransTo4 = new System.Windows.Forms.TextBox();
        this.txtIPTransTo3 = new System.Windows.Forms.TextBox();
        this.txtIPTransTo2 = new System.Windows.Forms.TextBox();
        this.txtIPTransTo1 = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.txtIPTransFrom4 = new System.Windows.Forms.TextBox();
        this.txtIPTransFrom3 = new System.Windows.Forms.TextBox();
        this.txtIPTransFrom2 = new System.Windows.Forms.TextBox();
        this.txtIPTransFrom1 = new System.Windows.Forms.TextBox();
        this.frmExtClient = new System.Windows.Forms.GroupBox();
        this.grdExt = new System.Windows.Forms.DataGridView();
        this.vcolExtSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.vcolExtIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.lblSeqExtClient = new System.Windows.Forms.Label();
        this.cmdDownExtClient = new System.Windows.Forms.Button();
        this.cmdUpExtClient = new System.Windows.Forms.Button();
        this.cmdRemExtClient = new System.Windows.Forms.Button();
        this.cmdEditExtClient = new System.Windows.Forms.Button();
        this.cmdAddExtClient = new System.Windows.Forms.Button();
        this.txtIPExtClient4 = new System.Windows.Forms.TextBox();
        this.txtIPExtClient3 = new System.Windows.Forms.TextBox();
        this.txtIPExtClient2 = new System.Windows.Forms.TextBox();
        this.txtIPExtClient1 = new System.Windows.Forms.TextBox();
        this.OthersTab = new System.Windows.Forms.TabPage();
        this.grpOthers = new System.Windows.Forms.GroupBox();
        this.txtMyIPAddress = new System.Windows.Forms.TextBox();
        this.lblSOLinger = new System.Windows.Forms.Label();
        this.chkTCPNoDelay = new System.Windows.Forms.CheckBox();
        this.chkPacket4NoFragment = new System.Windows.Forms.CheckBox();
        this.lblMyIPAddress = new System.Windows.Forms.Label();
        this.chkSOLinger = new System.Windows.Forms.CheckBox();
        this.durationSOLinger = new System.Windows.Forms.NumericUpDown();
        this.cmdOk = new System.Windows.Forms.Button();
        this.cmdCancel = new System.Windows.Forms.Button();
        this.chkIPv6 = new System.Windows.Forms.CheckBox();
        this.editDetailTabCtrl.SuspendLayout();
        this.generalTab.SuspendLayout();
        this.frmStartInfo.SuspendLayout();
        this.frmStartCmd.SuspendLayout();
        this.frmAttributes.SuspendLayout();
        this.fileTab.SuspendLayout();
        this.frmLogInfo.SuspendLayout();
        this.frmFileSize.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numEnvMsgBuf)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numLogMaxSize)).BeginInit();
        this.frmDbgLv.SuspendLayout();
        this.frmErrFile.SuspendLayout();
        this.nameServTab.SuspendLayout();
        this.frmExpBroker.SuspendLayout();
        this.frmNoForward.SuspendLayout();
        this.frmNameServ.SuspendLayout();
        this.frmBrokerList.SuspendLayout();
        this.rpcTab.SuspendLayout();
        this.frmRPCClientOpt.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numConnTimeout)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numClnTimeout)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numServListTimeout)).BeginInit();
        this.frmRPCServerOpt.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numServerTimeout)).BeginInit();
        this.frmRPCGeneralOpt.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numRecvTimeout)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numPacketSize)).BeginInit();
        this.dedicatedTab.SuspendLayout();
        this.frmThreadedOpt.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numCleanupDelay)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numThreaded)).BeginInit();
        this.frmDedOpt.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numMaxDedConn)).BeginInit();
        this.securityTab.SuspendLayout();
        this.frmSecControl.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numMaxRestart)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numInitDelay)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numRegDelay)).BeginInit();
        this.frmSecurity.SuspendLayout();
        this.scheduleTab.SuspendLayout();
        this.frmSchedSelect.SuspendLayout();
        this.frmSchedEdit.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numEndMinute)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numEndHour)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numStartMinute)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numStartHour)).BeginInit();
        this.frmWeekPeriod.SuspendLayout();
        this.frmWeekday.SuspendLayout();
        this.addrTransTab.SuspendLayout();
        this.frmTrans.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grdTrans)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tblExt)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tblTrans)).BeginInit();
        this.frmExtClient.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grdExt)).BeginInit();
        this.OthersTab.SuspendLayout();
        this.grpOthers.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.durationSOLinger)).BeginInit();
        this.SuspendLayout();
        //
        //editDetailTabCtrl
        //
        this.editDetailTabCtrl.Controls.Add(this.generalTab);
        this.editDetailTabCtrl.Controls.Add(this.fileTab);
        this.editDetailTabCtrl.Controls.Add(this.nameServTab);
        this.editDetailTabCtrl.Controls.Add(this.rpcTab);
        this.editDetailTabCtrl.Controls.Add(this.dedicatedTab);
        this.editDetailTabCtrl.Controls.Add(this.securityTab);
        this.editDetailTabCtrl.Controls.Add(this.scheduleTab);
        this.editDetailTabCtrl.Controls.Add(this.addrTransTab);
        this.editDetailTabCtrl.Controls.Add(this.OthersTab);
        this.editDetailTabCtrl.Location = new System.Drawing.Point(8, 9);
        this.editDetailTabCtrl.Multiline = true;
        this.editDetailTabCtrl.Name = "editDetailTabCtrl";
        this.editDetailTabCtrl.SelectedIndex = 0;
        this.editDetailTabCtrl.Size = new System.Drawing.Size(504, 476);
        this.editDetailTabCtrl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
        this.editDetailTabCtrl.TabIndex = 0;
        //
        //generalTab
        //
        this.generalTab.Controls.Add(this.frmStartInfo);
        this.generalTab.Controls.Add(this.frmAttributes);
        this.generalTab.Location = new System.Drawing.Point(4, 40);
        this.generalTab.Name = "generalTab";
        this.generalTab.Size = new System.Drawing.Size(496, 432);
        this.generalTab.TabIndex = 0;
        this.generalTab.Text = "General";
        //
        //frmStartInfo
        //
        this.frmStartInfo.Controls.Add(this.lblEnvFileDir);
        this.frmStartInfo.Controls.Add(this.txtEnvFileDir);
        this.frmStartInfo.Controls.Add(this.lblStartDir);
        this.frmStartInfo.Controls.Add(this.txtStartDir);
        this.frmStartInfo.Controls.Add(this.lblOpt);
        this.frmStartInfo.Controls.Add(this.txtOpt);
        this.frmStartInfo.Controls.Add(this.lblEnvFileName);
        this.frmStartInfo.Controls.Add(this.txtEnvFileName);
        this.frmStartInfo.Controls.Add(this.frmStartCmd);
        this.frmStartInfo.Controls.Add(this.chkVarNameSvr);
        this.frmStartInfo.Controls.Add(this.chkCustomCmd);
        this.frmStartInfo.Controls.Add(this.lblInterfaceName);
        this.frmStartInfo.Controls.Add(this.txtInterfaceName);
        this.frmStartInfo.Controls.Add(this.lblCmdName);
        this.frmStartInfo.Controls.Add(this.txtCmdName);
        this.frmStartInfo.Controls.Add(this.chkExpPort);
        this.frmStartInfo.Controls.Add(this.lblPort);
        this.frmStartInfo.Controls.Add(this.txtPort);
        this.frmStartInfo.Controls.Add(this.lblHost);
        this.frmStartInfo.Controls.Add(this.txtHost);
        this.frmStartInfo.Location = new System.Drawing.Point(16, 78);
        this.frmStartInfo.Name = "frmStartInfo";
        this.frmStartInfo.Size = new System.Drawing.Size(464, 347);
        this.frmStartInfo.TabIndex = 1;
        this.frmStartInfo.TabStop = false;
        this.frmStartInfo.Text = "Startup Information";
        //
        //lblEnvFileDir
        //
        this.lblEnvFileDir.Location = new System.Drawing.Point(8, 303);
        this.lblEnvFileDir.Name = "lblEnvFileDir";
        this.lblEnvFileDir.Size = new System.Drawing.Size(56, 26);
        this.lblEnvFileDir.TabIndex = 17;
        this.lblEnvFileDir.Text = "Env File Path:";
        this.lblEnvFileDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //txtEnvFileDir
        //
        this.txtEnvFileDir.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtEnvFileDir.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtEnvFileDir.Location = new System.Drawing.Point(80, 303);
        this.txtEnvFileDir.Name = "txtEnvFileDir";
        this.txtEnvFileDir.Size = new System.Drawing.Size(368, 20);
        this.txtEnvFileDir.TabIndex = 18;
        //
        //lblStartDir
        //
        this.lblStartDir.Location = new System.Drawing.Point(8, 260);
        this.lblStartDir.Name = "lblStartDir";
        this.lblStartDir.Size = new System.Drawing.Size(56, 26);
        this.lblStartDir.TabIndex = 15;
        this.lblStartDir.Text = "Start Directory:";
        this.lblStartDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //txtStartDir
        //
        this.txtStartDir.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtStartDir.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtStartDir.Location = new System.Drawing.Point(80, 260);
        this.txtStartDir.Name = "txtStartDir";
        this.txtStartDir.Size = new System.Drawing.Size(368, 20);
        this.txtStartDir.TabIndex = 16;
        //
        //lblOpt
        //
        this.lblOpt.Location = new System.Drawing.Point(248, 217);
        this.lblOpt.Name = "lblOpt";
        this.lblOpt.Size = new System.Drawing.Size(40, 26);
        this.lblOpt.TabIndex = 15;
        this.lblOpt.Text = "Extra Args:";
        this.lblOpt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //txtOpt
        //
        this.txtOpt.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtOpt.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtOpt.Location = new System.Drawing.Point(296, 217);
        this.txtOpt.Name = "txtOpt";
        this.txtOpt.Size = new System.Drawing.Size(152, 20);
        this.txtOpt.TabIndex = 14;
        //
        //lblEnvFileName
        //
        this.lblEnvFileName.Location = new System.Drawing.Point(8, 217);
        this.lblEnvFileName.Name = "lblEnvFileName";
        this.lblEnvFileName.Size = new System.Drawing.Size(56, 26);
        this.lblEnvFileName.TabIndex = 12;
        this.lblEnvFileName.Text = "Env File Name:";
        this.lblEnvFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //txtEnvFileName
        //
        this.txtEnvFileName.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtEnvFileName.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtEnvFileName.Location = new System.Drawing.Point(80, 217);
        this.txtEnvFileName.Name = "txtEnvFileName";
        this.txtEnvFileName.Size = new System.Drawing.Size(152, 20);
        this.txtEnvFileName.TabIndex = 13;
        //
        //frmStartCmd
        //
        this.frmStartCmd.Controls.Add(this.txtStartCmd);
        this.frmStartCmd.Location = new System.Drawing.Point(8, 147);
        this.frmStartCmd.Name = "frmStartCmd";
        this.frmStartCmd.Size = new System.Drawing.Size(448, 52);
        this.frmStartCmd.TabIndex = 11;
        this.frmStartCmd.TabStop = false;
        this.frmStartCmd.Text = "Command Line";
        //
        //txtStartCmd
        //
        this.txtStartCmd.BackColor = System.Drawing.SystemColors.Control;
        this.txtStartCmd.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtStartCmd.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtStartCmd.ForeColor = System.Drawing.Color.Blue;
        this.txtStartCmd.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtStartCmd.Location = new System.Drawing.Point(8, 26);
        this.txtStartCmd.Name = "txtStartCmd";
        this.txtStartCmd.ReadOnly = true;
        this.txtStartCmd.Size = new System.Drawing.Size(432, 13);
        this.txtStartCmd.TabIndex = 0;
        this.txtStartCmd.Text = "txtStartCmd";
        //
        //chkVarNameSvr
        //
        this.chkVarNameSvr.Location = new System.Drawing.Point(256, 113);
        this.chkVarNameSvr.Name = "chkVarNameSvr";
        this.chkVarNameSvr.Size = new System.Drawing.Size(168, 26);
        this.chkVarNameSvr.TabIndex = 10;
        this.chkVarNameSvr.Text = "Variable Named Server";
        //
        //chkCustomCmd
        //
        this.chkCustomCmd.Location = new System.Drawing.Point(80, 113);
        this.chkCustomCmd.Name = "chkCustomCmd";
        this.chkCustomCmd.Size = new System.Drawing.Size(160, 26);
        this.chkCustomCmd.TabIndex = 9;
        this.chkCustomCmd.Text = "Custom Command Line";
        //
        //lblInterfaceName
        //
        this.lblInterfaceName.Location = new System.Drawing.Point(240, 69);
        this.lblInterfaceName.Name = "lblInterfaceName";
        this.lblInterfaceName.Size = new System.Drawing.Size(56, 26);
        this.lblInterfaceName.TabIndex = 7;
        this.lblInterfaceName.Text = "Interface Name:";
        this.lblInterfaceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //txtInterfaceName
        //
        this.txtInterfaceName.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtInterfaceName.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtInterfaceName.Location = new System.Drawing.Point(296, 69);
        this.txtInterfaceName.MaxLength = 25;
        this.txtInterfaceName.Name = "txtInterfaceName";
        this.txtInterfaceName.Size = new System.Drawing.Size(152, 20);
        this.txtInterfaceName.TabIndex = 8;
        //
        //lblCmdName
        //
        this.lblCmdName.Location = new System.Drawing.Point(8, 69);
        this.lblCmdName.Name = "lblCmdName";
        this.lblCmdName.Size = new System.Drawing.Size(72, 26);
        this.lblCmdName.TabIndex = 5;
        this.lblCmdName.Text = "Executable Name:";
        this.lblCmdName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //txtCmdName
        //
        this.txtCmdName.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtCmdName.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtCmdName.Location = new System.Drawing.Point(80, 69);
        this.txtCmdName.Name = "txtCmdName";
        this.txtCmdName.Size = new System.Drawing.Size(152, 20);
        this.txtCmdName.TabIndex = 6;
        //
        //chkExpPort
        //
        this.chkExpPort.Location = new System.Drawing.Point(336, 26);
        this.chkExpPort.Name = "chkExpPort";
        this.chkExpPort.Size = new System.Drawing.Size(112, 26);
        this.chkExpPort.TabIndex = 4;
        this.chkExpPort.Text = "Use Explicit Port";
        //
        //lblPort
        //
        this.lblPort.Location = new System.Drawing.Point(200, 26);
        this.lblPort.Name = "lblPort";
        this.lblPort.Size = new System.Drawing.Size(32, 26);
        this.lblPort.TabIndex = 2;
        this.lblPort.Text = "Port:";
        this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //txtPort
        //
        this.txtPort.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtPort.Location = new System.Drawing.Point(240, 26);
        this.txtPort.MaxLength = 5;
        this.txtPort.Name = "txtPort";
        this.txtPort.ReadOnly = true;
        this.txtPort.Size = new System.Drawing.Size(72, 20);
        this.txtPort.TabIndex = 3;
        //
        //lblHost
        //
        this.lblHost.Location = new System.Drawing.Point(8, 26);
        this.lblHost.Name = "lblHost";
        this.lblHost.Size = new System.Drawing.Size(48, 26);
        this.lblHost.TabIndex = 0;
        this.lblHost.Text = "Host:";
        this.lblHost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //txtHost
        //
        this.txtHost.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtHost.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtHost.Location = new System.Drawing.Point(80, 26);
        this.txtHost.Name = "txtHost";
        this.txtHost.Size = new System.Drawing.Size(104, 20);
        this.txtHost.TabIndex = 1;
        //
        //frmAttributes
        //
        this.frmAttributes.Controls.Add(this.lblConfigName);
        this.frmAttributes.Controls.Add(this.txtConfigName);
        this.frmAttributes.Location = new System.Drawing.Point(16, 9);
        this.frmAttributes.Name = "frmAttributes";
        this.frmAttributes.Size = new System.Drawing.Size(464, 60);
        this.frmAttributes.TabIndex = 0;
        this.frmAttributes.TabStop = false;
        this.frmAttributes.Text = "Attributes";
        //
        //lblConfigName
        //
        this.lblConfigName.Location = new System.Drawing.Point(8, 26);
        this.lblConfigName.Name = "lblConfigName";
        this.lblConfigName.Size = new System.Drawing.Size(80, 17);
        this.lblConfigName.TabIndex = 0;
        this.lblConfigName.Text = "Configuration:";
        this.lblConfigName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //txtConfigName
        //
        this.txtConfigName.BackColor = System.Drawing.SystemColors.Control;
        this.txtConfigName.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtConfigName.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtConfigName.Location = new System.Drawing.Point(104, 26);
        this.txtConfigName.Name = "txtConfigName";
        this.txtConfigName.ReadOnly = true;
        this.txtConfigName.Size = new System.Drawing.Size(352, 13);
        this.txtConfigName.TabIndex = 1;
        this.txtConfigName.Text = "amConfigFileName";
        //
        //fileTab
        //
        this.fileTab.Controls.Add(this.frmLogInfo);
        this.fileTab.Controls.Add(this.frmErrFile);
        this.fileTab.Location = new System.Drawing.Point(4, 22);
        this.fileTab.Name = "fileTab";
        this.fileTab.Size = new System.Drawing.Size(496, 450);
        this.fileTab.TabIndex = 1;
        this.fileTab.Text = "File";
        //
        //frmLogInfo
        //
        this.frmLogInfo.Controls.Add(this.frmFileSize);
        this.frmLogInfo.Controls.Add(this.frmDbgLv);
        this.frmLogInfo.Controls.Add(this.lblLogFile);
        this.frmLogInfo.Controls.Add(this.txtLogFileName);
        this.frmLogInfo.Controls.Add(this.chkLogDisable);
        this.frmLogInfo.Location = new System.Drawing.Point(16, 156);
        this.frmLogInfo.Name = "frmLogInfo";
        this.frmLogInfo.Size = new System.Drawing.Size(464, 260);
        this.frmLogInfo.TabIndex = 1;
        this.frmLogInfo.TabStop = false;
        this.frmLogInfo.Text = "Logging Information";
        //
        //frmFileSize
        //
        this.frmFileSize.Controls.Add(this.numEnvMsgBuf);
        this.frmFileSize.Controls.Add(this.lblEnvMsgBuf);
        this.frmFileSize.Controls.Add(this.numLogMaxSize);
        this.frmFileSize.Controls.Add(this.lblLogMaxSize);
        this.frmFileSize.Location = new System.Drawing.Point(200, 121);
        this.frmFileSize.Name = "frmFileSize";
        this.frmFileSize.Size = new System.Drawing.Size(248, 122);
        this.frmFileSize.TabIndex = 4;
        this.frmFileSize.TabStop = false;
        this.frmFileSize.Text = "File Size";
        //
        //numEnvMsgBuf
        //
        this.numEnvMsgBuf.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numEnvMsgBuf.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
        this.numEnvMsgBuf.Location = new System.Drawing.Point(128, 78);
        this.numEnvMsgBuf.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
        this.numEnvMsgBuf.Name = "numEnvMsgBuf";
        this.numEnvMsgBuf.Size = new System.Drawing.Size(104, 20);
        this.numEnvMsgBuf.TabIndex = 3;
        this.numEnvMsgBuf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numEnvMsgBuf.ThousandsSeparator = true;
        //
        //lblEnvMsgBuf
        //
        this.lblEnvMsgBuf.Location = new System.Drawing.Point(8, 78);
        this.lblEnvMsgBuf.Name = "lblEnvMsgBuf";
        this.lblEnvMsgBuf.Size = new System.Drawing.Size(112, 26);
        this.lblEnvMsgBuf.TabIndex = 2;
        this.lblEnvMsgBuf.Text = "Message Buffer:";
        this.lblEnvMsgBuf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //numLogMaxSize
        //
        this.numLogMaxSize.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numLogMaxSize.Increment = new decimal(new int[] {
            10000,
            0,
            0,
            0});
        this.numLogMaxSize.Location = new System.Drawing.Point(128, 35);
        this.numLogMaxSize.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
        this.numLogMaxSize.Name = "numLogMaxSize";
        this.numLogMaxSize.Size = new System.Drawing.Size(104, 20);
        this.numLogMaxSize.TabIndex = 1;
        this.numLogMaxSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numLogMaxSize.ThousandsSeparator = true;
        this.numLogMaxSize.Value = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
        //
        //lblLogMaxSize
        //
        this.lblLogMaxSize.Location = new System.Drawing.Point(8, 35);
        this.lblLogMaxSize.Name = "lblLogMaxSize";
        this.lblLogMaxSize.Size = new System.Drawing.Size(112, 26);
        this.lblLogMaxSize.TabIndex = 0;
        this.lblLogMaxSize.Text = "Maximum Log Size:";
        this.lblLogMaxSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //frmDbgLv
        //
        this.frmDbgLv.Controls.Add(this.cmbDbgLvErr);
        this.frmDbgLv.Controls.Add(this.lblDbgLvErr);
        this.frmDbgLv.Controls.Add(this.cmbDbgLvNor);
        this.frmDbgLv.Controls.Add(this.lblDbgLvNor);
        this.frmDbgLv.Location = new System.Drawing.Point(16, 121);
        this.frmDbgLv.Name = "frmDbgLv";
        this.frmDbgLv.Size = new System.Drawing.Size(176, 122);
        this.frmDbgLv.TabIndex = 3;
        this.frmDbgLv.TabStop = false;
        this.frmDbgLv.Text = "Debug Level";
        //
        //cmbDbgLvErr
        //
        this.cmbDbgLvErr.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.cmbDbgLvErr.Location = new System.Drawing.Point(64, 78);
        this.cmbDbgLvErr.Name = "cmbDbgLvErr";
        this.cmbDbgLvErr.Size = new System.Drawing.Size(96, 21);
        this.cmbDbgLvErr.TabIndex = 3;
        //
        //lblDbgLvErr
        //
        this.lblDbgLvErr.Location = new System.Drawing.Point(8, 78);
        this.lblDbgLvErr.Name = "lblDbgLvErr";
        this.lblDbgLvErr.Size = new System.Drawing.Size(56, 26);
        this.lblDbgLvErr.TabIndex = 2;
        this.lblDbgLvErr.Text = "Error:";
        this.lblDbgLvErr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //cmbDbgLvNor
        //
        this.cmbDbgLvNor.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.cmbDbgLvNor.Location = new System.Drawing.Point(64, 35);
        this.cmbDbgLvNor.Name = "cmbDbgLvNor";
        this.cmbDbgLvNor.Size = new System.Drawing.Size(96, 21);
        this.cmbDbgLvNor.TabIndex = 1;
        //
        //lblDbgLvNor
        //
        this.lblDbgLvNor.Location = new System.Drawing.Point(8, 35);
        this.lblDbgLvNor.Name = "lblDbgLvNor";
        this.lblDbgLvNor.Size = new System.Drawing.Size(56, 26);
        this.lblDbgLvNor.TabIndex = 0;
        this.lblDbgLvNor.Text = "Normal:";
        this.lblDbgLvNor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //lblLogFile
        //
        this.lblLogFile.Location = new System.Drawing.Point(16, 69);
        this.lblLogFile.Name = "lblLogFile";
        this.lblLogFile.Size = new System.Drawing.Size(112, 26);
        this.lblLogFile.TabIndex = 1;
        this.lblLogFile.Text = "Log File Name:";
        this.lblLogFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //txtLogFileName
        //
        this.txtLogFileName.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtLogFileName.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtLogFileName.Location = new System.Drawing.Point(128, 69);
        this.txtLogFileName.Name = "txtLogFileName";
        this.txtLogFileName.Size = new System.Drawing.Size(320, 20);
        this.txtLogFileName.TabIndex = 2;
        //
        //chkLogDisable
        //
        this.chkLogDisable.Location = new System.Drawing.Point(152, 26);
        this.chkLogDisable.Name = "chkLogDisable";
        this.chkLogDisable.Size = new System.Drawing.Size(168, 26);
        this.chkLogDisable.TabIndex = 0;
        this.chkLogDisable.Text = "Disable Logging";
        //
        //frmErrFile
        //
        this.frmErrFile.Controls.Add(this.lblErrFileDir);
        this.frmErrFile.Controls.Add(this.txtErrFileDir);
        this.frmErrFile.Controls.Add(this.lblErrFileName);
        this.frmErrFile.Controls.Add(this.txtErrFileName);
        this.frmErrFile.Location = new System.Drawing.Point(16, 17);
        this.frmErrFile.Name = "frmErrFile";
        this.frmErrFile.Size = new System.Drawing.Size(464, 130);
        this.frmErrFile.TabIndex = 0;
        this.frmErrFile.TabStop = false;
        this.frmErrFile.Text = "Error File Information";
        //
        //lblErrFileDir
        //
        this.lblErrFileDir.Location = new System.Drawing.Point(16, 87);
        this.lblErrFileDir.Name = "lblErrFileDir";
        this.lblErrFileDir.Size = new System.Drawing.Size(112, 26);
        this.lblErrFileDir.TabIndex = 2;
        this.lblErrFileDir.Text = "Error File Directory:";
        this.lblErrFileDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //txtErrFileDir
        //
        this.txtErrFileDir.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtErrFileDir.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtErrFileDir.Location = new System.Drawing.Point(128, 87);
        this.txtErrFileDir.Name = "txtErrFileDir";
        this.txtErrFileDir.Size = new System.Drawing.Size(320, 20);
        this.txtErrFileDir.TabIndex = 3;
        //
        //lblErrFileName
        //
        this.lblErrFileName.Location = new System.Drawing.Point(16, 35);
        this.lblErrFileName.Name = "lblErrFileName";
        this.lblErrFileName.Size = new System.Drawing.Size(112, 26);
        this.lblErrFileName.TabIndex = 0;
        this.lblErrFileName.Text = "Error File Name:";
        this.lblErrFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //txtErrFileName
        //
        this.txtErrFileName.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtErrFileName.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtErrFileName.Location = new System.Drawing.Point(128, 35);
        this.txtErrFileName.Name = "txtErrFileName";
        this.txtErrFileName.Size = new System.Drawing.Size(320, 20);
        this.txtErrFileName.TabIndex = 1;
        //
        //nameServTab
        //
        this.nameServTab.Controls.Add(this.frmExpBroker);
        this.nameServTab.Controls.Add(this.frmNoForward);
        this.nameServTab.Controls.Add(this.frmNameServ);
        this.nameServTab.Controls.Add(this.frmBrokerList);
        this.nameServTab.Location = new System.Drawing.Point(4, 22);
        this.nameServTab.Name = "nameServTab";
        this.nameServTab.Size = new System.Drawing.Size(496, 450);
        this.nameServTab.TabIndex = 2;
        this.nameServTab.Text = "Name Service";
        //
        //frmExpBroker
        //
        this.frmExpBroker.Controls.Add(this.cmdRemExpBroker);
        this.frmExpBroker.Controls.Add(this.cmdAddExpBroker);
        this.frmExpBroker.Controls.Add(this.expBrokerList);
        this.frmExpBroker.Location = new System.Drawing.Point(16, 243);
        this.frmExpBroker.Name = "frmExpBroker";
        this.frmExpBroker.Size = new System.Drawing.Size(224, 173);
        this.frmExpBroker.TabIndex = 3;
        this.frmExpBroker.TabStop = false;
        this.frmExpBroker.Text = "Export Broker List";
        //
        //cmdRemExpBroker
        //
        this.cmdRemExpBroker.Enabled = false;
        this.cmdRemExpBroker.Location = new System.Drawing.Point(112, 139);
        this.cmdRemExpBroker.Name = "cmdRemExpBroker";
        this.cmdRemExpBroker.Size = new System.Drawing.Size(96, 26);
        this.cmdRemExpBroker.TabIndex = 2;
        this.cmdRemExpBroker.Text = "Remove";
        //
        //cmdAddExpBroker
        //
        this.cmdAddExpBroker.Location = new System.Drawing.Point(8, 139);
        this.cmdAddExpBroker.Name = "cmdAddExpBroker";
        this.cmdAddExpBroker.Size = new System.Drawing.Size(96, 26);
        this.cmdAddExpBroker.TabIndex = 1;
        this.cmdAddExpBroker.Text = "Add";
        //
        //expBrokerList
        //
        this.expBrokerList.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.expBrokerList.Location = new System.Drawing.Point(8, 26);
        this.expBrokerList.Name = "expBrokerList";
        this.expBrokerList.Size = new System.Drawing.Size(200, 95);
        this.expBrokerList.TabIndex = 0;
        //
        //frmNoForward
        //
        this.frmNoForward.Controls.Add(this.cmdRemNoForwardList);
        this.frmNoForward.Controls.Add(this.cmdAddNoForwardList);
        this.frmNoForward.Controls.Add(this.noForwardList);
        this.frmNoForward.Enabled = false;
        this.frmNoForward.Location = new System.Drawing.Point(256, 61);
        this.frmNoForward.Name = "frmNoForward";
        this.frmNoForward.Size = new System.Drawing.Size(224, 173);
        this.frmNoForward.TabIndex = 2;
        this.frmNoForward.TabStop = false;
        this.frmNoForward.Text = "Interface List";
        //
        //cmdRemNoForwardList
        //
        this.cmdRemNoForwardList.Enabled = false;
        this.cmdRemNoForwardList.Location = new System.Drawing.Point(112, 139);
        this.cmdRemNoForwardList.Name = "cmdRemNoForwardList";
        this.cmdRemNoForwardList.Size = new System.Drawing.Size(96, 26);
        this.cmdRemNoForwardList.TabIndex = 2;
        this.cmdRemNoForwardList.Text = "Remove";
        //
        //cmdAddNoForwardList
        //
        this.cmdAddNoForwardList.Location = new System.Drawing.Point(8, 139);
        this.cmdAddNoForwardList.Name = "cmdAddNoForwardList";
        this.cmdAddNoForwardList.Size = new System.Drawing.Size(96, 26);
        this.cmdAddNoForwardList.TabIndex = 1;
        this.cmdAddNoForwardList.Text = "Add";
        //
        //noForwardList
        //
        this.noForwardList.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.noForwardList.Location = new System.Drawing.Point(8, 26);
        this.noForwardList.Name = "noForwardList";
        this.noForwardList.Size = new System.Drawing.Size(200, 95);
        this.noForwardList.TabIndex = 0;
        //
        //frmNameServ
        //
        this.frmNameServ.Controls.Add(this.chkExtSearch);
        this.frmNameServ.Controls.Add(this.chkNoForward);
        this.frmNameServ.Controls.Add(this.chkLocalServer);
        this.frmNameServ.Location = new System.Drawing.Point(16, 9);
        this.frmNameServ.Name = "frmNameServ";
        this.frmNameServ.Size = new System.Drawing.Size(464, 43);
        this.frmNameServ.TabIndex = 0;
        this.frmNameServ.TabStop = false;
        //
        //chkExtSearch
        //
        this.chkExtSearch.Location = new System.Drawing.Point(312, 17);
        this.chkExtSearch.Name = "chkExtSearch";
        this.chkExtSearch.Size = new System.Drawing.Size(136, 18);
        this.chkExtSearch.TabIndex = 2;
        this.chkExtSearch.Text = "Registration Brokers";
        //
        //chkNoForward
        //
        this.chkNoForward.Location = new System.Drawing.Point(160, 17);
        this.chkNoForward.Name = "chkNoForward";
        this.chkNoForward.Size = new System.Drawing.Size(136, 18);
        this.chkNoForward.TabIndex = 1;
        this.chkNoForward.Text = "No Forwarding";
        //
        //chkLocalServer
        //
        this.chkLocalServer.Location = new System.Drawing.Point(16, 17);
        this.chkLocalServer.Name = "chkLocalServer";
        this.chkLocalServer.Size = new System.Drawing.Size(128, 18);
        this.chkLocalServer.TabIndex = 0;
        this.chkLocalServer.Text = "Local Server";
        //
        //frmBrokerList
        //
        this.frmBrokerList.Controls.Add(this.cmdRemBrokerList);
        this.frmBrokerList.Controls.Add(this.cmdAddBrokerList);
        this.frmBrokerList.Controls.Add(this.brokerList);
        this.frmBrokerList.Location = new System.Drawing.Point(16, 61);
        this.frmBrokerList.Name = "frmBrokerList";
        this.frmBrokerList.Size = new System.Drawing.Size(224, 173);
        this.frmBrokerList.TabIndex = 1;
        this.frmBrokerList.TabStop = false;
        this.frmBrokerList.Text = "Broker List";
        //
        //cmdRemBrokerList
        //
        this.cmdRemBrokerList.Enabled = false;
        this.cmdRemBrokerList.Location = new System.Drawing.Point(112, 139);
        this.cmdRemBrokerList.Name = "cmdRemBrokerList";
        this.cmdRemBrokerList.Size = new System.Drawing.Size(96, 26);
        this.cmdRemBrokerList.TabIndex = 2;
        this.cmdRemBrokerList.Text = "Remove";
        //
        //cmdAddBrokerList
        //
        this.cmdAddBrokerList.Location = new System.Drawing.Point(8, 139);
        this.cmdAddBrokerList.Name = "cmdAddBrokerList";
        this.cmdAddBrokerList.Size = new System.Drawing.Size(96, 26);
        this.cmdAddBrokerList.TabIndex = 1;
        this.cmdAddBrokerList.Text = "Add";
        //
        //brokerList
        //
        this.brokerList.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.brokerList.Location = new System.Drawing.Point(8, 26);
        this.brokerList.Name = "brokerList";
        this.brokerList.Size = new System.Drawing.Size(200, 95);
        this.brokerList.TabIndex = 0;
        //
        //rpcTab
        //
        this.rpcTab.Controls.Add(this.frmRPCClientOpt);
        this.rpcTab.Controls.Add(this.frmRPCServerOpt);
        this.rpcTab.Controls.Add(this.frmRPCGeneralOpt);
        this.rpcTab.Location = new System.Drawing.Point(4, 22);
        this.rpcTab.Name = "rpcTab";
        this.rpcTab.Size = new System.Drawing.Size(496, 450);
        this.rpcTab.TabIndex = 3;
        this.rpcTab.Text = "RPC Configuration";
        //
        //frmRPCClientOpt
        //
        this.frmRPCClientOpt.Controls.Add(this.chkConnTimeoutDef);
        this.frmRPCClientOpt.Controls.Add(this.numConnTimeout);
        this.frmRPCClientOpt.Controls.Add(this.lblConnTimeout);
        this.frmRPCClientOpt.Controls.Add(this.chkClnTimeoutDef);
        this.frmRPCClientOpt.Controls.Add(this.numClnTimeout);
        this.frmRPCClientOpt.Controls.Add(this.lblClnTimeout);
        this.frmRPCClientOpt.Controls.Add(this.chkServListTimeoutDef);
        this.frmRPCClientOpt.Controls.Add(this.numServListTimeout);
        this.frmRPCClientOpt.Controls.Add(this.lblServListTimeout);
        this.frmRPCClientOpt.Location = new System.Drawing.Point(16, 260);
        this.frmRPCClientOpt.Name = "frmRPCClientOpt";
        this.frmRPCClientOpt.Size = new System.Drawing.Size(464, 156);
        this.frmRPCClientOpt.TabIndex = 2;
        this.frmRPCClientOpt.TabStop = false;
        this.frmRPCClientOpt.Text = "Server As Client Options";
        //
        //chkConnTimeoutDef
        //
        this.chkConnTimeoutDef.Location = new System.Drawing.Point(336, 113);
        this.chkConnTimeoutDef.Name = "chkConnTimeoutDef";
        this.chkConnTimeoutDef.Size = new System.Drawing.Size(96, 26);
        this.chkConnTimeoutDef.TabIndex = 8;
        this.chkConnTimeoutDef.Text = "Use Default";
        //
        //numConnTimeout
        //
        this.numConnTimeout.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numConnTimeout.Location = new System.Drawing.Point(176, 113);
        this.numConnTimeout.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
        this.numConnTimeout.Name = "numConnTimeout";
        this.numConnTimeout.Size = new System.Drawing.Size(128, 20);
        this.numConnTimeout.TabIndex = 7;
        this.numConnTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numConnTimeout.ThousandsSeparator = true;
        this.numConnTimeout.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
        //
        //lblConnTimeout
        //
        this.lblConnTimeout.Location = new System.Drawing.Point(16, 113);
        this.lblConnTimeout.Name = "lblConnTimeout";
        this.lblConnTimeout.Size = new System.Drawing.Size(120, 26);
        this.lblConnTimeout.TabIndex = 6;
        this.lblConnTimeout.Text = "Connect Timeout:";
        this.lblConnTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //chkClnTimeoutDef
        //
        this.chkClnTimeoutDef.Location = new System.Drawing.Point(336, 69);
        this.chkClnTimeoutDef.Name = "chkClnTimeoutDef";
        this.chkClnTimeoutDef.Size = new System.Drawing.Size(96, 26);
        this.chkClnTimeoutDef.TabIndex = 5;
        this.chkClnTimeoutDef.Text = "Use Default";
        //
        //numClnTimeout
        //
        this.numClnTimeout.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numClnTimeout.Increment = new decimal(new int[] {
            60,
            0,
            0,
            0});
        this.numClnTimeout.Location = new System.Drawing.Point(176, 69);
        this.numClnTimeout.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
        this.numClnTimeout.Name = "numClnTimeout";
        this.numClnTimeout.Size = new System.Drawing.Size(128, 20);
        this.numClnTimeout.TabIndex = 4;
        this.numClnTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numClnTimeout.ThousandsSeparator = true;
        this.numClnTimeout.Value = new decimal(new int[] {
            36000,
            0,
            0,
            0});
        //
        //lblClnTimeout
        //
        this.lblClnTimeout.Location = new System.Drawing.Point(16, 69);
        this.lblClnTimeout.Name = "lblClnTimeout";
        this.lblClnTimeout.Size = new System.Drawing.Size(120, 26);
        this.lblClnTimeout.TabIndex = 3;
        this.lblClnTimeout.Text = "Client RPC Timeout:";
        this.lblClnTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //chkServListTimeoutDef
        //
        this.chkServListTimeoutDef.Location = new System.Drawing.Point(336, 26);
        this.chkServListTimeoutDef.Name = "chkServListTimeoutDef";
        this.chkServListTimeoutDef.Size = new System.Drawing.Size(96, 26);
        this.chkServListTimeoutDef.TabIndex = 2;
        this.chkServListTimeoutDef.Text = "Use Default";
        //
        //numServListTimeout
        //
        this.numServListTimeout.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numServListTimeout.Increment = new decimal(new int[] {
            60,
            0,
            0,
            0});
        this.numServListTimeout.Location = new System.Drawing.Point(176, 26);
        this.numServListTimeout.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
        this.numServListTimeout.Name = "numServListTimeout";
        this.numServListTimeout.Size = new System.Drawing.Size(128, 20);
        this.numServListTimeout.TabIndex = 1;
        this.numServListTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numServListTimeout.ThousandsSeparator = true;
        this.numServListTimeout.Value = new decimal(new int[] {
            3600,
            0,
            0,
            0});
        //
        //lblServListTimeout
        //
        this.lblServListTimeout.Location = new System.Drawing.Point(16, 26);
        this.lblServListTimeout.Name = "lblServListTimeout";
        this.lblServListTimeout.Size = new System.Drawing.Size(120, 26);
        this.lblServListTimeout.TabIndex = 0;
        this.lblServListTimeout.Text = "Server List Timeout:";
        this.lblServListTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //frmRPCServerOpt
        //
        this.frmRPCServerOpt.Controls.Add(this.chkServerTimeoutDef);
        this.frmRPCServerOpt.Controls.Add(this.numServerTimeout);
        this.frmRPCServerOpt.Controls.Add(this.lblServerTimeout);
        this.frmRPCServerOpt.Location = new System.Drawing.Point(16, 182);
        this.frmRPCServerOpt.Name = "frmRPCServerOpt";
        this.frmRPCServerOpt.Size = new System.Drawing.Size(464, 69);
        this.frmRPCServerOpt.TabIndex = 1;
        this.frmRPCServerOpt.TabStop = false;
        this.frmRPCServerOpt.Text = "Server Options";
        //
        //chkServerTimeoutDef
        //
        this.chkServerTimeoutDef.Location = new System.Drawing.Point(336, 26);
        this.chkServerTimeoutDef.Name = "chkServerTimeoutDef";
        this.chkServerTimeoutDef.Size = new System.Drawing.Size(104, 26);
        this.chkServerTimeoutDef.TabIndex = 2;
        this.chkServerTimeoutDef.Text = "Use Default";
        //
        //numServerTimeout
        //
        this.numServerTimeout.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numServerTimeout.Increment = new decimal(new int[] {
            60,
            0,
            0,
            0});
        this.numServerTimeout.Location = new System.Drawing.Point(176, 26);
        this.numServerTimeout.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
        this.numServerTimeout.Name = "numServerTimeout";
        this.numServerTimeout.Size = new System.Drawing.Size(128, 20);
        this.numServerTimeout.TabIndex = 1;
        this.numServerTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numServerTimeout.ThousandsSeparator = true;
        this.numServerTimeout.Value = new decimal(new int[] {
            36000,
            0,
            0,
            0});
        //
        //lblServerTimeout
        //
        this.lblServerTimeout.Location = new System.Drawing.Point(16, 26);
        this.lblServerTimeout.Name = "lblServerTimeout";
        this.lblServerTimeout.Size = new System.Drawing.Size(120, 26);
        this.lblServerTimeout.TabIndex = 0;
        this.lblServerTimeout.Text = "Server RPC Timeout:";
        this.lblServerTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //frmRPCGeneralOpt
        //
        this.frmRPCGeneralOpt.Controls.Add(this.txtLocale);
        this.frmRPCGeneralOpt.Controls.Add(this.lblLocale);
        this.frmRPCGeneralOpt.Controls.Add(this.chkRecvTimeoutDef);
        this.frmRPCGeneralOpt.Controls.Add(this.numRecvTimeout);
        this.frmRPCGeneralOpt.Controls.Add(this.lblRecvTimeout);
        this.frmRPCGeneralOpt.Controls.Add(this.chkPacketSizeDef);
        this.frmRPCGeneralOpt.Controls.Add(this.numPacketSize);
        this.frmRPCGeneralOpt.Controls.Add(this.lblPacketSize);
        this.frmRPCGeneralOpt.Location = new System.Drawing.Point(16, 17);
        this.frmRPCGeneralOpt.Name = "frmRPCGeneralOpt";
        this.frmRPCGeneralOpt.Size = new System.Drawing.Size(464, 156);
        this.frmRPCGeneralOpt.TabIndex = 0;
        this.frmRPCGeneralOpt.TabStop = false;
        this.frmRPCGeneralOpt.Text = "General Options";
        //
        //txtLocale
        //
        this.txtLocale.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtLocale.Location = new System.Drawing.Point(176, 113);
        this.txtLocale.MaxLength = 20;
        this.txtLocale.Name = "txtLocale";
        this.txtLocale.Size = new System.Drawing.Size(128, 20);
        this.txtLocale.TabIndex = 7;
        //
        //lblLocale
        //
        this.lblLocale.Location = new System.Drawing.Point(16, 113);
        this.lblLocale.Name = "lblLocale";
        this.lblLocale.Size = new System.Drawing.Size(120, 26);
        this.lblLocale.TabIndex = 6;
        this.lblLocale.Text = "Locale:";
        this.lblLocale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //chkRecvTimeoutDef
        //
        this.chkRecvTimeoutDef.Location = new System.Drawing.Point(336, 69);
        this.chkRecvTimeoutDef.Name = "chkRecvTimeoutDef";
        this.chkRecvTimeoutDef.Size = new System.Drawing.Size(104, 26);
        this.chkRecvTimeoutDef.TabIndex = 5;
        this.chkRecvTimeoutDef.Text = "Use Default";
        //
        //numRecvTimeout
        //
        this.numRecvTimeout.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numRecvTimeout.Increment = new decimal(new int[] {
            60,
            0,
            0,
            0});
        this.numRecvTimeout.Location = new System.Drawing.Point(176, 69);
        this.numRecvTimeout.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
        this.numRecvTimeout.Name = "numRecvTimeout";
        this.numRecvTimeout.Size = new System.Drawing.Size(128, 20);
        this.numRecvTimeout.TabIndex = 4;
        this.numRecvTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numRecvTimeout.ThousandsSeparator = true;
        this.numRecvTimeout.Value = new decimal(new int[] {
            36000,
            0,
            0,
            0});
        //
        //lblRecvTimeout
        //
        this.lblRecvTimeout.Location = new System.Drawing.Point(16, 69);
        this.lblRecvTimeout.Name = "lblRecvTimeout";
        this.lblRecvTimeout.Size = new System.Drawing.Size(120, 26);
        this.lblRecvTimeout.TabIndex = 3;
        this.lblRecvTimeout.Text = "Receive Timeout:";
        this.lblRecvTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //chkPacketSizeDef
        //
        this.chkPacketSizeDef.Location = new System.Drawing.Point(336, 26);
        this.chkPacketSizeDef.Name = "chkPacketSizeDef";
        this.chkPacketSizeDef.Size = new System.Drawing.Size(104, 26);
        this.chkPacketSizeDef.TabIndex = 2;
        this.chkPacketSizeDef.Text = "Use Default";
        //
        //numPacketSize
        //
        this.numPacketSize.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numPacketSize.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
        this.numPacketSize.Location = new System.Drawing.Point(176, 26);
        this.numPacketSize.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
        this.numPacketSize.Name = "numPacketSize";
        this.numPacketSize.Size = new System.Drawing.Size(128, 20);
        this.numPacketSize.TabIndex = 1;
        this.numPacketSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numPacketSize.ThousandsSeparator = true;
        this.numPacketSize.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
        //
        //lblPacketSize
        //
        this.lblPacketSize.Location = new System.Drawing.Point(16, 26);
        this.lblPacketSize.Name = "lblPacketSize";
        this.lblPacketSize.Size = new System.Drawing.Size(120, 26);
        this.lblPacketSize.TabIndex = 0;
        this.lblPacketSize.Text = "Packet Size:";
        this.lblPacketSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //dedicatedTab
        //
        this.dedicatedTab.Controls.Add(this.optStandardServer);
        this.dedicatedTab.Controls.Add(this.optThreaded);
        this.dedicatedTab.Controls.Add(this.frmThreadedOpt);
        this.dedicatedTab.Controls.Add(this.frmDedOpt);
        this.dedicatedTab.Controls.Add(this.chkDedicated);
        this.dedicatedTab.Location = new System.Drawing.Point(4, 40);
        this.dedicatedTab.Name = "dedicatedTab";
        this.dedicatedTab.Size = new System.Drawing.Size(496, 432);
        this.dedicatedTab.TabIndex = 4;
        this.dedicatedTab.Text = "Dedicated/Threaded";
        //
        //optStandardServer
        //
        this.optStandardServer.AutoSize = true;
        this.optStandardServer.Checked = true;
        this.optStandardServer.Location = new System.Drawing.Point(329, 19);
        this.optStandardServer.Name = "optStandardServer";
        this.optStandardServer.Size = new System.Drawing.Size(131, 17);
        this.optStandardServer.TabIndex = 5;
        this.optStandardServer.TabStop = true;
        this.optStandardServer.Text = "None:Standard Server";
        this.optStandardServer.UseVisualStyleBackColor = true;
        //
        //optThreaded
        //
        this.optThreaded.AutoSize = true;
        this.optThreaded.Location = new System.Drawing.Point(183, 19);
        this.optThreaded.Name = "optThreaded";
        this.optThreaded.Size = new System.Drawing.Size(105, 17);
        this.optThreaded.TabIndex = 1;
        this.optThreaded.Text = "Threaded Server";
        this.optThreaded.UseVisualStyleBackColor = true;
        this.optThreaded.CheckedChanged += new System.EventHandler(this.optThreaded_CheckedChanged);
        //
        //frmThreadedOpt
        //
        this.frmThreadedOpt.Controls.Add(this.chkThreadedLog);
        this.frmThreadedOpt.Controls.Add(this.chkCleanupDelayDef);
        this.frmThreadedOpt.Controls.Add(this.numCleanupDelay);
        this.frmThreadedOpt.Controls.Add(this.lblCleanupDelay);
        this.frmThreadedOpt.Controls.Add(this.chkThreadedDef);
        this.frmThreadedOpt.Controls.Add(this.numThreaded);
        this.frmThreadedOpt.Controls.Add(this.lblThreaded);
        this.frmThreadedOpt.Location = new System.Drawing.Point(19, 186);
        this.frmThreadedOpt.Name = "frmThreadedOpt";
        this.frmThreadedOpt.Size = new System.Drawing.Size(464, 146);
        this.frmThreadedOpt.TabIndex = 4;
        this.frmThreadedOpt.TabStop = false;
        this.frmThreadedOpt.Text = "Threaded Server";
        //
        //chkThreadedLog
        //
        this.chkThreadedLog.Enabled = false;
        this.chkThreadedLog.Location = new System.Drawing.Point(16, 96);
        this.chkThreadedLog.Name = "chkThreadedLog";
        this.chkThreadedLog.Size = new System.Drawing.Size(168, 34);
        this.chkThreadedLog.TabIndex = 8;
        this.chkThreadedLog.Text = "Create Threaded Log File";
        //
        //chkCleanupDelayDef
        //
        this.chkCleanupDelayDef.Checked = true;
        this.chkCleanupDelayDef.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkCleanupDelayDef.Enabled = false;
        this.chkCleanupDelayDef.Location = new System.Drawing.Point(334, 30);
        this.chkCleanupDelayDef.Name = "chkCleanupDelayDef";
        this.chkCleanupDelayDef.Size = new System.Drawing.Size(104, 26);
        this.chkCleanupDelayDef.TabIndex = 5;
        this.chkCleanupDelayDef.Text = "Use Default";
        this.chkCleanupDelayDef.CheckedChanged += new System.EventHandler(this.chkCleanupDelayDef_CheckedChanged);
        //
        //numCleanupDelay
        //
        this.numCleanupDelay.Enabled = false;
        this.numCleanupDelay.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numCleanupDelay.Location = new System.Drawing.Point(174, 30);
        this.numCleanupDelay.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
        this.numCleanupDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.numCleanupDelay.Name = "numCleanupDelay";
        this.numCleanupDelay.Size = new System.Drawing.Size(128, 20);
        this.numCleanupDelay.TabIndex = 4;
        this.numCleanupDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numCleanupDelay.ThousandsSeparator = true;
        this.numCleanupDelay.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
        //
        //lblCleanupDelay
        //
        this.lblCleanupDelay.Location = new System.Drawing.Point(14, 30);
        this.lblCleanupDelay.Name = "lblCleanupDelay";
        this.lblCleanupDelay.Size = new System.Drawing.Size(120, 26);
        this.lblCleanupDelay.TabIndex = 9;
        this.lblCleanupDelay.Text = "Cleanup Delay:";
        this.lblCleanupDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //chkThreadedDef
        //
        this.chkThreadedDef.Checked = true;
        this.chkThreadedDef.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkThreadedDef.Enabled = false;
        this.chkThreadedDef.Location = new System.Drawing.Point(334, 67);
        this.chkThreadedDef.Name = "chkThreadedDef";
        this.chkThreadedDef.Size = new System.Drawing.Size(104, 26);
        this.chkThreadedDef.TabIndex = 7;
        this.chkThreadedDef.Text = "Use Default";
        this.chkThreadedDef.CheckedChanged += new System.EventHandler(this.chkThreadedDef_CheckedChanged);
        //
        //numThreaded
        //
        this.numThreaded.Enabled = false;
        this.numThreaded.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numThreaded.Location = new System.Drawing.Point(174, 67);
        this.numThreaded.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
        this.numThreaded.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.numThreaded.Name = "numThreaded";
        this.numThreaded.Size = new System.Drawing.Size(128, 20);
        this.numThreaded.TabIndex = 6;
        this.numThreaded.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numThreaded.ThousandsSeparator = true;
        this.numThreaded.Value = new decimal(new int[] {
            2048,
            0,
            0,
            0});
        //
        //lblThreaded
        //
        this.lblThreaded.Location = new System.Drawing.Point(14, 67);
        this.lblThreaded.Name = "lblThreaded";
        this.lblThreaded.Size = new System.Drawing.Size(120, 26);
        this.lblThreaded.TabIndex = 6;
        this.lblThreaded.Text = "Threaded:";
        this.lblThreaded.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //frmDedOpt
        //
        this.frmDedOpt.Controls.Add(this.numMaxDedConn);
        this.frmDedOpt.Controls.Add(this.lblMaxDedConn);
        this.frmDedOpt.Controls.Add(this.chkDedicatedLog);
        this.frmDedOpt.Location = new System.Drawing.Point(19, 52);
        this.frmDedOpt.Name = "frmDedOpt";
        this.frmDedOpt.Size = new System.Drawing.Size(464, 109);
        this.frmDedOpt.TabIndex = 0;
        this.frmDedOpt.TabStop = false;
        this.frmDedOpt.Text = "Dedicated Server";
        //
        //numMaxDedConn
        //
        this.numMaxDedConn.Enabled = false;
        this.numMaxDedConn.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numMaxDedConn.Location = new System.Drawing.Point(181, 35);
        this.numMaxDedConn.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
        this.numMaxDedConn.Name = "numMaxDedConn";
        this.numMaxDedConn.Size = new System.Drawing.Size(88, 20);
        this.numMaxDedConn.TabIndex = 2;
        this.numMaxDedConn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numMaxDedConn.ThousandsSeparator = true;
        this.numMaxDedConn.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
        //
        //lblMaxDedConn
        //
        this.lblMaxDedConn.Location = new System.Drawing.Point(14, 35);
        this.lblMaxDedConn.Name = "lblMaxDedConn";
        this.lblMaxDedConn.Size = new System.Drawing.Size(161, 26);
        this.lblMaxDedConn.TabIndex = 2;
        this.lblMaxDedConn.Text = "Max Number of Connections:";
        this.lblMaxDedConn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //chkDedicatedLog
        //
        this.chkDedicatedLog.Enabled = false;
        this.chkDedicatedLog.Location = new System.Drawing.Point(16, 61);
        this.chkDedicatedLog.Name = "chkDedicatedLog";
        this.chkDedicatedLog.Size = new System.Drawing.Size(168, 34);
        this.chkDedicatedLog.TabIndex = 3;
        this.chkDedicatedLog.Text = "Create Dedicated Log File";
        //
        //chkDedicated
        //
        this.chkDedicated.Location = new System.Drawing.Point(19, 11);
        this.chkDedicated.Name = "chkDedicated";
        this.chkDedicated.Size = new System.Drawing.Size(168, 35);
        this.chkDedicated.TabIndex = 0;
        this.chkDedicated.Text = "Dedicated Server";
        //
        //securityTab
        //
        this.securityTab.Controls.Add(this.frmSecControl);
        this.securityTab.Controls.Add(this.frmSecurity);
        this.securityTab.Location = new System.Drawing.Point(4, 22);
        this.securityTab.Name = "securityTab";
        this.securityTab.Size = new System.Drawing.Size(496, 450);
        this.securityTab.TabIndex = 5;
        this.securityTab.Text = "Security Control";
        //
        //frmSecControl
        //
        this.frmSecControl.Controls.Add(this.chkRestartAlways);
        this.frmSecControl.Controls.Add(this.numMaxRestart);
        this.frmSecControl.Controls.Add(this.lblMaxRestart);
        this.frmSecControl.Controls.Add(this.numInitDelay);
        this.frmSecControl.Controls.Add(this.lblInitDelay);
        this.frmSecControl.Controls.Add(this.numRegDelay);
        this.frmSecControl.Controls.Add(this.lblRegDelay);
        this.frmSecControl.Location = new System.Drawing.Point(16, 269);
        this.frmSecControl.Name = "frmSecControl";
        this.frmSecControl.Size = new System.Drawing.Size(464, 130);
        this.frmSecControl.TabIndex = 1;
        this.frmSecControl.TabStop = false;
        this.frmSecControl.Text = "Control Information";
        //
        //chkRestartAlways
        //
        this.chkRestartAlways.Location = new System.Drawing.Point(312, 78);
        this.chkRestartAlways.Name = "chkRestartAlways";
        this.chkRestartAlways.Size = new System.Drawing.Size(120, 26);
        this.chkRestartAlways.TabIndex = 6;
        this.chkRestartAlways.Text = "Restart Always";
        //
        //numMaxRestart
        //
        this.numMaxRestart.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numMaxRestart.Location = new System.Drawing.Point(192, 78);
        this.numMaxRestart.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
        this.numMaxRestart.Name = "numMaxRestart";
        this.numMaxRestart.Size = new System.Drawing.Size(64, 20);
        this.numMaxRestart.TabIndex = 5;
        this.numMaxRestart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numMaxRestart.ThousandsSeparator = true;
        //
        //lblMaxRestart
        //
        this.lblMaxRestart.Location = new System.Drawing.Point(16, 78);
        this.lblMaxRestart.Name = "lblMaxRestart";
        this.lblMaxRestart.Size = new System.Drawing.Size(176, 26);
        this.lblMaxRestart.TabIndex = 4;
        this.lblMaxRestart.Text = "Maximum Number of Restarts:";
        this.lblMaxRestart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //numInitDelay
        //
        this.numInitDelay.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numInitDelay.Location = new System.Drawing.Point(312, 35);
        this.numInitDelay.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
        this.numInitDelay.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
        this.numInitDelay.Name = "numInitDelay";
        this.numInitDelay.Size = new System.Drawing.Size(64, 20);
        this.numInitDelay.TabIndex = 3;
        this.numInitDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numInitDelay.ThousandsSeparator = true;
        this.numInitDelay.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
        //
        //lblInitDelay
        //
        this.lblInitDelay.Location = new System.Drawing.Point(216, 35);
        this.lblInitDelay.Name = "lblInitDelay";
        this.lblInitDelay.Size = new System.Drawing.Size(88, 26);
        this.lblInitDelay.TabIndex = 2;
        this.lblInitDelay.Text = "Startup Delay:";
        this.lblInitDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //numRegDelay
        //
        this.numRegDelay.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numRegDelay.Location = new System.Drawing.Point(112, 35);
        this.numRegDelay.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
        this.numRegDelay.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
        this.numRegDelay.Name = "numRegDelay";
        this.numRegDelay.Size = new System.Drawing.Size(64, 20);
        this.numRegDelay.TabIndex = 1;
        this.numRegDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numRegDelay.ThousandsSeparator = true;
        this.numRegDelay.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
        //
        //lblRegDelay
        //
        this.lblRegDelay.Location = new System.Drawing.Point(16, 35);
        this.lblRegDelay.Name = "lblRegDelay";
        this.lblRegDelay.Size = new System.Drawing.Size(88, 26);
        this.lblRegDelay.TabIndex = 0;
        this.lblRegDelay.Text = "Ping Interval:";
        this.lblRegDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //frmSecurity
        //
        this.frmSecurity.Controls.Add(this.txtAclFile);
        this.frmSecurity.Controls.Add(this.lblAclFile);
        this.frmSecurity.Controls.Add(this.txtPwdFile);
        this.frmSecurity.Controls.Add(this.lblPwdFile);
        this.frmSecurity.Controls.Add(this.txtServPwd);
        this.frmSecurity.Controls.Add(this.lblServPwd);
        this.frmSecurity.Controls.Add(this.txtUserName);
        this.frmSecurity.Controls.Add(this.lblUserName);
        this.frmSecurity.Controls.Add(this.txtAllowIP);
        this.frmSecurity.Controls.Add(this.lblAllowIP);
        this.frmSecurity.Controls.Add(this.txtBrokerKey);
        this.frmSecurity.Controls.Add(this.lblBrokerKey);
        this.frmSecurity.Controls.Add(this.chkSecure);
        this.frmSecurity.Location = new System.Drawing.Point(16, 17);
        this.frmSecurity.Name = "frmSecurity";
        this.frmSecurity.Size = new System.Drawing.Size(464, 234);
        this.frmSecurity.TabIndex = 0;
        this.frmSecurity.TabStop = false;
        this.frmSecurity.Text = "Security Information";
        //
        //txtAclFile
        //
        this.txtAclFile.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtAclFile.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtAclFile.Location = new System.Drawing.Point(248, 182);
        this.txtAclFile.Name = "txtAclFile";
        this.txtAclFile.ReadOnly = true;
        this.txtAclFile.Size = new System.Drawing.Size(192, 20);
        this.txtAclFile.TabIndex = 12;
        //
        //lblAclFile
        //
        this.lblAclFile.Location = new System.Drawing.Point(248, 165);
        this.lblAclFile.Name = "lblAclFile";
        this.lblAclFile.Size = new System.Drawing.Size(128, 17);
        this.lblAclFile.TabIndex = 11;
        this.lblAclFile.Text = "ACL File:";
        //
        //txtPwdFile
        //
        this.txtPwdFile.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtPwdFile.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtPwdFile.Location = new System.Drawing.Point(16, 182);
        this.txtPwdFile.Name = "txtPwdFile";
        this.txtPwdFile.ReadOnly = true;
        this.txtPwdFile.Size = new System.Drawing.Size(192, 20);
        this.txtPwdFile.TabIndex = 10;
        //
        //lblPwdFile
        //
        this.lblPwdFile.Location = new System.Drawing.Point(16, 165);
        this.lblPwdFile.Name = "lblPwdFile";
        this.lblPwdFile.Size = new System.Drawing.Size(128, 17);
        this.lblPwdFile.TabIndex = 9;
        this.lblPwdFile.Text = "Password File:";
        //
        //txtServPwd
        //
        this.txtServPwd.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtServPwd.Location = new System.Drawing.Point(248, 130);
        this.txtServPwd.Name = "txtServPwd";
        this.txtServPwd.PasswordChar = '*';
        this.txtServPwd.ReadOnly = true;
        this.txtServPwd.Size = new System.Drawing.Size(192, 20);
        this.txtServPwd.TabIndex = 8;
        //
        //lblServPwd
        //
        this.lblServPwd.Location = new System.Drawing.Point(248, 113);
        this.lblServPwd.Name = "lblServPwd";
        this.lblServPwd.Size = new System.Drawing.Size(128, 17);
        this.lblServPwd.TabIndex = 7;
        this.lblServPwd.Text = "Server Password:";
        //
        //txtUserName
        //
        this.txtUserName.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtUserName.Location = new System.Drawing.Point(16, 130);
        this.txtUserName.Name = "txtUserName";
        this.txtUserName.ReadOnly = true;
        this.txtUserName.Size = new System.Drawing.Size(192, 20);
        this.txtUserName.TabIndex = 6;
        //
        //lblUserName
        //
        this.lblUserName.Location = new System.Drawing.Point(16, 113);
        this.lblUserName.Name = "lblUserName";
        this.lblUserName.Size = new System.Drawing.Size(128, 17);
        this.lblUserName.TabIndex = 5;
        this.lblUserName.Text = "Username:";
        //
        //txtAllowIP
        //
        this.txtAllowIP.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtAllowIP.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtAllowIP.Location = new System.Drawing.Point(248, 78);
        this.txtAllowIP.Name = "txtAllowIP";
        this.txtAllowIP.ReadOnly = true;
        this.txtAllowIP.Size = new System.Drawing.Size(192, 20);
        this.txtAllowIP.TabIndex = 4;
        //
        //lblAllowIP
        //
        this.lblAllowIP.Location = new System.Drawing.Point(248, 61);
        this.lblAllowIP.Name = "lblAllowIP";
        this.lblAllowIP.Size = new System.Drawing.Size(128, 17);
        this.lblAllowIP.TabIndex = 3;
        this.lblAllowIP.Text = "Allow IP File:";
        //
        //txtBrokerKey
        //
        this.txtBrokerKey.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtBrokerKey.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtBrokerKey.Location = new System.Drawing.Point(16, 78);
        this.txtBrokerKey.Name = "txtBrokerKey";
        this.txtBrokerKey.ReadOnly = true;
        this.txtBrokerKey.Size = new System.Drawing.Size(192, 20);
        this.txtBrokerKey.TabIndex = 2;
        //
        //lblBrokerKey
        //
        this.lblBrokerKey.Location = new System.Drawing.Point(16, 61);
        this.lblBrokerKey.Name = "lblBrokerKey";
        this.lblBrokerKey.Size = new System.Drawing.Size(128, 17);
        this.lblBrokerKey.TabIndex = 1;
        this.lblBrokerKey.Text = "Broker Key:";
        //
        //chkSecure
        //
        this.chkSecure.Location = new System.Drawing.Point(16, 26);
        this.chkSecure.Name = "chkSecure";
        this.chkSecure.Size = new System.Drawing.Size(136, 26);
        this.chkSecure.TabIndex = 0;
        this.chkSecure.Text = "Enable RPC Security";
        //
        //scheduleTab
        //
        this.scheduleTab.Controls.Add(this.frmSchedSelect);
        this.scheduleTab.Controls.Add(this.optSchedEnable2);
        this.scheduleTab.Controls.Add(this.optSchedEnable1);
        this.scheduleTab.Controls.Add(this.optSchedDisable);
        this.scheduleTab.Location = new System.Drawing.Point(4, 40);
        this.scheduleTab.Name = "scheduleTab";
        this.scheduleTab.Size = new System.Drawing.Size(496, 432);
        this.scheduleTab.TabIndex = 6;
        this.scheduleTab.Text = "Schedule";
        //
        //frmSchedSelect
        //
        this.frmSchedSelect.Controls.Add(this.frmSchedEdit);
        this.frmSchedSelect.Controls.Add(this.optSchedEditSelect2);
        this.frmSchedSelect.Controls.Add(this.optSchedEditSelect1);
        this.frmSchedSelect.Location = new System.Drawing.Point(16, 52);
        this.frmSchedSelect.Name = "frmSchedSelect";
        this.frmSchedSelect.Size = new System.Drawing.Size(464, 355);
        this.frmSchedSelect.TabIndex = 3;
        this.frmSchedSelect.TabStop = false;
        this.frmSchedSelect.Text = "Select Schedule to Edit";
        //
        //frmSchedEdit
        //
        this.frmSchedEdit.Controls.Add(this.lblEndTimeC);
        this.frmSchedEdit.Controls.Add(this.numEndMinute);
        this.frmSchedEdit.Controls.Add(this.numEndHour);
        this.frmSchedEdit.Controls.Add(this.lblEndTime);
        this.frmSchedEdit.Controls.Add(this.lblStartTimeC);
        this.frmSchedEdit.Controls.Add(this.numStartMinute);
        this.frmSchedEdit.Controls.Add(this.numStartHour);
        this.frmSchedEdit.Controls.Add(this.lblStartTime);
        this.frmSchedEdit.Controls.Add(this.frmWeekPeriod);
        this.frmSchedEdit.Controls.Add(this.frmWeekday);
        this.frmSchedEdit.Controls.Add(this.optSchedModNever);
        this.frmSchedEdit.Controls.Add(this.optSchedModWeek);
        this.frmSchedEdit.Controls.Add(this.optSchedModWeekday);
        this.frmSchedEdit.Controls.Add(this.optSchedModDaily);
        this.frmSchedEdit.Location = new System.Drawing.Point(8, 61);
        this.frmSchedEdit.Name = "frmSchedEdit";
        this.frmSchedEdit.Size = new System.Drawing.Size(448, 277);
        this.frmSchedEdit.TabIndex = 2;
        this.frmSchedEdit.TabStop = false;
        this.frmSchedEdit.Text = "Edit Scedule";
        //
        //lblEndTimeC
        //
        this.lblEndTimeC.Location = new System.Drawing.Point(344, 78);
        this.lblEndTimeC.Name = "lblEndTimeC";
        this.lblEndTimeC.Size = new System.Drawing.Size(8, 26);
        this.lblEndTimeC.TabIndex = 10;
        this.lblEndTimeC.Text = ":";
        this.lblEndTimeC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        //numEndMinute
        //
        this.numEndMinute.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numEndMinute.Location = new System.Drawing.Point(352, 78);
        this.numEndMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
        this.numEndMinute.Name = "numEndMinute";
        this.numEndMinute.Size = new System.Drawing.Size(40, 20);
        this.numEndMinute.TabIndex = 11;
        this.numEndMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numEndMinute.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
        //
        //numEndHour
        //
        this.numEndHour.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numEndHour.Location = new System.Drawing.Point(304, 78);
        this.numEndHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
        this.numEndHour.Name = "numEndHour";
        this.numEndHour.Size = new System.Drawing.Size(40, 20);
        this.numEndHour.TabIndex = 9;
        this.numEndHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.numEndHour.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
        //
        //lblEndTime
        //
        this.lblEndTime.Location = new System.Drawing.Point(232, 78);
        this.lblEndTime.Name = "lblEndTime";
        this.lblEndTime.Size = new System.Drawing.Size(72, 26);
        this.lblEndTime.TabIndex = 8;
        this.lblEndTime.Text = "End Time:";
        this.lblEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //lblStartTimeC
        //
        this.lblStartTimeC.Location = new System.Drawing.Point(136, 78);
        this.lblStartTimeC.Name = "lblStartTimeC";
        this.lblStartTimeC.Size = new System.Drawing.Size(8, 26);
        this.lblStartTimeC.TabIndex = 6;
        this.lblStartTimeC.Text = ":";
        this.lblStartTimeC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        //numStartMinute
        //
        this.numStartMinute.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numStartMinute.Location = new System.Drawing.Point(144, 78);
        this.numStartMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
        this.numStartMinute.Name = "numStartMinute";
        this.numStartMinute.Size = new System.Drawing.Size(40, 20);
        this.numStartMinute.TabIndex = 7;
        this.numStartMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        //
        //numStartHour
        //
        this.numStartHour.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.numStartHour.Location = new System.Drawing.Point(96, 78);
        this.numStartHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
        this.numStartHour.Name = "numStartHour";
        this.numStartHour.Size = new System.Drawing.Size(40, 20);
        this.numStartHour.TabIndex = 5;
        this.numStartHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        //
        //lblStartTime
        //
        this.lblStartTime.Location = new System.Drawing.Point(24, 78);
        this.lblStartTime.Name = "lblStartTime";
        this.lblStartTime.Size = new System.Drawing.Size(72, 26);
        this.lblStartTime.TabIndex = 4;
        this.lblStartTime.Text = "Start Time:";
        this.lblStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //frmWeekPeriod
        //
        this.frmWeekPeriod.Controls.Add(this.cmbWeekPeriodEnd);
        this.frmWeekPeriod.Controls.Add(this.lblWeekPeriodEnd);
        this.frmWeekPeriod.Controls.Add(this.cmbWeekPeriodStart);
        this.frmWeekPeriod.Controls.Add(this.lblWeekPeriodStart);
        this.frmWeekPeriod.Enabled = false;
        this.frmWeekPeriod.Location = new System.Drawing.Point(8, 191);
        this.frmWeekPeriod.Name = "frmWeekPeriod";
        this.frmWeekPeriod.Size = new System.Drawing.Size(432, 69);
        this.frmWeekPeriod.TabIndex = 13;
        this.frmWeekPeriod.TabStop = false;
        this.frmWeekPeriod.Text = "Week Period";
        //
        //cmbWeekPeriodEnd
        //
        this.cmbWeekPeriodEnd.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.cmbWeekPeriodEnd.Location = new System.Drawing.Point(296, 26);
        this.cmbWeekPeriodEnd.Name = "cmbWeekPeriodEnd";
        this.cmbWeekPeriodEnd.Size = new System.Drawing.Size(104, 21);
        this.cmbWeekPeriodEnd.TabIndex = 3;
        //
        //lblWeekPeriodEnd
        //
        this.lblWeekPeriodEnd.Location = new System.Drawing.Point(224, 26);
        this.lblWeekPeriodEnd.Name = "lblWeekPeriodEnd";
        this.lblWeekPeriodEnd.Size = new System.Drawing.Size(72, 17);
        this.lblWeekPeriodEnd.TabIndex = 2;
        this.lblWeekPeriodEnd.Text = "End Day:";
        this.lblWeekPeriodEnd.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        //
        //cmbWeekPeriodStart
        //
        this.cmbWeekPeriodStart.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.cmbWeekPeriodStart.Location = new System.Drawing.Point(88, 26);
        this.cmbWeekPeriodStart.Name = "cmbWeekPeriodStart";
        this.cmbWeekPeriodStart.Size = new System.Drawing.Size(104, 21);
        this.cmbWeekPeriodStart.TabIndex = 1;
        //
        //lblWeekPeriodStart
        //
        this.lblWeekPeriodStart.Location = new System.Drawing.Point(16, 26);
        this.lblWeekPeriodStart.Name = "lblWeekPeriodStart";
        this.lblWeekPeriodStart.Size = new System.Drawing.Size(72, 17);
        this.lblWeekPeriodStart.TabIndex = 0;
        this.lblWeekPeriodStart.Text = "Start Day:";
        this.lblWeekPeriodStart.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        //
        //frmWeekday
        //
        this.frmWeekday.Controls.Add(this.chkWeekdaySat);
        this.frmWeekday.Controls.Add(this.chkWeekdayFri);
        this.frmWeekday.Controls.Add(this.chkWeekdayWed);
        this.frmWeekday.Controls.Add(this.chkWeekdayThu);
        this.frmWeekday.Controls.Add(this.chkWeekdayTue);
        this.frmWeekday.Controls.Add(this.chkWeekdayMon);
        this.frmWeekday.Controls.Add(this.chkWeekdaySun);
        this.frmWeekday.Enabled = false;
        this.frmWeekday.Location = new System.Drawing.Point(8, 121);
        this.frmWeekday.Name = "frmWeekday";
        this.frmWeekday.Size = new System.Drawing.Size(432, 61);
        this.frmWeekday.TabIndex = 12;
        this.frmWeekday.TabStop = false;
        this.frmWeekday.Text = "Active Weekdays";
        //
        //chkWeekdaySat
        //
        this.chkWeekdaySat.Checked = true;
        this.chkWeekdaySat.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkWeekdaySat.Location = new System.Drawing.Point(352, 26);
        this.chkWeekdaySat.Name = "chkWeekdaySat";
        this.chkWeekdaySat.Size = new System.Drawing.Size(48, 17);
        this.chkWeekdaySat.TabIndex = 6;
        this.chkWeekdaySat.Text = "Sat";
        //
        //chkWeekdayFri
        //
        this.chkWeekdayFri.Checked = true;
        this.chkWeekdayFri.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkWeekdayFri.Location = new System.Drawing.Point(296, 26);
        this.chkWeekdayFri.Name = "chkWeekdayFri";
        this.chkWeekdayFri.Size = new System.Drawing.Size(48, 17);
        this.chkWeekdayFri.TabIndex = 5;
        this.chkWeekdayFri.Text = "Fri";
        //
        //chkWeekdayWed
        //
        this.chkWeekdayWed.Checked = true;
        this.chkWeekdayWed.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkWeekdayWed.Location = new System.Drawing.Point(184, 26);
        this.chkWeekdayWed.Name = "chkWeekdayWed";
        this.chkWeekdayWed.Size = new System.Drawing.Size(48, 17);
        this.chkWeekdayWed.TabIndex = 4;
        this.chkWeekdayWed.Text = "Wed";
        //
        //chkWeekdayThu
        //
        this.chkWeekdayThu.Checked = true;
        this.chkWeekdayThu.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkWeekdayThu.Location = new System.Drawing.Point(240, 26);
        this.chkWeekdayThu.Name = "chkWeekdayThu";
        this.chkWeekdayThu.Size = new System.Drawing.Size(48, 17);
        this.chkWeekdayThu.TabIndex = 3;
        this.chkWeekdayThu.Text = "Thu";
        //
        //chkWeekdayTue
        //
        this.chkWeekdayTue.Checked = true;
        this.chkWeekdayTue.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkWeekdayTue.Location = new System.Drawing.Point(128, 26);
        this.chkWeekdayTue.Name = "chkWeekdayTue";
        this.chkWeekdayTue.Size = new System.Drawing.Size(48, 17);
        this.chkWeekdayTue.TabIndex = 2;
        this.chkWeekdayTue.Text = "Tue";
        //
        //chkWeekdayMon
        //
        this.chkWeekdayMon.Checked = true;
        this.chkWeekdayMon.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkWeekdayMon.Location = new System.Drawing.Point(72, 26);
        this.chkWeekdayMon.Name = "chkWeekdayMon";
        this.chkWeekdayMon.Size = new System.Drawing.Size(48, 17);
        this.chkWeekdayMon.TabIndex = 1;
        this.chkWeekdayMon.Text = "Mon";
        //
        //chkWeekdaySun
        //
        this.chkWeekdaySun.Checked = true;
        this.chkWeekdaySun.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkWeekdaySun.Location = new System.Drawing.Point(16, 26);
        this.chkWeekdaySun.Name = "chkWeekdaySun";
        this.chkWeekdaySun.Size = new System.Drawing.Size(48, 17);
        this.chkWeekdaySun.TabIndex = 0;
        this.chkWeekdaySun.Text = "Sun";
        //
        //optSchedModNever
        //
        this.optSchedModNever.Location = new System.Drawing.Point(344, 26);
        this.optSchedModNever.Name = "optSchedModNever";
        this.optSchedModNever.Size = new System.Drawing.Size(64, 26);
        this.optSchedModNever.TabIndex = 3;
        this.optSchedModNever.Text = "Never";
        //
        //optSchedModWeek
        //
        this.optSchedModWeek.Location = new System.Drawing.Point(240, 26);
        this.optSchedModWeek.Name = "optSchedModWeek";
        this.optSchedModWeek.Size = new System.Drawing.Size(88, 26);
        this.optSchedModWeek.TabIndex = 2;
        this.optSchedModWeek.Text = "Week Period";
        //
        //optSchedModWeekday
        //
        this.optSchedModWeekday.Location = new System.Drawing.Point(120, 26);
        this.optSchedModWeekday.Name = "optSchedModWeekday";
        this.optSchedModWeekday.Size = new System.Drawing.Size(112, 26);
        this.optSchedModWeekday.TabIndex = 1;
        this.optSchedModWeekday.Text = "Weekday Period";
        //
        //optSchedModDaily
        //
        this.optSchedModDaily.Location = new System.Drawing.Point(16, 26);
        this.optSchedModDaily.Name = "optSchedModDaily";
        this.optSchedModDaily.Size = new System.Drawing.Size(88, 26);
        this.optSchedModDaily.TabIndex = 0;
        this.optSchedModDaily.Text = "Daily Period";
        //
        //optSchedEditSelect2
        //
        this.optSchedEditSelect2.Location = new System.Drawing.Point(128, 26);
        this.optSchedEditSelect2.Name = "optSchedEditSelect2";
        this.optSchedEditSelect2.Size = new System.Drawing.Size(80, 26);
        this.optSchedEditSelect2.TabIndex = 1;
        this.optSchedEditSelect2.Text = "Scedule 2";
        //
        //optSchedEditSelect1
        //
        this.optSchedEditSelect1.Location = new System.Drawing.Point(24, 26);
        this.optSchedEditSelect1.Name = "optSchedEditSelect1";
        this.optSchedEditSelect1.Size = new System.Drawing.Size(80, 26);
        this.optSchedEditSelect1.TabIndex = 0;
        this.optSchedEditSelect1.Text = "Scedule 1";
        //
        //optSchedEnable2
        //
        this.optSchedEnable2.Location = new System.Drawing.Point(352, 17);
        this.optSchedEnable2.Name = "optSchedEnable2";
        this.optSchedEnable2.Size = new System.Drawing.Size(104, 26);
        this.optSchedEnable2.TabIndex = 2;
        this.optSchedEnable2.Text = "2 Schedules";
        //
        //optSchedEnable1
        //
        this.optSchedEnable1.Location = new System.Drawing.Point(232, 17);
        this.optSchedEnable1.Name = "optSchedEnable1";
        this.optSchedEnable1.Size = new System.Drawing.Size(104, 26);
        this.optSchedEnable1.TabIndex = 1;
        this.optSchedEnable1.Text = "1 Schedule";
        //
        //optSchedDisable
        //
        this.optSchedDisable.Location = new System.Drawing.Point(24, 17);
        this.optSchedDisable.Name = "optSchedDisable";
        this.optSchedDisable.Size = new System.Drawing.Size(184, 26);
        this.optSchedDisable.TabIndex = 0;
        this.optSchedDisable.Text = "No Schedule - Always Active";
        //
        //addrTransTab
        //
        this.addrTransTab.Controls.Add(this.frmTrans);
        this.addrTransTab.Controls.Add(this.frmExtClient);
        this.addrTransTab.Location = new System.Drawing.Point(4, 40);
        this.addrTransTab.Name = "addrTransTab";
        this.addrTransTab.Size = new System.Drawing.Size(496, 432);
        this.addrTransTab.TabIndex = 7;
        this.addrTransTab.Text = "Address Translation";
        //
        //frmTrans
        //
        this.frmTrans.Controls.Add(this.grdTrans);
        this.frmTrans.Controls.Add(this.lblSeqTrans);
        this.frmTrans.Controls.Add(this.cmdDownTrans);
        this.frmTrans.Controls.Add(this.cmdUpTrans);
        this.frmTrans.Controls.Add(this.cmdRemTrans);
        this.frmTrans.Controls.Add(this.cmdEditTrans);
        this.frmTrans.Controls.Add(this.cmdAddTrans);
        this.frmTrans.Controls.Add(this.txtIPTransTo4);
        this.frmTrans.Controls.Add(this.txtIPTransTo3);
        this.frmTrans.Controls.Add(this.txtIPTransTo2);
        this.frmTrans.Controls.Add(this.txtIPTransTo1);
        this.frmTrans.Controls.Add(this.label1);
        this.frmTrans.Controls.Add(this.txtIPTransFrom4);
        this.frmTrans.Controls.Add(this.txtIPTransFrom3);
        this.frmTrans.Controls.Add(this.txtIPTransFrom2);
        this.frmTrans.Controls.Add(this.txtIPTransFrom1);
        this.frmTrans.Location = new System.Drawing.Point(184, 17);
        this.frmTrans.Name = "frmTrans";
        this.frmTrans.Size = new System.Drawing.Size(304, 399);
        this.frmTrans.TabIndex = 1;
        this.frmTrans.TabStop = false;
        this.frmTrans.Text = "Transcipt Table";
        //
        //grdTrans
        //
        this.grdTrans.AllowUserToAddRows = false;
        this.grdTrans.AllowUserToDeleteRows = false;
        this.grdTrans.AllowUserToResizeColumns = false;
        this.grdTrans.AllowUserToResizeRows = false;
        this.grdTrans.AutoGenerateColumns = false;
        this.grdTrans.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.grdTrans.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
        this.grdTrans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.grdTrans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.vcolTransSeq,
        this.vcolTransIpFrom,
        this.vcolTransIpTo});
        this.grdTrans.DataMember = "Trans";
        this.grdTrans.DataSource = this.ds;
        dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.grdTrans.DefaultCellStyle = dataGridViewCellStyle6;
        this.grdTrans.Location = new System.Drawing.Point(6, 20);
        this.grdTrans.MultiSelect = false;
        this.grdTrans.Name = "grdTrans";
        this.grdTrans.ReadOnly = true;
        this.grdTrans.RowHeadersVisible = false;
        this.grdTrans.RowTemplate.Height = 21;
        this.grdTrans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.grdTrans.Size = new System.Drawing.Size(288, 287);
        this.grdTrans.TabIndex = 0;
        //
        //vcolTransSeq
        //
        this.vcolTransSeq.DataPropertyName = "transSeq";
        this.vcolTransSeq.FillWeight = 20.0f;
        this.vcolTransSeq.HeaderText = "";
        this.vcolTransSeq.MinimumWidth = 20;
        this.vcolTransSeq.Name = "vcolTransSeq";
        this.vcolTransSeq.ReadOnly = true;
        this.vcolTransSeq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        //
        //vcolTransIpFrom
        //
        this.vcolTransIpFrom.DataPropertyName = "transIpFrom";
        this.vcolTransIpFrom.HeaderText = "IP Address (From)";
        this.vcolTransIpFrom.Name = "vcolTransIpFrom";
        this.vcolTransIpFrom.ReadOnly = true;
        this.vcolTransIpFrom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        //
        //vcolTransIpTo
        //
        this.vcolTransIpTo.DataPropertyName = "transIpTo";
        this.vcolTransIpTo.HeaderText = "IP Address (To)";
        this.vcolTransIpTo.Name = "vcolTransIpTo";
        this.vcolTransIpTo.ReadOnly = true;
        this.vcolTransIpTo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        //
        //ds
        //
        this.ds.DataSetName = "ds";
        this.ds.Tables.AddRange(new System.Data.DataTable[] {
        this.tblExt,
        this.tblTrans});
        //
        //tblExt
        //
        this.tblExt.Columns.AddRange(new System.Data.DataColumn[] {
        this.colExtSeq,
        this.colExtIp});
        this.tblExt.TableName = "Ext";
        //
        //colExtSeq
        //
        this.colExtSeq.ColumnName = "extSeq";
        this.colExtSeq.DataType = typeof(int);
        //
        //colExtIp
        //
        this.colExtIp.ColumnName = "extIp";
        //
        //tblTrans
        //
        this.tblTrans.Columns.AddRange(new System.Data.DataColumn[] {
        this.colTransSeq,
        this.colTransIpFrom,
        this.colTransIpTo});
        this.tblTrans.TableName = "Trans";
        //
        //colTransSeq
        //
        this.colTransSeq.ColumnName = "transSeq";
        this.colTransSeq.DataType = typeof(int);
        //
        //colTransIpFrom
        //
        this.colTransIpFrom.ColumnName = "transIpFrom";
        //
        //colTransIpTo
        //
        this.colTransIpTo.ColumnName = "transIpTo";
        //
        //lblSeqTrans
        //
        this.lblSeqTrans.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.lblSeqTrans.Location = new System.Drawing.Point(6, 313);
        this.lblSeqTrans.Name = "lblSeqTrans";
        this.lblSeqTrans.Size = new System.Drawing.Size(24, 22);
        this.lblSeqTrans.TabIndex = 1;
        this.lblSeqTrans.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        //cmdDownTrans
        //
        this.cmdDownTrans.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.cmdDownTrans.Location = new System.Drawing.Point(142, 364);
        this.cmdDownTrans.Name = "cmdDownTrans";
        this.cmdDownTrans.Size = new System.Drawing.Size(80, 26);
        this.cmdDownTrans.TabIndex = 15;
        this.cmdDownTrans.Text = "Down";
        //
        //cmdUpTrans
        //
        this.cmdUpTrans.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.cmdUpTrans.Location = new System.Drawing.Point(70, 364);
        this.cmdUpTrans.Name = "cmdUpTrans";
        this.cmdUpTrans.Size = new System.Drawing.Size(72, 26);
        this.cmdUpTrans.TabIndex = 14;
        this.cmdUpTrans.Text = "Up";
        //
        //cmdRemTrans
        //
        this.cmdRemTrans.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.cmdRemTrans.Location = new System.Drawing.Point(166, 338);
        this.cmdRemTrans.Name = "cmdRemTrans";
        this.cmdRemTrans.Size = new System.Drawing.Size(56, 26);
        this.cmdRemTrans.TabIndex = 13;
        this.cmdRemTrans.Text = "Remove";
        //
        //cmdEditTrans
        //
        this.cmdEditTrans.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.cmdEditTrans.Location = new System.Drawing.Point(118, 338);
        this.cmdEditTrans.Name = "cmdEditTrans";
        this.cmdEditTrans.Size = new System.Drawing.Size(48, 26);
        this.cmdEditTrans.TabIndex = 12;
        this.cmdEditTrans.Text = "Edit";
        //
        //cmdAddTrans
        //
        this.cmdAddTrans.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.cmdAddTrans.Location = new System.Drawing.Point(70, 338);
        this.cmdAddTrans.Name = "cmdAddTrans";
        this.cmdAddTrans.Size = new System.Drawing.Size(48, 26);
        this.cmdAddTrans.TabIndex = 11;
        this.cmdAddTrans.Text = "Add";
        //
        //txtIPTransTo4
        //
        this.txtIPTransTo4.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtIPTransTo4.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtIPTransTo4.Location = new System.Drawing.Point(262, 313);
        this.txtIPTransTo4.MaxLength = 3;
        this.txtIPTransTo4.Name = "txtIPTransTo4";
        this.txtIPTransTo4.Size = new System.Drawing.Size(32, 20);
        this.txtIPTransTo4.TabIndex = 10;
        this.txtIPTransTo4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        //
        //txtIPTransTo3
        //
        this.txtIPTransTo3.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtIPTransTo3.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtIPTransTo3.Location = new System.Drawing.Point(230, 313);
        this.txtIPTransTo3.MaxLength = 3;
        this.txtIPTransTo3.Name = "txtIPTransTo3";
        this.txtIPTransTo3.Size = new System.Drawing.Size(32, 20);
        this.txtIPTransTo3.TabIndex = 9;
        this.txtIPTransTo3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        //
        //txtIPTransTo2
        //
        this.txtIPTransTo2.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtIPTransTo2.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtIPTransTo2.Location = new System.Drawing.Point(198, 313);
        this.txtIPTransTo2.MaxLength = 3;
        this.txtIPTransTo2.Name = "txtIPTransTo2";
        this.txtIPTransTo2.Size = new System.Drawing.Size(32, 20);
        this.txtIPTransTo2.TabIndex = 8;
        this.txtIPTransTo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        //
        //txtIPTransTo1
        //
        this.txtIPTransTo1.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtIPTransTo1.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtIPTransTo1.Location = new System.Drawing.Point(166, 313);
        this.txtIPTransTo1.MaxLength = 3;
        this.txtIPTransTo1.Name = "txtIPTransTo1";
        this.txtIPTransTo1.Size = new System.Drawing.Size(32, 20);
        this.txtIPTransTo1.TabIndex = 7;
        this.txtIPTransTo1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        //
        //label1
        //
        this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.label1.Location = new System.Drawing.Point(158, 313);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(8, 22);
        this.label1.TabIndex = 6;
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        //txtIPTransFrom4
        //
        this.txtIPTransFrom4.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtIPTransFrom4.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtIPTransFrom4.Location = new System.Drawing.Point(126, 313);
        this.txtIPTransFrom4.MaxLength = 3;
        this.txtIPTransFrom4.Name = "txtIPTransFrom4";
        this.txtIPTransFrom4.Size = new System.Drawing.Size(32, 20);
        this.txtIPTransFrom4.TabIndex = 5;
        this.txtIPTransFrom4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        //
        //txtIPTransFrom3
        //
        this.txtIPTransFrom3.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtIPTransFrom3.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtIPTransFrom3.Location = new System.Drawing.Point(94, 313);
        this.txtIPTransFrom3.MaxLength = 3;
        this.txtIPTransFrom3.Name = "txtIPTransFrom3";
        this.txtIPTransFrom3.Size = new System.Drawing.Size(32, 20);
        this.txtIPTransFrom3.TabIndex = 4;
        this.txtIPTransFrom3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        //
        //txtIPTransFrom2
        //
        this.txtIPTransFrom2.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtIPTransFrom2.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtIPTransFrom2.Location = new System.Drawing.Point(62, 313);
        this.txtIPTransFrom2.MaxLength = 3;
        this.txtIPTransFrom2.Name = "txtIPTransFrom2";
        this.txtIPTransFrom2.Size = new System.Drawing.Size(32, 20);
        this.txtIPTransFrom2.TabIndex = 3;
        this.txtIPTransFrom2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        //
        //txtIPTransFrom1
        //
        this.txtIPTransFrom1.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtIPTransFrom1.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtIPTransFrom1.Location = new System.Drawing.Point(30, 313);
        this.txtIPTransFrom1.MaxLength = 3;
        this.txtIPTransFrom1.Name = "txtIPTransFrom1";
        this.txtIPTransFrom1.Size = new System.Drawing.Size(32, 20);
        this.txtIPTransFrom1.TabIndex = 2;
        this.txtIPTransFrom1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        //
        //frmExtClient
        //
        this.frmExtClient.Controls.Add(this.grdExt);
        this.frmExtClient.Controls.Add(this.lblSeqExtClient);
        this.frmExtClient.Controls.Add(this.cmdDownExtClient);
        this.frmExtClient.Controls.Add(this.cmdUpExtClient);
        this.frmExtClient.Controls.Add(this.cmdRemExtClient);
        this.frmExtClient.Controls.Add(this.cmdEditExtClient);
        this.frmExtClient.Controls.Add(this.cmdAddExtClient);
        this.frmExtClient.Controls.Add(this.txtIPExtClient4);
        this.frmExtClient.Controls.Add(this.txtIPExtClient3);
        this.frmExtClient.Controls.Add(this.txtIPExtClient2);
        this.frmExtClient.Controls.Add(this.txtIPExtClient1);
        this.frmExtClient.Location = new System.Drawing.Point(8, 17);
        this.frmExtClient.Name = "frmExtClient";
        this.frmExtClient.Size = new System.Drawing.Size(168, 399);
        this.frmExtClient.TabIndex = 0;
        this.frmExtClient.TabStop = false;
        this.frmExtClient.Text = "External Client";
        //
        //grdExt
        //
        this.grdExt.AllowUserToAddRows = false;
        this.grdExt.AllowUserToDeleteRows = false;
        this.grdExt.AllowUserToResizeColumns = false;
        this.grdExt.AllowUserToResizeRows = false;
        this.grdExt.AutoGenerateColumns = false;
        this.grdExt.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.grdExt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
        this.grdExt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.grdExt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.vcolExtSeq,
        this.vcolExtIp});
        this.grdExt.DataMember = "Ext";
        this.grdExt.DataSource = this.ds;
        dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.grdExt.DefaultCellStyle = dataGridViewCellStyle8;
        this.grdExt.Location = new System.Drawing.Point(6, 20);
        this.grdExt.MultiSelect = false;
        this.grdExt.Name = "grdExt";
        this.grdExt.ReadOnly = true;
        this.grdExt.RowHeadersVisible = false;
        this.grdExt.RowTemplate.Height = 21;
        this.grdExt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.grdExt.Size = new System.Drawing.Size(154, 287);
        this.grdExt.TabIndex = 0;
        //
        //vcolExtSeq
        //
        this.vcolExtSeq.DataPropertyName = "extSeq";
        this.vcolExtSeq.FillWeight = 20.0f;
        this.vcolExtSeq.HeaderText = "";
        this.vcolExtSeq.MinimumWidth = 20;
        this.vcolExtSeq.Name = "vcolExtSeq";
        this.vcolExtSeq.ReadOnly = true;
        this.vcolExtSeq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        //
        //vcolExtIp
        //
        this.vcolExtIp.DataPropertyName = "extIp";
        this.vcolExtIp.HeaderText = "IP Address";
        this.vcolExtIp.Name = "vcolExtIp";
        this.vcolExtIp.ReadOnly = true;
        this.vcolExtIp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        //
        //lblSeqExtClient
        //
        this.lblSeqExtClient.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.lblSeqExtClient.Location = new System.Drawing.Point(8, 313);
        this.lblSeqExtClient.Name = "lblSeqExtClient";
        this.lblSeqExtClient.Size = new System.Drawing.Size(24, 22);
        this.lblSeqExtClient.TabIndex = 1;
        this.lblSeqExtClient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        //cmdDownExtClient
        //
        this.cmdDownExtClient.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.cmdDownExtClient.Location = new System.Drawing.Point(80, 364);
        this.cmdDownExtClient.Name = "cmdDownExtClient";
        this.cmdDownExtClient.Size = new System.Drawing.Size(80, 26);
        this.cmdDownExtClient.TabIndex = 10;
        this.cmdDownExtClient.Text = "Down";
        //
        //cmdUpExtClient
        //
        this.cmdUpExtClient.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.cmdUpExtClient.Location = new System.Drawing.Point(8, 364);
        this.cmdUpExtClient.Name = "cmdUpExtClient";
        this.cmdUpExtClient.Size = new System.Drawing.Size(72, 26);
        this.cmdUpExtClient.TabIndex = 9;
        this.cmdUpExtClient.Text = "Up";
        //
        //cmdRemExtClient
        //
        this.cmdRemExtClient.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.cmdRemExtClient.Location = new System.Drawing.Point(104, 338);
        this.cmdRemExtClient.Name = "cmdRemExtClient";
        this.cmdRemExtClient.Size = new System.Drawing.Size(56, 26);
        this.cmdRemExtClient.TabIndex = 8;
        this.cmdRemExtClient.Text = "Remove";
        //
        //cmdEditExtClient
        //
        this.cmdEditExtClient.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.cmdEditExtClient.Location = new System.Drawing.Point(56, 338);
        this.cmdEditExtClient.Name = "cmdEditExtClient";
        this.cmdEditExtClient.Size = new System.Drawing.Size(48, 26);
        this.cmdEditExtClient.TabIndex = 7;
        this.cmdEditExtClient.Text = "Edit";
        //
        //cmdAddExtClient
        //
        this.cmdAddExtClient.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.cmdAddExtClient.Location = new System.Drawing.Point(8, 338);
        this.cmdAddExtClient.Name = "cmdAddExtClient";
        this.cmdAddExtClient.Size = new System.Drawing.Size(48, 26);
        this.cmdAddExtClient.TabIndex = 6;
        this.cmdAddExtClient.Text = "Add";
        //
        //txtIPExtClient4
        //
        this.txtIPExtClient4.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtIPExtClient4.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtIPExtClient4.Location = new System.Drawing.Point(128, 313);
        this.txtIPExtClient4.MaxLength = 3;
        this.txtIPExtClient4.Name = "txtIPExtClient4";
        this.txtIPExtClient4.Size = new System.Drawing.Size(32, 20);
        this.txtIPExtClient4.TabIndex = 5;
        this.txtIPExtClient4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        //
        //txtIPExtClient3
        //
        this.txtIPExtClient3.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtIPExtClient3.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtIPExtClient3.Location = new System.Drawing.Point(96, 313);
        this.txtIPExtClient3.MaxLength = 3;
        this.txtIPExtClient3.Name = "txtIPExtClient3";
        this.txtIPExtClient3.Size = new System.Drawing.Size(32, 20);
        this.txtIPExtClient3.TabIndex = 4;
        this.txtIPExtClient3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        //
        //txtIPExtClient2
        //
        this.txtIPExtClient2.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtIPExtClient2.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtIPExtClient2.Location = new System.Drawing.Point(64, 313);
        this.txtIPExtClient2.MaxLength = 3;
        this.txtIPExtClient2.Name = "txtIPExtClient2";
        this.txtIPExtClient2.Size = new System.Drawing.Size(32, 20);
        this.txtIPExtClient2.TabIndex = 3;
        this.txtIPExtClient2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        //
        //txtIPExtClient1
        //
        this.txtIPExtClient1.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(128));
        this.txtIPExtClient1.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.txtIPExtClient1.Location = new System.Drawing.Point(32, 313);
        this.txtIPExtClient1.MaxLength = 3;
        this.txtIPExtClient1.Name = "txtIPExtClient1";
        this.txtIPExtClient1.Size = new System.Drawing.Size(32, 20);
        this.txtIPExtClient1.TabIndex = 2;
        this.txtIPExtClient1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        //
        //OthersTab
        //
        this.OthersTab.BackColor = System.Drawing.SystemColors.Control;
        this.OthersTab.Controls.Add(this.grpOthers);
        this.OthersTab.Location = new System.Drawing.Point(4, 40);
        this.OthersTab.Name = "OthersTab";
        this.OthersTab.Padding = new System.Windows.Forms.Padding(3);
        this.OthersTab.Size = new System.Drawing.Size(496, 432);
        this.OthersTab.TabIndex = 8;
        this.OthersTab.Text = "Others";
        //
        //grpOthers
        //
        this.grpOthers.Controls.Add(this.chkIPv6);
        this.grpOthers.Controls.Add(this.txtMyIPAddress);
        this.grpOthers.Controls.Add(this.lblSOLinger);
        this.grpOthers.Controls.Add(this.chkTCPNoDelay);
        this.grpOthers.Controls.Add(this.chkPacket4NoFragment);
        this.grpOthers.Controls.Add(this.lblMyIPAddress);
        this.grpOthers.Controls.Add(this.chkSOLinger);
        this.grpOthers.Controls.Add(this.durationSOLinger);
        this.grpOthers.Location = new System.Drawing.Point(23, 44);
        this.grpOthers.Name = "grpOthers";
        this.grpOthers.Size = new System.Drawing.Size(436, 321);
        this.grpOthers.TabIndex = 8;
        this.grpOthers.TabStop = false;
        //
        //txtMyIPAddress
        //
        this.txtMyIPAddress.Location = new System.Drawing.Point(175, 66);
        this.txtMyIPAddress.Name = "txtMyIPAddress";
        this.txtMyIPAddress.Size = new System.Drawing.Size(120, 20);
        this.txtMyIPAddress.TabIndex = 14;
        //
        //lblSOLinger
        //
        this.lblSOLinger.AutoSize = true;
        this.lblSOLinger.Location = new System.Drawing.Point(26, 129);
        this.lblSOLinger.Name = "lblSOLinger";
        this.lblSOLinger.Size = new System.Drawing.Size(68, 13);
        this.lblSOLinger.TabIndex = 10;
        this.lblSOLinger.Text = "SO_LINGER";
        //
        //chkTCPNoDelay
        //
        this.chkTCPNoDelay.AutoSize = true;
        this.chkTCPNoDelay.Location = new System.Drawing.Point(29, 187);
        this.chkTCPNoDelay.Name = "chkTCPNoDelay";
        this.chkTCPNoDelay.Size = new System.Drawing.Size(94, 17);
        this.chkTCPNoDelay.TabIndex = 9;
        this.chkTCPNoDelay.Text = "TCP No Delay";
        this.chkTCPNoDelay.UseVisualStyleBackColor = true;
        //
        //chkPacket4NoFragment
        //
        this.chkPacket4NoFragment.AutoSize = true;
        this.chkPacket4NoFragment.Location = new System.Drawing.Point(29, 244);
        this.chkPacket4NoFragment.Name = "chkPacket4NoFragment";
        this.chkPacket4NoFragment.Size = new System.Drawing.Size(139, 17);
        this.chkPacket4NoFragment.TabIndex = 8;
        this.chkPacket4NoFragment.Text = "Packet for No Fragment";
        this.chkPacket4NoFragment.UseVisualStyleBackColor = true;
        //
        //lblMyIPAddress
        //
        this.lblMyIPAddress.AutoSize = true;
        this.lblMyIPAddress.Location = new System.Drawing.Point(26, 69);
        this.lblMyIPAddress.Name = "lblMyIPAddress";
        this.lblMyIPAddress.Size = new System.Drawing.Size(75, 13);
        this.lblMyIPAddress.TabIndex = 13;
        this.lblMyIPAddress.Text = "My IP Address";
        //
        //chkSOLinger
        //
        this.chkSOLinger.AutoSize = true;
        this.chkSOLinger.Checked = true;
        this.chkSOLinger.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkSOLinger.Location = new System.Drawing.Point(341, 131);
        this.chkSOLinger.Name = "chkSOLinger";
        this.chkSOLinger.Size = new System.Drawing.Size(82, 17);
        this.chkSOLinger.TabIndex = 12;
        this.chkSOLinger.Text = "Use Default";
        this.chkSOLinger.UseVisualStyleBackColor = true;
        this.chkSOLinger.CheckedChanged += new System.EventHandler(this.chkSOLinger_CheckedChanged);
        //
        //durationSOLinger
        //
        this.durationSOLinger.Enabled = false;
        this.durationSOLinger.Location = new System.Drawing.Point(175, 129);
        this.durationSOLinger.Maximum = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.durationSOLinger.Minimum = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.durationSOLinger.Name = "durationSOLinger";
        this.durationSOLinger.Size = new System.Drawing.Size(120, 20);
        this.durationSOLinger.TabIndex = 11;
        this.durationSOLinger.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.durationSOLinger.Value = new decimal(new int[] {
        10,
        0,
        0,
        0});
        //
        //cmdOk
        //
        this.cmdOk.Location = new System.Drawing.Point(328, 494);
        this.cmdOk.Name = "cmdOk";
        this.cmdOk.Size = new System.Drawing.Size(88, 26);
        this.cmdOk.TabIndex = 1;
        this.cmdOk.Text = "OK";
        //
        //cmdCancel
        //
        this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cmdCancel.Location = new System.Drawing.Point(424, 494);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.Size = new System.Drawing.Size(88, 26);
        this.cmdCancel.TabIndex = 2;
        this.cmdCancel.Text = "Cancel";
        //
        //chkIPv6
        //
        this.chkIPv6.AutoSize = true;
        this.chkIPv6.Location = new System.Drawing.Point(29, 297);
        this.chkIPv6.Name = "chkIPv6";
        this.chkIPv6.Size = new System.Drawing.Size(48, 17);
        this.chkIPv6.TabIndex = 15;
        this.chkIPv6.Text = "IPv6";
        this.chkIPv6.UseVisualStyleBackColor = true;
        this.chkIPv6.CheckedChanged += new System.EventHandler(this.chkIPv6_CheckedChanged);
        //
        //ServiceEditForm
        //
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.CancelButton = this.cmdCancel;
        this.ClientSize = new System.Drawing.Size(522, 527);
        this.ControlBox = false;
        this.Controls.Add(this.cmdCancel);
        this.Controls.Add(this.cmdOk);
        this.Controls.Add(this.editDetailTabCtrl);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ServiceEditForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Edit Details";
        this.editDetailTabCtrl.ResumeLayout(false);
        this.generalTab.ResumeLayout(false);
        this.frmStartInfo.ResumeLayout(false);
        this.frmStartInfo.PerformLayout();
        this.frmStartCmd.ResumeLayout(false);
        this.frmStartCmd.PerformLayout();
        this.frmAttributes.ResumeLayout(false);
        this.frmAttributes.PerformLayout();
        this.fileTab.ResumeLayout(false);
        this.frmLogInfo.ResumeLayout(false);
        this.frmLogInfo.PerformLayout();
        this.frmFileSize.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.numEnvMsgBuf)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numLogMaxSize)).EndInit();
        this.frmDbgLv.ResumeLayout(false);
        this.frmErrFile.ResumeLayout(false);
        this.frmErrFile.PerformLayout();
        this.nameServTab.ResumeLayout(false);
        this.frmExpBroker.ResumeLayout(false);
        this.frmNoForward.ResumeLayout(false);
        this.frmNameServ.ResumeLayout(false);
        this.frmBrokerList.ResumeLayout(false);
        this.rpcTab.ResumeLayout(false);
        this.frmRPCClientOpt.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.numConnTimeout)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numClnTimeout)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numServListTimeout)).EndInit();
        this.frmRPCServerOpt.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.numServerTimeout)).EndInit();
        this.frmRPCGeneralOpt.ResumeLayout(false);
        this.frmRPCGeneralOpt.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numRecvTimeout)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numPacketSize)).EndInit();
        this.dedicatedTab.ResumeLayout(false);
        this.dedicatedTab.PerformLayout();
        this.frmThreadedOpt.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.numCleanupDelay)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numThreaded)).EndInit();
        this.frmDedOpt.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.numMaxDedConn)).EndInit();
        this.securityTab.ResumeLayout(false);
        this.frmSecControl.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.numMaxRestart)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numInitDelay)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numRegDelay)).EndInit();
        this.frmSecurity.ResumeLayout(false);
        this.frmSecurity.PerformLayout();
        this.scheduleTab.ResumeLayout(false);
        this.frmSchedSelect.ResumeLayout(false);
        this.frmSchedEdit.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.numEndMinute)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numEndHour)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numStartMinute)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numStartHour)).EndInit();
        this.frmWeekPeriod.ResumeLayout(false);
        this.frmWeekday.ResumeLayout(false);
        this.addrTransTab.ResumeLayout(false);
        this.frmTrans.ResumeLayout(false);
        this.frmTrans.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grdTrans)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tblExt)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tblTrans)).EndInit();
        this.frmExtClient.ResumeLayout(false);
        this.frmExtClient.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grdExt)).EndInit();
        this.OthersTab.ResumeLayout(false);
        this.grpOthers.ResumeLayout(false);
        this.grpOthers.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.durationSOLinger)).EndInit();
        this.ResumeLayout(false);

    }
}
