/*
 * Defines a Windows Forms dialog for creating or editing one service entry: general start
 * settings, log files, naming-service broker lists, RPC timeouts, dedicated or threaded server
 * options, security, schedules and IP address tables. Both public constructors chain to a private
 * one. It creates the controls, fills the log-level and weekday combo boxes, wires every event
 * handler and disables the groups that do not fit the service type. The new-entry constructor then
 * fills the two string arrays _attributes and _fileDatas with blanks plus type-specific defaults.
 * The edit constructor copies them from an existing ServiceNode. Those arrays, along with
 * _serviceType and _currentSchedule, are the state the handlers share.
 */
#region Namespace Imports

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Net.NetworkInformation;
using System.Collections.Generic;

#endregion

public partial class ServiceEditForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// cmdOk starts disabled when the form is opened read-only. Both buttons get their Click
		/// handlers in the shared constructor, not in the designer code.
		/// </summary>
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;

		/// <summary>
		/// The shared constructor selects generalTab at its end, so whichever tab the designer left
		/// selected is replaced by this one on every open.
		/// </summary>
		private System.Windows.Forms.TabPage generalTab;
		private System.Windows.Forms.TabPage fileTab;
		private System.Windows.Forms.TabPage nameServTab;
		private System.Windows.Forms.TabPage rpcTab;
		private System.Windows.Forms.TabPage dedicatedTab;
		private System.Windows.Forms.TabPage securityTab;
		private System.Windows.Forms.TabPage scheduleTab;
		private System.Windows.Forms.TabPage addrTransTab;

		/// <summary>
		/// txtPort is one of the seven controls whose change events call buildCmdString.
		/// chkExpPort, next to it, is disabled for every non-server type.
		/// </summary>
		private System.Windows.Forms.TextBox txtHost;
		private System.Windows.Forms.TextBox txtPort;
		private System.Windows.Forms.CheckBox chkExpPort;
		/// <summary>
		/// txtCmdName, txtStartDir, txtEnvFileDir and txtEnvFileName all pass their key presses
		/// through ignoreWhiteSpace. Each of them also triggers buildCmdString when its text
		/// changes.
		/// </summary>
		private System.Windows.Forms.TextBox txtCmdName;
		private System.Windows.Forms.TextBox txtInterfaceName;
		/// <summary>
		/// chkCustomCmd has two CheckedChanged handlers. buildCmdString is added first, so it runs
		/// before chkCustomCmd_CheckedChanged on each toggle.
		/// </summary>
		private System.Windows.Forms.CheckBox chkCustomCmd;
		private System.Windows.Forms.CheckBox chkVarNameSvr;
		private System.Windows.Forms.TextBox txtEnvFileName;
		private System.Windows.Forms.TextBox txtOpt;
		private System.Windows.Forms.TextBox txtStartDir;
		private System.Windows.Forms.TextBox txtEnvFileDir;
		private System.Windows.Forms.Label lblLogFile;
		private System.Windows.Forms.Label lblDbgLvErr;
		private System.Windows.Forms.Label lblLogMaxSize;
		private System.Windows.Forms.Label lblEnvMsgBuf;
		private System.Windows.Forms.CheckBox chkLocalServer;
		/// <summary>
		/// brokerList is edited through cmdAddBrokerList and cmdRemBrokerList. Its whole group,
		/// frmBrokerList, is disabled only for MASTER_BROKER, so a sub-broker can still edit it.
		/// </summary>
		private System.Windows.Forms.ListBox brokerList;
		private System.Windows.Forms.TextBox txtConfigName;
		private System.Windows.Forms.GroupBox frmStartInfo;
		private System.Windows.Forms.Label lblEnvFileDir;
		private System.Windows.Forms.Label lblStartDir;
		private System.Windows.Forms.Label lblOpt;
		private System.Windows.Forms.Label lblEnvFileName;
		private System.Windows.Forms.TextBox txtStartCmd;
		private System.Windows.Forms.Label lblInterfaceName;
		private System.Windows.Forms.Label lblCmdName;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.Label lblHost;
		private System.Windows.Forms.GroupBox frmAttributes;
		private System.Windows.Forms.Label lblConfigName;
		private System.Windows.Forms.TabControl editDetailTabCtrl;
		private System.Windows.Forms.GroupBox frmLogInfo;
		private System.Windows.Forms.GroupBox frmFileSize;

		/// <summary>
		/// Both size spinners live in frmFileSize. Their allowed ranges come from the designer
		/// settings, not from code in this constructor.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numEnvMsgBuf;
		private System.Windows.Forms.NumericUpDown numLogMaxSize;
		private System.Windows.Forms.GroupBox frmDbgLv;
		private System.Windows.Forms.Label lblDbgLvNor;
		private System.Windows.Forms.GroupBox frmErrFile;
		private System.Windows.Forms.Label lblErrFileDir;
		private System.Windows.Forms.TextBox txtErrFileDir;
		private System.Windows.Forms.Label lblErrFileName;
		private System.Windows.Forms.TextBox txtErrFileName;
		private System.Windows.Forms.GroupBox frmNameServ;
		private System.Windows.Forms.GroupBox frmBrokerList;
		private System.Windows.Forms.Button cmdRemBrokerList;
		private System.Windows.Forms.Button cmdAddBrokerList;

		/// <summary>
		/// Each RPC value is a spinner paired with a checkbox ending in "Def". Every one of those
		/// six checkboxes has its own CheckedChanged handler wired in the shared constructor.
		/// </summary>
		private System.Windows.Forms.GroupBox frmRPCGeneralOpt;
		private System.Windows.Forms.GroupBox frmRPCServerOpt;
		private System.Windows.Forms.GroupBox frmRPCClientOpt;
		private System.Windows.Forms.Label lblPacketSize;
		private System.Windows.Forms.NumericUpDown numPacketSize;
		private System.Windows.Forms.CheckBox chkPacketSizeDef;
		private System.Windows.Forms.CheckBox chkRecvTimeoutDef;
		private System.Windows.Forms.NumericUpDown numRecvTimeout;
		private System.Windows.Forms.Label lblRecvTimeout;
		private System.Windows.Forms.CheckBox chkServerTimeoutDef;
		private System.Windows.Forms.NumericUpDown numServerTimeout;
		private System.Windows.Forms.Label lblServerTimeout;
		private System.Windows.Forms.CheckBox chkServListTimeoutDef;
		private System.Windows.Forms.NumericUpDown numServListTimeout;
		private System.Windows.Forms.Label lblServListTimeout;
		private System.Windows.Forms.CheckBox chkClnTimeoutDef;
		private System.Windows.Forms.NumericUpDown numClnTimeout;
		private System.Windows.Forms.Label lblClnTimeout;
		private System.Windows.Forms.CheckBox chkConnTimeoutDef;
		private System.Windows.Forms.NumericUpDown numConnTimeout;
		private System.Windows.Forms.Label lblConnTimeout;

		private System.Windows.Forms.GroupBox frmDedOpt;
		/// <summary>
		/// chkDedicated is declared as a RadioButton despite its prefix. For every type other than
		/// SERVER_INSTANCE it is disabled along with its group frmDedOpt.
		/// </summary>
		private System.Windows.Forms.RadioButton chkDedicated;
		private System.Windows.Forms.CheckBox chkDedicatedLog;
		private System.Windows.Forms.Label lblMaxDedConn;
		private System.Windows.Forms.NumericUpDown numMaxDedConn;
		/// <summary>
		/// chkSecure and chkRestartAlways each get a CheckedChanged handler. The key, password,
		/// user, file and delay fields sit under these two groups.
		/// </summary>
		private System.Windows.Forms.GroupBox frmSecurity;
		private System.Windows.Forms.GroupBox frmSecControl;
		private System.Windows.Forms.CheckBox chkSecure;
		private System.Windows.Forms.Label lblBrokerKey;
		private System.Windows.Forms.TextBox txtBrokerKey;
		private System.Windows.Forms.TextBox txtAllowIP;
		private System.Windows.Forms.Label lblAllowIP;
		private System.Windows.Forms.TextBox txtServPwd;
		private System.Windows.Forms.Label lblServPwd;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtPwdFile;
		private System.Windows.Forms.Label lblPwdFile;
		private System.Windows.Forms.TextBox txtAclFile;
		private System.Windows.Forms.Label lblAclFile;
		private System.Windows.Forms.Label lblRegDelay;
		private System.Windows.Forms.NumericUpDown numRegDelay;
		private System.Windows.Forms.NumericUpDown numInitDelay;
		private System.Windows.Forms.Label lblInitDelay;
		private System.Windows.Forms.NumericUpDown numMaxRestart;
		private System.Windows.Forms.Label lblMaxRestart;
		private System.Windows.Forms.CheckBox chkRestartAlways;
		/// <summary>
		/// For non-server types optSchedEnable1 and optSchedEnable2 are disabled, so
		/// optSchedDisable is the only schedule choice left enabled.
		/// </summary>
		private System.Windows.Forms.RadioButton optSchedDisable;
		private System.Windows.Forms.RadioButton optSchedEnable1;
		private System.Windows.Forms.RadioButton optSchedEnable2;
		private System.Windows.Forms.GroupBox frmSchedSelect;
		private System.Windows.Forms.GroupBox frmSchedEdit;
		/// <summary>
		/// The four mode buttons and the two edit-select buttons each have their own CheckedChanged
		/// handler.
		/// </summary>
		private System.Windows.Forms.RadioButton optSchedModDaily;
		private System.Windows.Forms.RadioButton optSchedModWeekday;
		private System.Windows.Forms.RadioButton optSchedModWeek;
		private System.Windows.Forms.RadioButton optSchedModNever;
		private System.Windows.Forms.GroupBox frmWeekday;
		private System.Windows.Forms.GroupBox frmWeekPeriod;
		private System.Windows.Forms.CheckBox chkWeekdaySun;
		private System.Windows.Forms.CheckBox chkWeekdayMon;
		private System.Windows.Forms.CheckBox chkWeekdayTue;
		private System.Windows.Forms.CheckBox chkWeekdayThu;
		private System.Windows.Forms.CheckBox chkWeekdayWed;
		private System.Windows.Forms.CheckBox chkWeekdayFri;
		private System.Windows.Forms.CheckBox chkWeekdaySat;
		private System.Windows.Forms.Label lblWeekPeriodStart;
		/// <summary>
		/// cmbWeekPeriodStart and cmbWeekPeriodEnd are both filled with the seven Weekday values
		/// from Sunday to Saturday, and both start on Sunday.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbWeekPeriodStart;
		private System.Windows.Forms.Label lblWeekPeriodEnd;
		/// <summary>
		/// frmTrans and frmExtClient, the two address-table groups, are disabled when the type is
		/// SERVER_INSTANCE. Every other type leaves them enabled.
		/// </summary>
		private System.Windows.Forms.GroupBox frmTrans;
		private System.Windows.Forms.Button cmdDownTrans;
		private System.Windows.Forms.Button cmdUpTrans;
		private System.Windows.Forms.Button cmdRemTrans;
		private System.Windows.Forms.Button cmdEditTrans;
		private System.Windows.Forms.Button cmdAddTrans;

		/// <summary>
		/// Each address is entered as four separate octet boxes. All twelve boxes across the two
		/// tables send their key presses to the same txtIP_KeyPress handler.
		/// </summary>
		private System.Windows.Forms.TextBox txtIPTransTo4;
		private System.Windows.Forms.TextBox txtIPTransTo3;
		private System.Windows.Forms.TextBox txtIPTransTo2;
		private System.Windows.Forms.TextBox txtIPTransTo1;
		private System.Windows.Forms.TextBox txtIPTransFrom4;
		private System.Windows.Forms.TextBox txtIPTransFrom3;
		private System.Windows.Forms.TextBox txtIPTransFrom2;
		private System.Windows.Forms.TextBox txtIPTransFrom1;
		private System.Windows.Forms.GroupBox frmExtClient;
		private System.Windows.Forms.Button cmdDownExtClient;
		private System.Windows.Forms.Button cmdUpExtClient;
		private System.Windows.Forms.Button cmdRemExtClient;
		private System.Windows.Forms.Button cmdEditExtClient;
		private System.Windows.Forms.Button cmdAddExtClient;
		private System.Windows.Forms.TextBox txtIPExtClient4;
		private System.Windows.Forms.TextBox txtIPExtClient3;
		private System.Windows.Forms.TextBox txtIPExtClient2;
		private System.Windows.Forms.TextBox txtIPExtClient1;
		/// <summary>
		/// Both log-level combo boxes hold the same four LogLevel items in the order ERROR, DEBUG,
		/// WARN, NONE, and both start on ERROR.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbDbgLvErr;
		private System.Windows.Forms.ComboBox cmbDbgLvNor;
		private System.Windows.Forms.CheckBox chkLogDisable;
		private System.Windows.Forms.GroupBox frmStartCmd;
		private System.Windows.Forms.TextBox txtLogFileName;
		/// <summary>
		/// noForwardList and expBrokerList each have their own add and remove buttons. Their
		/// groups, along with chkNoForward and chkExtSearch, belong to the naming-service area that
		/// non-server types cannot edit.
		/// </summary>
		private System.Windows.Forms.ListBox noForwardList;
		private System.Windows.Forms.GroupBox frmNoForward;
		private System.Windows.Forms.CheckBox chkNoForward;
		private System.Windows.Forms.Button cmdRemNoForwardList;
		private System.Windows.Forms.Button cmdAddNoForwardList;
		private System.Windows.Forms.RadioButton optSchedEditSelect2;
		private System.Windows.Forms.RadioButton optSchedEditSelect1;
		private System.Windows.Forms.ComboBox cmbWeekPeriodEnd;
		private System.Windows.Forms.Label lblEndTimeC;
		private System.Windows.Forms.NumericUpDown numEndMinute;
		private System.Windows.Forms.NumericUpDown numEndHour;
		private System.Windows.Forms.Label lblEndTime;
		private System.Windows.Forms.Label lblStartTimeC;
		private System.Windows.Forms.NumericUpDown numStartMinute;
		private System.Windows.Forms.NumericUpDown numStartHour;
		private System.Windows.Forms.Label lblStartTime;
		private System.Windows.Forms.Label lblSeqTrans;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblSeqExtClient;
		private System.Windows.Forms.Label lblLocale;
		private System.Windows.Forms.TextBox txtLocale;
		private System.Windows.Forms.CheckBox chkExtSearch;
		private System.Windows.Forms.GroupBox frmExpBroker;
		private System.Windows.Forms.Button cmdRemExpBroker;
		private System.Windows.Forms.Button cmdAddExpBroker;
		private System.Windows.Forms.ListBox expBrokerList;

		/// <summary>
		/// tblExt and tblTrans are the data tables behind grdExt and grdTrans. Each grid has a
		/// Click handler and a CurrentCellChanged handler.
		/// </summary>
		private System.Data.DataSet ds;
		private System.Windows.Forms.DataGridView  grdTrans;
		private System.Windows.Forms.DataGridView  grdExt;
		private System.Data.DataTable tblExt;
		private System.Data.DataColumn colExtSeq;
		private System.Data.DataColumn colExtIp;
		private System.Data.DataTable tblTrans;
		private System.Data.DataColumn colTransSeq;
		private System.Data.DataColumn colTransIpFrom;
		private System.Data.DataColumn colTransIpTo;
		/// <summary>
		/// The vcol columns are the grid-side DataGridViewTextBoxColumn views. They mirror the
		/// DataColumn fields above them: one sequence column and one or two address columns per
		/// table.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn vcolTransSeq;
		private System.Windows.Forms.DataGridViewTextBoxColumn vcolTransIpFrom;
		private System.Windows.Forms.DataGridViewTextBoxColumn vcolTransIpTo;
		private System.Windows.Forms.DataGridViewTextBoxColumn vcolExtSeq;
		private System.Windows.Forms.DataGridViewTextBoxColumn vcolExtIp;
		/// <summary>
		/// The threaded-server options pair each spinner with a "Def" checkbox, like the RPC
		/// options. No handlers are wired for them in the shared constructor.
		/// </summary>
		private System.Windows.Forms.GroupBox frmThreadedOpt;
		private System.Windows.Forms.CheckBox chkCleanupDelayDef;
		private System.Windows.Forms.NumericUpDown numCleanupDelay;
		private System.Windows.Forms.Label lblCleanupDelay;
		private System.Windows.Forms.CheckBox chkThreadedDef;
		private System.Windows.Forms.NumericUpDown numThreaded;
		private System.Windows.Forms.Label lblThreaded;
		private System.Windows.Forms.CheckBox chkThreadedLog;
		private System.Windows.Forms.RadioButton optThreaded;
		private System.Windows.Forms.RadioButton optStandardServer;

		/// <summary>
		/// The socket options on OthersTab have no event handlers wired in the shared constructor.
		/// </summary>
		private System.Windows.Forms.TabPage OthersTab;
		private System.Windows.Forms.GroupBox grpOthers;
		private System.Windows.Forms.TextBox txtMyIPAddress;

		private System.Windows.Forms.Label lblSOLinger;
		private System.Windows.Forms.CheckBox chkTCPNoDelay;
		private System.Windows.Forms.CheckBox chkPacket4NoFragment;
		private System.Windows.Forms.Label lblMyIPAddress;
		private System.Windows.Forms.CheckBox chkSOLinger;
		private System.Windows.Forms.NumericUpDown durationSOLinger;
		private System.Windows.Forms.CheckBox chkIPv6;

		/// <summary>
		/// components is disposed in Dispose only when it is not null.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// These three values are the states of _currentSchedule. It starts at NOSCHEDULE in the
		/// shared constructor.
		/// </summary>
		private const byte NOSCHEDULE = 0;
		private const byte SCHEDULE1 = 1;
		private const byte SCHEDULE2 = 2;
		private const string KEY_TAB = "{TAB}";
		/// <summary>
		/// At 15 characters, DEFAULT_SCHEDULE_STR matches SCHEDULE_STR_LEN exactly. The new-entry
		/// constructor writes it into the SCHEDULE1 attribute.
		/// </summary>
		private const string DEFAULT_SCHEDULE_STR = "00:00:0000:2359";
		private const int SCHEDULE_STR_LEN = 15;

		/// <summary>
		/// Fixed message texts, one per kind of invalid input. The rest of the form uses these
		/// names rather than repeating the wording.
		/// </summary>
		private const string INVALID_HOST_MSG     = "Invalid hostname specified.";
		private const string INVALID_PORT_MSG     = "Invalid port specified.";
		private const string INVALID_STARTDIR_MSG = "Invalid start directory specifed.";
		private const string INVALID_STARTCMD_MSG = "Invalid start command specifed.";
		private const string INVALID_INTERFACE_MSG = "Invalid interface specifed.";
		private const string INVALID_ENVFILE_MSG  = "Invalid Environment file specifed.";
		private const string INVALID_DIRECTORY_MSG = "Invalid directory specified.";
		private const string INVALID_ERRFILE_MSG  = "Invalid Error file specified.";
		private const string INVALID_LOGFILE_MSG  = "Invalid Log file specified.";
		private const string INVALID_BROKERLIST_MSG = "Empty broker list specified.";
		private const string INVALID_BROKERKEY_MSG = "Invalid broker key specified.";
		private const string INVALID_USERNAME_MSG = "Invalid username specified.";
		private const string INVALID_PASSWORD_MSG = "Invalid password specified.";
		private const string INVALID_PWFILE_MSG   = "Invalid password file specified.";
		private const string INVALID_ACLFILE_MSG  = "Invalid ACL file specified.";
		private const string INVALID_PINGFUNC_MSG = "Invalid Ping Function specified.";
		private const string INVALID_BEGINEND_MSG = "Invalid Begin/End times.";
		private const string INVALID_IP_MSG       = "Invalid IP address.";
		/// <summary>
		/// _isNew is true only from the TreeNode constructor and false from the ServiceNode
		/// constructor. _isFirst is set to true in the shared constructor.
		/// </summary>
		private bool _isNew;
		private bool _isFirst;
		/// <summary>
		/// _serviceType is taken from the caller in both paths: the explicit argument for a new
		/// entry, service.serviceType for an edit. The switch at the end of the shared constructor
		/// reads it.
		/// </summary>
		private byte _serviceType;
		private byte _currentSchedule;
		/// <summary>
		/// _attributes is indexed by ServiceAttributes constants and always has
		/// ServiceAttributes.TOTAL slots. _fileDatas is sized by the fileDataLen argument.
		/// </summary>
		private string[] _attributes;
		private string[] _fileDatas;
		
		/// <summary>
		/// This holds the setup shared by both public constructors. It loads the combo lists, wires
		/// every handler and disables the sections that do not apply to serviceType. fileDataLen
		/// sizes _fileDatas, while _attributes always has ServiceAttributes.TOTAL slots.
		/// </summary>
		private ServiceEditForm(	int fileDataLen, 
									byte serviceType,
									bool readOnly	)
		{

			// Every following line touches controls, so InitializeComponent must run first.
			// Without it each field would still be null and the first Items.Add would throw
			// NullReferenceException.
			InitializeComponent();
			_isFirst = true;
			_serviceType = serviceType;
			_currentSchedule = NOSCHEDULE;
			// Both arrays start full of nulls. The new-entry constructor blanks them and the edit
			// constructor overwrites them by copying.
			_attributes = new string[ServiceAttributes.TOTAL];
			_fileDatas = new string[fileDataLen];

			// Disabling cmdOk is the only read-only measure in this constructor. The other
			// controls stay editable, and only their groups are disabled by service type.
			cmdOk.Enabled = !readOnly;

			cmbDbgLvNor.Items.Add(LogLevel.ERROR);
			cmbDbgLvNor.Items.Add(LogLevel.DEBUG);
			cmbDbgLvNor.Items.Add(LogLevel.WARN);
			cmbDbgLvNor.Items.Add(LogLevel.NONE);
			// Setting SelectedItem by value only works because ERROR was just added. Assigning an
			// item not in the list leaves the selection unchanged.
			cmbDbgLvNor.SelectedItem = LogLevel.ERROR;

			cmbDbgLvErr.Items.Add(LogLevel.ERROR);
			cmbDbgLvErr.Items.Add(LogLevel.DEBUG);
			cmbDbgLvErr.Items.Add(LogLevel.WARN);
			cmbDbgLvErr.Items.Add(LogLevel.NONE);
			cmbDbgLvErr.SelectedItem = LogLevel.ERROR;

			cmbWeekPeriodStart.Items.Add(Weekday.Sunday);
			cmbWeekPeriodStart.Items.Add(Weekday.Monday);
			cmbWeekPeriodStart.Items.Add(Weekday.Tuesday);
			cmbWeekPeriodStart.Items.Add(Weekday.Wednesday);
			cmbWeekPeriodStart.Items.Add(Weekday.Thursday);
			cmbWeekPeriodStart.Items.Add(Weekday.Friday);
			cmbWeekPeriodStart.Items.Add(Weekday.Saturday);
			cmbWeekPeriodStart.SelectedItem = Weekday.Sunday;

			cmbWeekPeriodEnd.Items.Add(Weekday.Sunday);
			cmbWeekPeriodEnd.Items.Add(Weekday.Monday);
			cmbWeekPeriodEnd.Items.Add(Weekday.Tuesday);
			cmbWeekPeriodEnd.Items.Add(Weekday.Wednesday);
			cmbWeekPeriodEnd.Items.Add(Weekday.Thursday);
			cmbWeekPeriodEnd.Items.Add(Weekday.Friday);
			cmbWeekPeriodEnd.Items.Add(Weekday.Saturday);
			cmbWeekPeriodEnd.SelectedItem = Weekday.Sunday;

			// These four path and name boxes run ignoreWhiteSpace on every keystroke, so typed
			// spaces are handled before they can reach the text.
			txtCmdName.KeyPress+= new KeyPressEventHandler(ignoreWhiteSpace);
			txtStartDir.KeyPress+= new KeyPressEventHandler(ignoreWhiteSpace);
			txtEnvFileDir.KeyPress+= new KeyPressEventHandler(ignoreWhiteSpace);
			txtEnvFileName.KeyPress+= new KeyPressEventHandler(ignoreWhiteSpace);

			// Wiring buildCmdString to all seven start-setting controls means any edit to the
			// port, command, environment file, options or directories recomputes the command
			// string.
			txtPort.TextChanged += new System.EventHandler(buildCmdString);
			txtCmdName.TextChanged += new System.EventHandler(buildCmdString);
			chkCustomCmd.CheckedChanged += new System.EventHandler(buildCmdString);
			txtEnvFileName.TextChanged += new System.EventHandler(buildCmdString);
			txtOpt.TextChanged += new System.EventHandler(buildCmdString);
			txtStartDir.TextChanged += new System.EventHandler(buildCmdString);
			txtEnvFileDir.TextChanged += new System.EventHandler(buildCmdString);

			// The focus handlers on the interface, environment file and directory boxes are wired
			// separately from the TextChanged handlers above. txtStartDir uses Leave, the others
			// use Enter.
			editDetailTabCtrl.SelectedIndexChanged+= new System.EventHandler(editDetailTabCtrl_SelectedIndexChanged);
			txtInterfaceName.Enter+= new System.EventHandler(txtInterfaceName_Enter);
			txtEnvFileName.Enter+= new System.EventHandler(txtEnvFileName_Enter);
			txtStartDir.Leave+= new System.EventHandler(txtStartDir_Leave);
			txtEnvFileDir.Enter+= new System.EventHandler(txtEnvFileDir_Enter);
			chkExpPort.CheckedChanged+= new System.EventHandler(chkExpPort_CheckedChanged);
			chkCustomCmd.CheckedChanged+= new System.EventHandler(chkCustomCmd_CheckedChanged);
			chkLogDisable.CheckedChanged+= new System.EventHandler(chkLogDisable_CheckedChanged);
			chkNoForward.CheckedChanged+= new System.EventHandler(chkNoForward_CheckedChanged);
			chkExtSearch.CheckedChanged+= new System.EventHandler(chkExtSearch_CheckedChanged);
			chkPacketSizeDef.CheckedChanged+= new System.EventHandler(chkPacketSizeDef_CheckedChanged);
			chkRecvTimeoutDef.CheckedChanged+= new System.EventHandler(chkRecvTimeoutDef_CheckedChanged);
			chkServerTimeoutDef.CheckedChanged+= new System.EventHandler(chkServerTimeoutDef_CheckedChanged);
			chkServListTimeoutDef.CheckedChanged+= new System.EventHandler(chkServListTimeoutDef_CheckedChanged);
			chkClnTimeoutDef.CheckedChanged+= new System.EventHandler(chkClnTimeoutDef_CheckedChanged);
			chkConnTimeoutDef.CheckedChanged+= new System.EventHandler(chkConnTimeoutDef_CheckedChanged);
			chkDedicated.CheckedChanged+= new System.EventHandler(chkDedicated_CheckedChanged);
			chkSecure.CheckedChanged+= new System.EventHandler(chkSecure_CheckedChanged);
			chkRestartAlways.CheckedChanged+= new System.EventHandler(chkRestartAlways_CheckedChanged);

			cmdAddBrokerList.Click+= new System.EventHandler(cmdAddBrokerList_Click);
			cmdRemBrokerList.Click+= new System.EventHandler(cmdRemBrokerList_Click);

			cmdAddNoForwardList.Click+= new System.EventHandler(cmdAddNoForwardList_Click);
			cmdRemNoForwardList.Click+= new System.EventHandler(cmdRemNoForwardList_Click);

			cmdAddExpBroker.Click+= new System.EventHandler(cmdAddExpBroker_Click);
			cmdRemExpBroker.Click+= new System.EventHandler(cmdRemExpBroker_Click);

			// Each option button has its own handler. A RadioButton raises CheckedChanged both
			// when it gains and when it loses its check, so one click can call two of these
			// handlers.
			optSchedDisable.CheckedChanged+= new System.EventHandler(optSchedDisable_CheckedChanged);
			optSchedEnable1.CheckedChanged+= new System.EventHandler(optSchedEnable1_CheckedChanged);
			optSchedEnable2.CheckedChanged+= new System.EventHandler(optSchedEnable2_CheckedChanged);
			optSchedEditSelect1.CheckedChanged+= new System.EventHandler(optSchedEditSelect1_CheckedChanged);
			optSchedEditSelect2.CheckedChanged+= new System.EventHandler(optSchedEditSelect2_CheckedChanged);
			optSchedModDaily.CheckedChanged+= new System.EventHandler(optSchedModDaily_CheckedChanged);
			optSchedModWeekday.CheckedChanged+= new System.EventHandler(optSchedModWeekday_CheckedChanged);
			optSchedModWeek.CheckedChanged+= new System.EventHandler(optSchedModWeek_CheckedChanged);
			optSchedModNever.CheckedChanged+= new System.EventHandler(optSchedModNever_CheckedChanged);

			// Both Click and CurrentCellChanged are hooked on each grid, so selecting a row by
			// mouse or by keyboard navigation reaches a handler.
			grdExt.Click+= new System.EventHandler(grdExt_Click);
			grdExt.CurrentCellChanged+= new System.EventHandler(grdExt_CurrentCellChanged);

			grdTrans.Click+= new System.EventHandler(grdTrans_Click);
			grdTrans.CurrentCellChanged+= new System.EventHandler(grdTrans_CurrentCellChanged);

			txtIPExtClient1.KeyPress+= new KeyPressEventHandler(txtIP_KeyPress);
			txtIPExtClient2.KeyPress+= new KeyPressEventHandler(txtIP_KeyPress);
			txtIPExtClient3.KeyPress+= new KeyPressEventHandler(txtIP_KeyPress);
			txtIPExtClient4.KeyPress+= new KeyPressEventHandler(txtIP_KeyPress);
			txtIPTransFrom1.KeyPress+= new KeyPressEventHandler(txtIP_KeyPress);
			txtIPTransFrom2.KeyPress+= new KeyPressEventHandler(txtIP_KeyPress);
			txtIPTransFrom3.KeyPress+= new KeyPressEventHandler(txtIP_KeyPress);
			txtIPTransFrom4.KeyPress+= new KeyPressEventHandler(txtIP_KeyPress);
			txtIPTransTo1.KeyPress+= new KeyPressEventHandler(txtIP_KeyPress);
			txtIPTransTo2.KeyPress+= new KeyPressEventHandler(txtIP_KeyPress);
			txtIPTransTo3.KeyPress+= new KeyPressEventHandler(txtIP_KeyPress);
			txtIPTransTo4.KeyPress+= new KeyPressEventHandler(txtIP_KeyPress);

			// txtLocale has its own key filter, separate from the IP octet filter. It is disabled
			// for every non-server type.
			txtLocale.KeyPress+= new KeyPressEventHandler(txtLocale_KeyPress);

			// The two address tables follow the same five-button pattern: add, edit, remove, up
			// and down. Each button has its own handler.
			cmdAddExtClient.Click+= new System.EventHandler(cmdAddExtClient_Click);
			cmdEditExtClient.Click+= new System.EventHandler(cmdEditExtClient_Click);
			cmdRemExtClient.Click+= new System.EventHandler(cmdRemExtClient_Click);
			cmdUpExtClient.Click+= new System.EventHandler(cmdUpExtClient_Click);
			cmdDownExtClient.Click+= new System.EventHandler(cmdDownExtClient_Click);

			cmdAddTrans.Click+= new System.EventHandler(cmdAddTrans_Click);
			cmdEditTrans.Click+= new System.EventHandler(cmdEditTrans_Click);
			cmdRemTrans.Click+= new System.EventHandler(cmdRemTrans_Click);
			cmdUpTrans.Click+= new System.EventHandler(cmdUpTrans_Click);
			cmdDownTrans.Click+= new System.EventHandler(cmdDownTrans_Click);

			cmdOk.Click+= new System.EventHandler(cmdOk_Click);
			cmdCancel.Click += new System.EventHandler(cmdCancel_Click);

			// SERVER_INSTANCE loses only the two address-table groups. SUB_BROKER, MASTER_BROKER
			// and any other value fall to default, which locks the naming, dedicated,
			// schedule-enable and locale controls. MASTER_BROKER also loses the broker list.
			switch (_serviceType)
			{
			case ServiceType.SERVER_INSTANCE:
				frmExtClient.Enabled = false;
				frmTrans.Enabled = false;
				break;
			default:
				chkExpPort.Enabled = false;
				txtInterfaceName.Enabled = false;
				chkVarNameSvr.Enabled = false;
				frmNameServ.Enabled = false;
				if (_serviceType == ServiceType.MASTER_BROKER)
				{
					frmBrokerList.Enabled = false;
				}
				frmNoForward.Enabled = false;
				frmExpBroker.Enabled = false;
				frmDedOpt.Enabled = false;
				optSchedEnable1.Enabled = false;
				optSchedEnable2.Enabled = false;
				txtLocale.Enabled = false;
				chkDedicated.Enabled = false;
				break;
			}

			// The tab is selected after the groups are disabled, so the form always opens on the
			// general page whatever its type.
			editDetailTabCtrl.SelectedTab = generalTab;

		}
		
		/// <summary>
		/// A new entry always gets EnvFileAttributes.TOTAL fileDatas slots, while an edited entry
		/// takes its length from the existing service.
		/// </summary>
		public ServiceEditForm(TreeNode parent, byte serviceType) : this(EnvFileAttributes.TOTAL, serviceType, false)
		{

			// _isNew is set after the chained constructor has finished, so during that shared
			// setup it still holds its default false.
			_isNew = true;
			// Unlike the edit constructor, this title never gets a read-only suffix, because this
			// path always passes readOnly as false.
			this.Text = "Edit - " + parent.Text;

			// Blanking every slot first means that no attribute or file-data entry stays null for
			// a new service, even one that no per-type init touches.
			int i;
			for (i=0; i<_attributes.Length; i++)
			{
				_attributes[i] = string.Empty;
			}
			for (i=0; i<_fileDatas.Length; i++)
			{
				_fileDatas[i] = string.Empty;
			}
			// The parent's type must match serviceType. SERVER and SUBBROKER expect a ServiceNode
			// and MASTERBROKER expects an AMConfig; a mismatch throws InvalidCastException. Any
			// other serviceType matches no case, which leaves the config name blank and every
			// attribute empty except MAXRESTART and SCHEDULE1.
			switch (serviceType)
			{
			case ServiceType.SERVER_INSTANCE :
				// For both ServiceNode cases, the config path is read through parent.config. Only
				// the master-broker case reads filePath directly from the AMConfig.
				txtConfigName.Text = ((ServiceNode)parent).config.filePath.fullPath;
				initAttributesForServerInstance((ServiceNode)parent);
				break;
			case ServiceType.MASTER_BROKER :
				txtConfigName.Text = ((AMConfig)parent).filePath.fullPath;
				initAttributesForMasterBroker();
				break;
			case ServiceType.SUB_BROKER :
				txtConfigName.Text = ((ServiceNode)parent).config.filePath.fullPath;
				initAttributesForSubBroker((ServiceNode)parent);
				break;
			}

			// This runs after the per-type init, so it overrides whatever that init wrote to
			// MAXRESTART. int.MaxValue is stored as the string "2147483647".
			_attributes[ServiceAttributes.MAXRESTART] = int.MaxValue.ToString();

			// SCHEDULE1 is likewise overwritten with the default schedule string after the per-type
			// init.
			_attributes[ServiceAttributes.SCHEDULE1] = DEFAULT_SCHEDULE_STR;
			_attributes[ServiceAttributes.SCHEDULE1] = DEFAULT_SCHEDULE_STR;

		}

		/// <summary>
		/// _fileDatas is sized from service.fileDatas.Length in the chained call, so the copy below
		/// fits it exactly. The type and read-only flag also come from the caller here.
		/// </summary>
		public ServiceEditForm(ServiceNode service, bool readOnly) :
			this(	service.fileDatas.Length, service.serviceType, readOnly )
		{
			// An edit never clears the arrays with blanks. Its values come only from the two
			// CopyTo calls.
			_isNew = false;
			StringBuilder title = new StringBuilder();
			title.Append("Edit - ");
			title.Append(service.Text);
			// Example: a service whose Text is "svc1", opened read-only, gets the title "Edit -
			// svc1 (Read Only)". Opened normally, the suffix is left off.
			if (readOnly)
			{
				title.Append(" (Read Only)");
			}
			this.Text = title.ToString();
			// The config path shown comes from the service's own config, the same source the
			// new-entry constructor uses for its ServiceNode types.
			txtConfigName.Text = service.config.filePath.fullPath;

			// _attributes always has ServiceAttributes.TOTAL slots, so CopyTo throws
			// ArgumentException if service.attributes holds more. A shorter source leaves the remaining slots
			// null rather than empty.
			service.attributes.CopyTo(_attributes, 0);
			// Both copies go into arrays created by the shared constructor. Later assignments to a
			// slot in _attributes or _fileDatas therefore do not replace entries in the service's
			// collections.
			service.fileDatas.CopyTo(_fileDatas, 0);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true on an explicit Dispose call. Only then are the managed components
			// released.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Dispose runs last in both cases, so the form's own components are released
			// before the base class cleans up.
			base.Dispose( disposing );
		}
	}
