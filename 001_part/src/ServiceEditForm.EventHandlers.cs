/*
 * Backs the service edit dialog. It loads a service's ODBC attribute strings (_attributes) and its
 * environment file values (_fileDatas) into the tab controls once, on first activation. Handlers
 * then keep dependent controls in step as the user edits: enabled states, default names and the
 * generated start command. The two grids of IP rows follow a rule that their last row is always an
 * empty row used for adding. OK validates every tab before it commits any tab back into
 * _attributes and closes the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;

public partial class ServiceEditForm : Form {
	/// <summary>
	/// type of the service: AppMonitor, NameServer, or IPRMServer
	/// </summary>
	public byte serviceType {
		get {
			return _serviceType;
		}
	}
	/// <summary>
	/// attribute strings in the ODBC table
	/// </summary>
	public string[] attributes {
		get {
			return _attributes;
		}
	}
	/// <summary>
	/// data of the service definition file (.aid_attr)
	/// </summary>
	public string[] fileDatas {
		get {
			return _fileDatas;
		}
	}

// event handlers

	protected override void OnActivated(System.EventArgs e) {
		// The _isFirst guard makes loading run only on the first activation, so values the user
		// has typed survive later reactivations of the dialog.
		base.OnActivated(e);
		if(_isFirst) {
			_isFirst = false;

			// init tab contents in activated order,
			// so input data like input IP list can be validate
			initGeneralTab();
			initFileTab();
			initNameServTab();
			initRPCTab();
			initDedicatedTab();
			initOthersTab();
			initSecurityTab();
			initScheduleTab();
			initAddrTransTab();

			// A new service starts focus at the first field that its type needs: the command name
			// for a server instance, the host for a master broker, the port for a sub-broker.
			if(_isNew) {
				// An existing service, and a new service of any other type, starts at the command
				// name instead.
				switch(_serviceType) {
				  case ServiceType.SERVER_INSTANCE:
					txtCmdName.Focus();
					break;
				  case ServiceType.MASTER_BROKER:
					txtHost.Focus();
					break;
				  case ServiceType.SUB_BROKER:
					txtPort.Focus();
					break;
				}
			} else {
				txtCmdName.Focus();
			}
		}
	}

	/// <summary>
	/// Shared KeyPress handler that drops the space key only; pasted text can still contain spaces.
	/// </summary>
	private void ignoreWhiteSpace(object sender,
		System.Windows.Forms.KeyPressEventArgs e) {

		if(e.KeyChar == ' ') {
			e.Handled = true;
		}
	}

	private void buildCmdString(object sender, System.EventArgs e) {
		// When the user has taken over the start command by hand, generated text must not
		// overwrite it.
		if(chkCustomCmd.Checked) {
			return;
		}
		if(txtCmdName.TextLength == 0) {
			txtStartCmd.Text = string.Empty;
			return;
		}

		// Example: command "srv", env dir "/opt/env" (which differs from the start dir), env file
		// "srv.env", sub-broker port 5000 and options "-x" give "srv -e /opt/env/srv.env -p 5000
		// -x".
		StringBuilder cmd = new StringBuilder();
		try {
			cmd.Capacity = 1024;
		} catch(ArgumentOutOfRangeException exc) {
			System.Windows.Forms.MessageBox.Show(exc.ToString());
		}
		cmd.Append(txtCmdName.Text);
		cmd.Append(" -e ");
		// When the env directory equals the start directory, only the file name follows "-e".
		if(txtEnvFileDir.Text != txtStartDir.Text) {
			cmd.Append(txtEnvFileDir.Text);
			// A separator is added only when the directory does not already end in one. It is '/'
			// if the directory contains any '/', otherwise '\'.
			switch(cmd[cmd.Length-1]) {
			  case '/':
			  case '\\':
				break;
			  default:
				cmd.Append(txtEnvFileDir.Text.IndexOf('/') >= 0
					? '/' : '\\');
				break;
			}
		}
		cmd.Append(txtEnvFileName.Text);

		// Only a sub-broker takes the port on the command line, as " -p <port>".
		if(_serviceType == ServiceType.SUB_BROKER) {
			cmd.Append(" -p ");
			cmd.Append(txtPort.Text);
		}
		// Options are appended last, after a single space, and only when present.
		if(txtOpt.TextLength > 0) {
			cmd.Append(' ');
			cmd.Append(txtOpt.Text);
		}

		txtStartCmd.Text = cmd.ToString();
	}


	private void editDetailTabCtrl_SelectedIndexChanged(object sender,
		System.EventArgs e) {

		TabPage selectedTab = editDetailTabCtrl.SelectedTab;
		// Opening the file tab fills in default error and log file names, so the user sees the
		// values that OK would also apply.
		if(selectedTab == generalTab) {
			txtCmdName.Focus();
		} else if(selectedTab == fileTab) {
			setDefaultErrorFileName();
			setDefaultLogFileName();
		}
	}

	private void txtInterfaceName_Enter(object sender, System.EventArgs e) {
		// An empty interface name defaults to the command name on entry; a name the user has typed
		// is never replaced.
		if(txtInterfaceName.TextLength == 0) {
			txtInterfaceName.Text = txtCmdName.Text;
		}
	}

	private void txtEnvFileName_Enter(object sender, System.EventArgs e) {
		// Example: with interface name "srv" the default becomes "srv.env". When the interface
		// name is empty, the command name is used instead.
		if(txtEnvFileName.TextLength == 0) {
			StringBuilder sb = new StringBuilder();
			sb.Append(txtInterfaceName.TextLength > 0
				? txtInterfaceName.Text : txtCmdName.Text);
			sb.Append(".env");
			txtEnvFileName.Text = sb.ToString();
		}
	}

	private void txtStartDir_Leave(object sender, System.EventArgs e) {
		// Leaving the start directory gives an empty error-file directory its value, once.
		if(txtErrFileDir.TextLength == 0) {
			txtErrFileDir.Text = txtStartDir.Text;
		}
	}

	private void txtEnvFileDir_Enter(object sender, System.EventArgs e) {
		if(txtEnvFileDir.TextLength == 0) {
			txtEnvFileDir.Text = txtStartDir.Text;
		}
	}

	private void chkExpPort_CheckedChanged(object sender, System.EventArgs e) {
		// The port can be typed only while the explicit-port box is checked.
		txtPort.ReadOnly = !chkExpPort.Checked;
	}

	private void chkCustomCmd_CheckedChanged(object sender, System.EventArgs e) {
		// The background colour follows ReadOnly so the start command looks editable only when it
		// is custom.
		if(chkCustomCmd.Checked) {
			txtStartCmd.ReadOnly = false;
			txtStartCmd.BackColor = System.Drawing.SystemColors.Window;
		} else {
			txtStartCmd.ReadOnly = true;
			txtStartCmd.BackColor = System.Drawing.SystemColors.Control;
		}
	}

	private void chkLogDisable_CheckedChanged(object sender, System.EventArgs e) {
		// A checked disable box turns off every log setting, but only the log file name stays
		// visible (read-only) rather than disabled.
		bool isCheck = chkLogDisable.Checked;

		txtLogFileName.ReadOnly = isCheck;
		cmbDbgLvNor.Enabled = !isCheck;
		cmbDbgLvErr.Enabled = !isCheck;
		numLogMaxSize.Enabled = !isCheck;
		numEnvMsgBuf.Enabled = !isCheck;
	}

	private void chkNoForward_CheckedChanged(object sender, System.EventArgs e) {
		frmNoForward.Enabled = chkNoForward.Checked;
	}

	private void chkExtSearch_CheckedChanged(object sender, System.EventArgs e) {
		frmExpBroker.Enabled = chkExtSearch.Checked;
	}

	private void chkPacketSizeDef_CheckedChanged(object sender,
		System.EventArgs e) {
		numPacketSize.Enabled = !chkPacketSizeDef.Checked;
	}

	private void chkRecvTimeoutDef_CheckedChanged(object sender,
		System.EventArgs e) {
		numRecvTimeout.Enabled = !chkRecvTimeoutDef.Checked;
	}

	private void chkServerTimeoutDef_CheckedChanged(object sender,
		System.EventArgs e) {
		numServerTimeout.Enabled = !chkServerTimeoutDef.Checked;
	}

	private void chkServListTimeoutDef_CheckedChanged(object sender,
		System.EventArgs e) {
		numServListTimeout.Enabled = !chkServListTimeoutDef.Checked;
	}

	private void chkClnTimeoutDef_CheckedChanged(object sender,
		System.EventArgs e) {
		numClnTimeout.Enabled = !chkClnTimeoutDef.Checked;
	}

	private void chkConnTimeoutDef_CheckedChanged(object sender,
		System.EventArgs e) {
		numConnTimeout.Enabled = !chkConnTimeoutDef.Checked;
	}

	private void chkDedicated_CheckedChanged(object sender, System.EventArgs e) {
		bool isCheck = chkDedicated.Checked;

		chkDedicatedLog.Enabled = isCheck;
		numMaxDedConn.Enabled = isCheck;
	}

	private void chkSecure_CheckedChanged(object sender, System.EventArgs e) {
		// The allowed-IP list depends on the secure box for every type. User name and password
		// follow it only for a server instance.
		bool isCheck = chkSecure.Checked;

		txtAllowIP.ReadOnly = !isCheck;
		if(_serviceType == ServiceType.SERVER_INSTANCE) {
			txtUserName.ReadOnly = !isCheck;
			txtServPwd.ReadOnly = !isCheck;
		}
	}

	private void chkRestartAlways_CheckedChanged(object sender, System.EventArgs e) {
		numMaxRestart.Enabled = !chkRestartAlways.Checked;
	}

	private void cmdRemNoForwardList_Click(object sender, System.EventArgs e) {
		// Removes the selected entry, or the first entry when none is selected, then reselects the
		// first entry so that repeated clicks keep working.
		if(noForwardList.Items.Count > 0) {
			noForwardList.Items.RemoveAt(
				noForwardList.SelectedItem == null
				? 0 : noForwardList.SelectedIndex);
			if(noForwardList.Items.Count > 0) {
				noForwardList.SelectedIndex = 0;
			} else {
				// An empty list cannot be removed from. It also has no meaning with no-forward on,
				// so the box is cleared along with disabling the button.
				cmdRemNoForwardList.Enabled = false;
				// if list is empty, check box for no forward will be uncheck
				chkNoForward.Checked = false;
			}
		}
	}

	private void cmdAddBrokerList_Click(object sender, System.EventArgs e) {
		using(AddBrokerForm addBrokerForm = new AddBrokerForm()) {
			if(addBrokerForm.ShowDialog(this) == DialogResult.OK) {
				// Entries are stored as "host,port", the same form the broker list has after
				// loading.
				brokerList.Items.Add(string.Concat(addBrokerForm.host, ",", addBrokerForm.port));
				cmdRemBrokerList.Enabled = true;
			}
		}
	}

	private void cmdRemBrokerList_Click(object sender, System.EventArgs e) {
		// Unlike the other lists, nothing is removed here without an explicit selection; the user
		// gets an error message instead.
		if(brokerList.SelectedItem == null) {
			AMMessage.showError(AMMessage.NO_REMOVE_PRIMARY_BROK);
			return;
		}
		brokerList.Items.RemoveAt(brokerList.SelectedIndex);
		cmdRemBrokerList.Enabled = brokerList.Items.Count > 0;
	}

	private void cmdAddExpBroker_Click(object sender, System.EventArgs e) {
		using(AddBrokerForm addBrokerForm = new AddBrokerForm()) {
			if(addBrokerForm.ShowDialog(this) == DialogResult.OK) {
				expBrokerList.Items.Add(string.Concat(addBrokerForm.host, ",", addBrokerForm.port));
				cmdRemExpBroker.Enabled = true;
			}
		}
	}

	private void cmdRemExpBroker_Click(object sender, System.EventArgs e) {
		if(expBrokerList.Items.Count > 0) {
			// Same removal rule as the no-forward list: selected entry or else the first entry,
			// then reselect the first entry.
			expBrokerList.Items.RemoveAt(
				expBrokerList.SelectedItem == null
				? 0 : expBrokerList.SelectedIndex);
			if(expBrokerList.Items.Count > 0) {
				expBrokerList.SelectedIndex = 0;
			} else {
				// Emptying the list also turns the expanded search off.
				cmdRemExpBroker.Enabled = false;
				// if list is empty, expanded search function will be off
				chkExtSearch.Checked = false;
			}
		}
	}

	private void cmdAddNoForwardList_Click(object sender, System.EventArgs e) {
		using(AddInterfaceForm addIfForm = new AddInterfaceForm()) {
			if(addIfForm.ShowDialog(this) == DialogResult.OK) {
				noForwardList.Items.Add(addIfForm.interfaceName);
				cmdRemNoForwardList.Enabled = true;
			}
		}
	}

	/// <summary>
	/// The schedule being edited is saved into _attributes before the selection is cleared.
	/// _currentSchedule NOSCHEDULE then means no schedule is bound to the controls.
	/// </summary>
	private void optSchedDisable_CheckedChanged(object sender, System.EventArgs e) {
		if(optSchedDisable.Checked) {
			frmSchedSelect.Enabled = false;
			optSchedEditSelect1.Checked = false;
			optSchedEditSelect2.Checked = false;

			// store current values to attributes
			scheduleTabToAttributeString();

			// From here on no schedule is bound to the controls, so a later selection's save has
			// nothing of its own to store.
			_currentSchedule = NOSCHEDULE;
		} else {
			frmSchedSelect.Enabled = true;
		}
	}

	private void optSchedEnable1_CheckedChanged(object sender, System.EventArgs e) {
		// With only the first schedule enabled, editing is forced to schedule 1 and selecting
		// schedule 2 is blocked.
		if(optSchedEnable1.Checked) {
			optSchedEditSelect1.Checked = true;
			optSchedEditSelect2.Enabled = false;
		}
	}

	private void optSchedEnable2_CheckedChanged(object sender, System.EventArgs e) {
		if(optSchedEnable2.Checked) {
			// With both schedules enabled, schedule 1 is picked for editing only when neither is
			// selected yet; otherwise the current choice is kept.
			if(!optSchedEditSelect1.Checked && !optSchedEditSelect2.Checked) {
				optSchedEditSelect1.Checked = true;
			}
			optSchedEditSelect2.Enabled = true;
		}
	}

	private void optSchedEditSelect1_CheckedChanged(object sender, System.EventArgs e) {
		// The save runs while _currentSchedule still names the schedule being left. The controls
		// are reloaded only after _currentSchedule has changed.
		if(optSchedEditSelect1.Checked) {
			// store contents to attributes before
			// update values in controls
			scheduleTabToAttributeString();

			_currentSchedule = SCHEDULE1;
			// update controls' contents
			attributeStringToScheduleTab(_attributes[ServiceAttributes.SCHEDULE1]);
		}
	}

	private void optSchedEditSelect2_CheckedChanged(object sender, System.EventArgs e) {
		// Mirrors schedule 1: save the schedule being left first, then switch and load the
		// schedule 2 string.
		if(optSchedEditSelect2.Checked) {
			// store contents to attributes before
			// update values in controls
			scheduleTabToAttributeString();

			_currentSchedule = SCHEDULE2;
			// update controls' contents
			attributeStringToScheduleTab(_attributes[ServiceAttributes.SCHEDULE2]);
		}
	}

	private void optSchedModDaily_CheckedChanged(object sender, System.EventArgs e) {
		// Daily mode uses only the start and end times; the weekday and week-period frames are
		// disabled.
		if(optSchedModDaily.Checked) {
			numStartHour.Enabled = true;
			numStartMinute.Enabled = true;
			numEndHour.Enabled = true;
			numEndMinute.Enabled = true;
			frmWeekday.Enabled = false;
			frmWeekPeriod.Enabled = false;
		}
	}

	private void optSchedModWeekday_CheckedChanged(object sender, System.EventArgs e) {
		// Weekday mode adds the weekday frame to the times.
		if(optSchedModWeekday.Checked) {
			numStartHour.Enabled = true;
			numStartMinute.Enabled = true;
			numEndHour.Enabled = true;
			numEndMinute.Enabled = true;
			frmWeekday.Enabled = true;
			frmWeekPeriod.Enabled = false;

		}
	}

	private void optSchedModWeek_CheckedChanged(object sender, System.EventArgs e) {
		// Week mode adds the week-period frame to the times instead of the weekday frame.
		if(optSchedModWeek.Checked) {
			numStartHour.Enabled = true;
			numStartMinute.Enabled = true;
			numEndHour.Enabled = true;
			numEndMinute.Enabled = true;
			frmWeekday.Enabled = false;
			frmWeekPeriod.Enabled = true;
		}
	}

	private void optSchedModNever_CheckedChanged(object sender, System.EventArgs e) {
		// Never mode disables every time and day control.
		if(optSchedModNever.Checked) {
			numStartHour.Enabled = false;
			numStartMinute.Enabled = false;
			numEndHour.Enabled = false;
			numEndMinute.Enabled = false;
			frmWeekday.Enabled = false;
			frmWeekPeriod.Enabled = false;
		}
	}

	private void grdExt_Click(object sender, System.EventArgs e) {
		// Copies the clicked row's IP into the four octet boxes.
		int index = grdExt.CurrentCell.RowIndex;

		object ip = tblExt.Rows[index][colExtIp];
		setIPToTextBox(
			txtIPExtClient1, txtIPExtClient2,
			txtIPExtClient3, txtIPExtClient4, ip);

		object seq = tblExt.Rows[index][colExtSeq];
		// The trailing blank row shows no sequence number because it is not yet a real entry.
		lblSeqExtClient.Text = (index == tblExt.Rows.Count - 1) ?
			string.Empty : seq.ToString();
	}

	private void grdExt_CurrentCellChanged(object sender, System.EventArgs e) {
		// Rows that are detached or deleted while the table is being rebound are skipped, so their
		// values are never read.
		if(grdExt.CurrentCell != null) {
			// tblExt may rebuild when binding this table
			switch(tblExt.Rows[
				grdExt.CurrentCell.RowIndex].RowState)
			{
			  case DataRowState.Detached:
			  case DataRowState.Deleted:
				break;
			  default:
				grdExt_Click(sender, e);
				break;
			}
		}
	}

	private void grdTrans_Click(object sender, System.EventArgs e) {
		// Same as the external-client grid, but loads both the from-IP and the to-IP.
		int index = grdTrans.CurrentCell.RowIndex;

		object ip = tblTrans.Rows[index][colTransIpFrom];
		setIPToTextBox(
			txtIPTransFrom1, txtIPTransFrom2,
			txtIPTransFrom3, txtIPTransFrom4, ip);

		ip = tblTrans.Rows[index][colTransIpTo];
		setIPToTextBox(
			txtIPTransTo1, txtIPTransTo2,
			txtIPTransTo3, txtIPTransTo4, ip);

		object seq = tblTrans.Rows[index][colTransSeq];
		lblSeqTrans.Text = (index == tblTrans.Rows.Count - 1) ?
			string.Empty : seq.ToString();
	}

	private void grdTrans_CurrentCellChanged(object sender, System.EventArgs e) {
		// Skips detached or deleted rows for the same rebinding reason as the external-client
		// grid.
		if(grdTrans.CurrentCell != null) {
			// tblTrans may rebuild when binding this table
			switch(tblTrans.Rows[
				grdTrans.CurrentCell.RowIndex].RowState)
			{
			  case DataRowState.Detached:
			  case DataRowState.Deleted:
				break;
			  default:
				grdTrans_Click(sender, e);
				break;
			}
		}
	}

	private void txtIP_KeyPress(object sender,
		System.Windows.Forms.KeyPressEventArgs e) {

		// Accepts digits and backspace. Enter and '.' are swallowed and move focus on. Every other
		// key is dropped.
		switch(e.KeyChar) {
		  // characters to be accepted
		  case '0':
		  case '1':
		  case '2':
		  case '3':
		  case '4':
		  case '5':
		  case '6':
		  case '7':
		  case '8':
		  case '9':
			// move to next control automatically when fill 2 characters
			if(((TextBox) sender).TextLength == 2) {
				SendKeys.Send(KEY_TAB);
			}
			break;

		  // characters that move to the next control
		  case '\r':
		  case '.':
			e.Handled = true;
			SendKeys.Send(KEY_TAB);
			break;

		  // backspace
		  case (char)(Keys.Back):
			break;

		  // other characters
		  default:
			e.Handled = true;
			break;
		}
	}

	private void txtLocale_KeyPress(object sender, KeyPressEventArgs e) {
		// white space is not allowed
		e.Handled = e.KeyChar == ' ';
	}


	/// <summary>
	/// Fills the trailing blank row, then appends a new blank row so that the last row is still
	/// empty for the next add.
	/// </summary>
	private void cmdAddExtClient_Click(object sender, System.EventArgs e) {
		// append a row in the data table
		DataRow row = tblExt.Rows[tblExt.Rows.Count - 1];

		StringBuilder ip = new StringBuilder(15, 15);
		try {
			createIPString(ip, txtIPExtClient1.Text, txtIPExtClient2.Text,
				txtIPExtClient3.Text, txtIPExtClient4.Text);
			row[colExtIp] = ip.ToString();
			// The row filled is the last row, so Rows.Count is its 1-based position. Example: two
			// entries plus the blank row give a sequence of 3.
			row[colExtSeq] = tblExt.Rows.Count;
			tblExt.Rows.Add(tblExt.NewRow());
			// After the add, Count-2 is the row just filled, so the selection stays on the new
			// entry and not on the new blank row.
			grdExt.CurrentCell = grdExt[0, tblExt.Rows.Count - 2];
			lblSeqExtClient.Text = row[colExtSeq].ToString();
		} catch(AMViewerException exc) {
			// focus on the first textbox
			txtIPExtClient1.Focus();
			// The row keeps whatever createIPString did not get to write, and no new blank row is
			// added.
			exc.showErrorMessage();
		}
	}

	private void cmdEditExtClient_Click(object sender, System.EventArgs e) {
		// Editing the blank row counts as an add; every other row has only its IP replaced, and
		// its sequence is left as it is.
		int index = grdExt.CurrentCell.RowIndex;

		// most empty row is for adding
		if(index == tblExt.Rows.Count - 1) {
			cmdAddExtClient_Click(sender, e);
			return;
		}

		DataRow row = tblExt.Rows[index];
		StringBuilder ip = new StringBuilder(15, 15);
		try {
			createIPString(ip, txtIPExtClient1.Text, txtIPExtClient2.Text,
				txtIPExtClient3.Text, txtIPExtClient4.Text);
			row[colExtIp] = ip.ToString();
		} catch(AMViewerException exc) {
			exc.showErrorMessage();
			txtIPExtClient1.Focus();
		}
	}

	private void cmdRemExtClient_Click(object sender, System.EventArgs e) {
		// The blank row cannot be removed; the confirmation shows the 1-based row number.
		int index = grdExt.CurrentCell.RowIndex;

		// nothing to do when remove the last row
		if(index == tblExt.Rows.Count - 1) {
			return;
		}

		// confirm
		if(DialogResult.Yes != MessageBox.Show(this,
			"Remove Row("
			+ (index+1) + ")",
			this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
		{
			return;
		}

		// The blank row always follows a real row, so a row always exists at index after the
		// removal (the next entry or the blank row) and can be shown.
		tblExt.Rows.RemoveAt(index);
		grdExt.CurrentCell = grdExt[0, index];

		DataRow row = tblExt.Rows[index];
		setIPToTextBox(
			txtIPExtClient1, txtIPExtClient2,
			txtIPExtClient3, txtIPExtClient4, row[colExtIp]);
		lblSeqExtClient.Text = (index == tblExt.Rows.Count - 1) ?
			string.Empty : (index + 1).ToString();

		// update sequence column
		for(; index < tblExt.Rows.Count - 1; ++index) {
			row = tblExt.Rows[index];
			row[colExtSeq] = index + 1;
		}
	}

	private void cmdUpExtClient_Click(object sender, System.EventArgs e) {
		// Moving swaps only the IP values, so the sequence column keeps matching each row's
		// position.
		int index = grdExt.CurrentCell.RowIndex;

		// nothing to do when at the first row or the last row
		if(index == 0 || index == tblExt.Rows.Count - 1) {
			return;
		}

		int prevIndex = index - 1;

		DataRow prevRow = tblExt.Rows[prevIndex];
		DataRow curRow = tblExt.Rows[index];
		object tempIP = prevRow[colExtIp];
		prevRow[colExtIp] = curRow[colExtIp];
		curRow[colExtIp] = tempIP;

		grdExt.CurrentCell = grdExt[0, prevIndex];
		lblSeqExtClient.Text = prevRow[colExtSeq].ToString();
	}

	private void cmdDownExtClient_Click(object sender, System.EventArgs e) {
		int index = grdExt.CurrentCell.RowIndex;

		// nothing to do when at the last row or unfilled row
		if(index >= tblExt.Rows.Count - 2) {
			return;
		}

		int nextIndex = index + 1;

		DataRow curRow = tblExt.Rows[index];
		DataRow nextRow = tblExt.Rows[nextIndex];
		object tempIP = curRow[colExtIp];
		curRow[colExtIp] = nextRow[colExtIp];
		nextRow[colExtIp] = tempIP;

		grdExt.CurrentCell = grdExt[0, nextIndex];
		lblSeqExtClient.Text = nextRow[colExtSeq].ToString();
	}


	private void cmdAddTrans_Click(object sender, System.EventArgs e) {
		// Same add flow as the external-client grid, but a row holds a from-IP and a to-IP. A bad
		// octet in either aborts the whole add.
		DataRow row = tblTrans.Rows[tblTrans.Rows.Count - 1];

		try {
			// One builder of capacity 15 serves both addresses; each result is copied into the row
			// with ToString before the next call.
			StringBuilder ip = new StringBuilder(15, 15);
			createIPString(ip, txtIPTransFrom1.Text, txtIPTransFrom2.Text,
				txtIPTransFrom3.Text, txtIPTransFrom4.Text);
			row[colTransIpFrom] = ip.ToString();
			createIPString(ip, txtIPTransTo1.Text, txtIPTransTo2.Text,
				txtIPTransTo3.Text, txtIPTransTo4.Text);
			row[colTransIpTo] = ip.ToString();
			row[colTransSeq] = tblTrans.Rows.Count;

			tblTrans.Rows.Add(tblTrans.NewRow());
			grdTrans.CurrentCell = grdTrans[0, tblTrans.Rows.Count - 2];
			lblSeqTrans.Text = row[colTransSeq].ToString();
		} catch(AMViewerException exc) {
			exc.showErrorMessage();
			// focus on the first textbox
			txtIPTransFrom1.Focus();
		}
	}

	private void cmdEditTrans_Click(object sender, System.EventArgs e) {
		// As with external clients, editing the blank row becomes an add.
		int index = grdTrans.CurrentCell.RowIndex;

		// most empty row is for adding
		if(index == tblTrans.Rows.Count - 1) {
			cmdAddTrans_Click(sender, e);
			return;
		}

		DataRow row = tblTrans.Rows[index];
		StringBuilder ip = new StringBuilder(15, 15);
		try {
			createIPString(ip, txtIPTransFrom1.Text, txtIPTransFrom2.Text,
				txtIPTransFrom3.Text, txtIPTransFrom4.Text);
			row[colTransIpFrom] = ip.ToString();
			createIPString(ip, txtIPTransTo1.Text, txtIPTransTo2.Text,
				txtIPTransTo3.Text, txtIPTransTo4.Text);
			row[colTransIpTo] = ip.ToString();
		} catch(AMViewerException exc) {
			exc.showErrorMessage();
			txtIPTransFrom1.Focus();
		}
	}

	private void cmdRemTrans_Click(object sender, System.EventArgs e) {
		// Same removal flow as the external-client grid: confirm, show the row now at index, then
		// renumber the rows after it.
		int index = grdTrans.CurrentCell.RowIndex;

		if(index == grdTrans.Rows.Count - 1) {
			return;
		}

		if(DialogResult.Yes != MessageBox.Show(this,
			"Remove Row("
			+ (index+1) + ")",
			this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
		{
			return;
		}

		tblTrans.Rows.RemoveAt(index);
		grdTrans.CurrentCell = grdTrans[0, index];

		DataRow row = tblTrans.Rows[index];
		setIPToTextBox(
			txtIPTransFrom1, txtIPTransFrom2,
			txtIPTransFrom3, txtIPTransFrom4, row[colTransIpFrom]);
		setIPToTextBox(
			txtIPTransTo1, txtIPTransTo2,
			txtIPTransTo3, txtIPTransTo4, row[colTransIpTo]);
		lblSeqTrans.Text = (index == tblTrans.Rows.Count - 1) ?
			string.Empty : (index + 1).ToString();

		// update sequence column
		for(; index < tblTrans.Rows.Count - 1; ++index) {
			row = tblTrans.Rows[index];
			row[colTransSeq] = index + 1;
		}
	}

	private void cmdUpTrans_Click(object sender, System.EventArgs e) {
		// Both IPs move together so that each from-to pair stays intact; sequence numbers stay in
		// place.
		int index = grdTrans.CurrentCell.RowIndex;

		// nothing to do when at the first row or unfilled row
		if(index == 0 || index == tblTrans.Rows.Count - 1) {
			return;
		}

		int prevIndex = index - 1;

		DataRow prevRow = tblTrans.Rows[prevIndex];
		DataRow row = tblTrans.Rows[index];
		object tempIpFrom = prevRow[colTransIpFrom];
		object tempIpTo = prevRow[colTransIpTo];
		prevRow[colTransIpFrom] = row[colTransIpFrom];
		prevRow[colTransIpTo] = row[colTransIpTo];
		row[colTransIpFrom] = tempIpFrom;
		row[colTransIpTo] = tempIpTo;

		grdTrans.CurrentCell = grdTrans[0, prevIndex];
		lblSeqTrans.Text = prevRow[colTransSeq].ToString();
	}

	private void cmdDownTrans_Click(object sender, System.EventArgs e) {
		// Excludes the last real row and the blank row, like moving external clients down.
		int index = grdTrans.CurrentCell.RowIndex;

		// nothing to do when at the last row or unfilled row
		if(index >= tblTrans.Rows.Count - 2) {
			return;
		}

		int nextIndex = index + 1;

		DataRow row = tblTrans.Rows[index];
		DataRow nextRow = tblTrans.Rows[nextIndex];
		object tempIpFrom = row[colTransIpFrom];
		object tempIpTo = row[colTransIpTo];
		row[colTransIpFrom] = nextRow[colTransIpFrom];
		row[colTransIpTo] = nextRow[colTransIpTo];
		nextRow[colTransIpFrom] = tempIpFrom;
		nextRow[colTransIpTo] = tempIpTo;

		grdTrans.CurrentCell = grdTrans[0, nextIndex];
		lblSeqTrans.Text = nextRow[colTransSeq].ToString();
	}

	private void cmdOk_Click(object sender, System.EventArgs e) {
		// Defaults are filled before validation so that blank error and log file names can pass
		// it.
		setDefaultErrorFileName();
		setDefaultLogFileName();

		try {
			// validate
			validateGeneralTab();
			validateFileTab();
			validateNameServTab();
			validateRPCTab();
			validateDedicatedTab();
			validateSecurityTab();
			validateScheduleTab();
			validateAddrTransTab();

			// commit
			commitGeneralTab();
			commitFileTab();
			commitNameServTab();
			commitRPCTab();
			commitDedicatedTab();
			// The others tab is committed but has no validation step.
			commitOthersTab();
			commitSecurityTab();
			commitScheduleTab();
			commitAddrTransTab();

			// items commonly initialized
			_attributes[ServiceAttributes.INSTTYPE] = InstType.TCP;
			_attributes[ServiceAttributes.PINGFUNCNAME] = "dce_ping";

			this.DialogResult = DialogResult.OK;
			this.Close();
		} catch(AMValidateException exc) {
			exc.showErrorMessage();
			// The exception carries the offending tab and control, and the user is taken straight
			// to that field.
			editDetailTabCtrl.SelectedTab = exc.tabPage;
			exc.control.Focus();
		}
	}

	private void cmdCancel_Click(object sender, System.EventArgs e) {
		this.DialogResult = DialogResult.Cancel;
		this.Close();
	}

// initialization methods

	private void initGeneralTab() {
		// host name
		txtHost.Text = _attributes[ServiceAttributes.HOST];

		// For a new broker the port starts empty but explicitly enabled. Example: an existing
		// sub-broker with file port "0" and attribute port "7000" shows 7000, checked; a server
		// instance in that case shows an empty, unchecked port.
		bool isService = _serviceType == ServiceType.SERVER_INSTANCE;
		string str;

		// port number
		if(_isNew && !isService) {
			chkExpPort.Checked = true;
			txtPort.Text = string.Empty;
		} else {
			str = _fileDatas[EnvFileAttributes.SERVERPORT];
			// An empty value and "0" both count as unset. The file value wins; the attribute port
			// is used next, but never for a server instance.
			if(str.Length == 0 || str == "0") {
				str = _attributes[ServiceAttributes.PORT];
				if(isService
					|| str.Length == 0 || str == "0")
				{
					chkExpPort.Checked = false;
					txtPort.Text = string.Empty;
				} else {
					chkExpPort.Checked = true;
					txtPort.Text = str;
				}
			} else {
				chkExpPort.Checked = true;
				txtPort.Text = str;
			}
		}

		// start command
		// get arguments
		str = _attributes[ServiceAttributes.STARTCMD];
		// The command name is the text before the first space, or the whole string when there is
		// no space.
		int spc = str.IndexOf(' ');
		if(spc == -1) {
			txtCmdName.Text = str;
		} else {
			txtCmdName.Text = str.Substring(0, spc);
		}
		// Options are taken from the index findExtraArgs returns to the end; an index at or past
		// the end means no options.
		spc = AMLib.findExtraArgs(str);
		if(spc >= str.Length) {
			txtOpt.Text = string.Empty;
		} else {
			txtOpt.Text = str.Substring(spc);
		}
		txtStartCmd.Text = str;	// start command

		// interface name
		if(_serviceType == ServiceType.SERVER_INSTANCE) {
			txtInterfaceName.Text = _attributes[ServiceAttributes.INTERFACENAME];
		} else {
			// Brokers always use this fixed interface name.
			txtInterfaceName.Text = "TORLAFENBroker";
		}

		// check use variable name service
		chkVarNameSvr.Checked = _fileDatas[EnvFileAttributes.SERVERNAME].Length > 0;

		// other directories and file name for environment variable
		txtStartDir.Text = _attributes[ServiceAttributes.STARTDIR];
		txtEnvFileName.Text = _attributes[ServiceAttributes.DAPENVNAME];
		txtEnvFileDir.Text = _attributes[ServiceAttributes.DAPENVDIR];
	}

	private void initFileTab() {
		txtErrFileName.Text = _attributes[ServiceAttributes.ERRFILENAME];
		txtErrFileDir.Text = _attributes[ServiceAttributes.ERRFILEDIR];

		// log file name
		string fileName = _fileDatas[EnvFileAttributes.LOG];
		// Logging counts as enabled for any new service and for an existing one that has a log
		// file name.
		if(_isNew || fileName.Length > 0) {
			chkLogDisable.Checked = false;
			txtLogFileName.Text = fileName;

			// debug level
			string strLevel = _fileDatas[EnvFileAttributes.DEBUGLEVEL];
			// Debug levels are stored as "normal,error". Without a comma both combo boxes keep
			// their current selection.
			int commaIndex = strLevel.IndexOf(',');
			if(commaIndex >= 0) {
				cmbDbgLvNor.SelectedItem =
					strLevel.Substring(0, commaIndex);
				cmbDbgLvErr.SelectedItem =
					strLevel.Substring(commaIndex + 1);
			}
			try {
				// An empty, malformed or out-of-range size throws a SystemException (format or
				// range), and the size falls back to 1000000; the message buffer falls back to 0.
				numLogMaxSize.Value = decimal.Parse(
					_fileDatas[EnvFileAttributes.LOGMAXSIZE]);
			} catch(SystemException) {
				numLogMaxSize.Value = 1000000;
			}
			try {
				numEnvMsgBuf.Value = decimal.Parse(
					_fileDatas[EnvFileAttributes.MSGBUF]);
			} catch(SystemException) {
				numEnvMsgBuf.Value = 0;
			}
		} else {
			chkLogDisable.Checked = true;
		}
	}

	private void initNameServTab() {
		// Flags stored in the environment file are on only for exactly "1".
		chkLocalServer.Checked = _fileDatas[EnvFileAttributes.LOCAL]
			== "1";

		int spIndex, i;

		// broker list
		string brokers = _fileDatas[EnvFileAttributes.BROKER];
		// Splits on single spaces. A run of spaces yields nothing between them because spIndex ==
		// i. Example: "a  b" gives "a" and "b", and a trailing space ends the loop with no empty
		// entry.
		for(i = 0; i < brokers.Length;) {
			spIndex = brokers.IndexOf(' ', i);
			if(spIndex == -1) {
				brokerList.Items.Add(brokers.Substring(i));
				break;
			}
			if(spIndex != i) {
				brokerList.Items.Add(
					brokers.Substring(i, spIndex - i));
			}
			i = spIndex + 1;
		}

		// remove button of broker list will be:
		// disable when list is empty, enable when list is not empty
		cmdRemBrokerList.Enabled = brokerList.Items.Count > 0;

		// non forward interface name list
		string nonFwdIfName = _fileDatas[EnvFileAttributes.NOFORWARD];
		for(i = 0; i < nonFwdIfName.Length;) {
			spIndex = nonFwdIfName.IndexOf(' ', i);
			if(spIndex == -1) {
				noForwardList.Items.Add(nonFwdIfName.Substring(i));
				break;
			}
			if(spIndex != i) {
				noForwardList.Items.Add(
					nonFwdIfName.Substring(i, spIndex - i));
			}
			i = spIndex + 1;
		}
		// check box for no forward is checked when the list is not empty
		chkNoForward.Checked = noForwardList.Items.Count > 0;
		// Called directly because CheckedChanged fires only on a change, and the frame must match
		// even when the value was already set.
		chkNoForward_CheckedChanged(null, null);

		// remove button of non forward interface list will be:
		// disable when list is empty, enable when list is not empty
		cmdRemNoForwardList.Enabled = noForwardList.Items.Count > 0;

		// expanded search
		chkExtSearch.Checked =
			_fileDatas[EnvFileAttributes.EXTSEARCH] == "1";
		// Same direct call, so the expanded broker frame matches the loaded flag.
		chkExtSearch_CheckedChanged(null, null);

		// expand broker list
		string expandBrokers = _fileDatas[EnvFileAttributes.EXPORT];
		for(i = 0; i < expandBrokers.Length;) {
			spIndex = expandBrokers.IndexOf(' ', i);
			if(spIndex == -1) {
				expBrokerList.Items.Add(expandBrokers.Substring(i));
				break;
			}
			if(spIndex != i) {
				expBrokerList.Items.Add(
					expandBrokers.Substring(i, spIndex - i));
			}
			i = spIndex + 1;
		}

		// remove button of expand broker list will be
		// disable when list is empty, enable when list is not empty
		cmdRemExpBroker.Enabled = expBrokerList.Items.Count > 0;

	}

	private void initRPCTab() {
		string strPacketSize = _fileDatas[EnvFileAttributes.PACKETSIZE];
		// The assignment sets the default box from an empty stored value. The numeric field is
		// parsed only when a value is present, and a bad value keeps the control's existing
		// number.
		if(!(chkPacketSizeDef.Checked = strPacketSize.Length == 0)) {
			try {
				numPacketSize.Value = decimal.Parse(strPacketSize);
			} catch(SystemException) {
				// keep old packet size value if incorrect
			}
		}

		string strRecvTimeout = _fileDatas[EnvFileAttributes.RECEIVETIMEOUT];
		if(!(chkRecvTimeoutDef.Checked = strRecvTimeout.Length == 0)) {
			try {
				numRecvTimeout.Value = decimal.Parse(strRecvTimeout);
			} catch(SystemException) {
				// keep old value if incorrect
			}
		}

		string strServerTimeout = _fileDatas[EnvFileAttributes.SRVTIMEOUT];
		if(!(chkServerTimeoutDef.Checked = strServerTimeout.Length == 0)) {
			try {
				numServerTimeout.Value = decimal.Parse(strServerTimeout);
			} catch(SystemException) {
				// keep old server timeout value
				// if incorrect
			}
		}

		string strServListTimeout = _fileDatas[EnvFileAttributes.CLTIMEOUT];
		if(!(chkServListTimeoutDef.Checked =
			strServListTimeout.Length == 0))
		{
			try {
				numServListTimeout.Value =
					decimal.Parse(strServListTimeout);
			} catch(SystemException) {
				// keep old service list timeout value
				// if incorrect
			}
		}

		// CLN timeout
		string strClnTimeout = _fileDatas[EnvFileAttributes.CLNTIMEOUT];
		if(!(chkClnTimeoutDef.Checked =
			strClnTimeout.Length == 0))
		{
			try {
				numClnTimeout.Value =
					decimal.Parse(strClnTimeout);
			} catch(SystemException) {
				// keep old CLN timeout value if incorrect
			}
		}

		// Connect timeout
		string strConnTimeout = _fileDatas[EnvFileAttributes.CONNTIMEOUT];
		if(!(chkConnTimeoutDef.Checked =
			strConnTimeout.Length == 0))
		{
			try {
				numConnTimeout.Value =
					decimal.Parse(strConnTimeout);
			} catch(SystemException) {
				// keep old connect timeout value if incorrect
			}
		}

		// The locale is copied as stored; its key filter only blocks spaces during later typing.
		txtLocale.Text = _fileDatas[EnvFileAttributes.LOCALE];
	}

	private void initDedicatedTab() {
		// dedicated connection
		string strDedicatedConnection =
			_fileDatas[EnvFileAttributes.DEDICATED];
		// Dedicated connections are on when a maximum count is stored; that count is loaded into
		// the numeric field.
		if(chkDedicated.Checked = strDedicatedConnection.Length > 0) {
			try {
				numMaxDedConn.Value =
					decimal.Parse(strDedicatedConnection);
			} catch(SystemException) {
				// keep old dedicated connection value if incorrect
			}
		}

		// dedicated log
		chkDedicatedLog.Checked = _fileDatas[EnvFileAttributes.DEDICATEDLOGFILE]
			== "1";

		string strServerThreaded = _fileDatas[EnvFileAttributes.THREADED];
		// Threading is on when a thread value is stored. Values equal to the defaults leave the
		// default boxes checked, so only other values clear them and enable the numeric fields.
		if(optThreaded.Checked = strServerThreaded.Length > 0) {
			try {
				decimal threaded =
					decimal.Parse(strServerThreaded);
				numThreaded.Value = threaded;
				if(threaded != DCE_THREADED_DEFAULT) {
					chkThreadedDef.Checked = false;
					numThreaded.Enabled = true;
				}
			} catch(SystemException) {
				// keep old threaded value if incorrect
			}

			try {
				strServerThreaded =
					_fileDatas[EnvFileAttributes.ASYNC_CLEANUP_DELAY];
				decimal cleanupDelay =
					decimal.Parse(strServerThreaded);
				numCleanupDelay.Value = cleanupDelay;
				if(cleanupDelay != DCE_ASYNC_CLEANUP_DELAY_DEFAULT) {
					chkCleanupDelayDef.Checked = false;
					numCleanupDelay.Enabled = true;
				}
			} catch(SystemException) {
				// keep old cleanup delay value if incorrect
			}
		}
	}
}
