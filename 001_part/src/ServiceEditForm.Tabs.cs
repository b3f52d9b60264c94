/*
 * Moves one service's settings between the edit form's tab controls and two string arrays,
 * _attributes and _fileDatas, indexed by ServiceAttributes and EnvFileAttributes. The init methods
 * load array values into controls, and the initAttributesFor methods seed values from a parent
 * node for a new master broker, sub-broker or server instance. The validate methods throw
 * AMValidateException at the first bad input, naming its tab and control, and the commit methods
 * write control values back into the arrays. Address-translation tables and schedules are stored
 * as packed strings, which the private helpers near the end parse and build. Checkbox handlers
 * enable a numeric control only while its matching "default" box is unchecked.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Net;

public partial class ServiceEditForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Written in place of the user's number when the "default" box is checked, so the env file
	/// always gets an explicit number rather than an empty value.
	/// </summary>
	private const decimal DCE_THREADED_DEFAULT = 1024;
	private const decimal DCE_ASYNC_CLEANUP_DELAY_DEFAULT = 3600;
	private const decimal DCE_SO_LINGER_DEFAULT = 10;

	private void initOthersTab()
	{
	    // The master broker's IP version is read through a MonitorForm, and only the value "6"
	    // changes what happens below.
	    MonitorForm parent = new MonitorForm();

	    string masterBrokerIPV = parent.getMasterBrokerIPV();
	    
	    chkPacket4NoFragment.Checked = _fileDatas[EnvFileAttributes.PACKET4NOFRAGMENT] == "1";
	    chkTCPNoDelay.Checked = _fileDatas[EnvFileAttributes.TCP_NODELAY] == "1";

	    // An IPv6 service starts checked, and a sub-broker cannot change that. Any other service
	    // starts unchecked, and only a master broker, or a service whose master broker is on IPv6,
	    // may switch it on.
	    if (_fileDatas[EnvFileAttributes.DCE_IPV] == "6")
	    {
		chkIPv6.Checked = true;
		if (_serviceType == ServiceType.SUB_BROKER)
		{
		    chkIPv6.Enabled = false;
		}
	    }
	    else
	    {
		chkIPv6.Checked = false;
		if (_serviceType != ServiceType.MASTER_BROKER && masterBrokerIPV != "6")
		{
		    chkIPv6.Enabled = false;
		}
	    }
	    
	    // A parse failure skips the linger value, leaving its controls as they were.
	    try
	    {
		decimal soLinger = decimal.Parse(_fileDatas[EnvFileAttributes.SO_LINGER]);
		durationSOLinger.Value = soLinger;
		// Only a non-default linger value unchecks the "default" box and unlocks the duration. At
		// the default of 10, both controls keep their current state. A value outside the control's
		// range throws and is caught below.
		if (soLinger != DCE_SO_LINGER_DEFAULT)
		{
		    chkSOLinger.Checked = false;
		    durationSOLinger.Enabled = true;
		}
	    }
	    catch (SystemException)
	    {
	    }
	    txtMyIPAddress.Text = _fileDatas[EnvFileAttributes.MYIPADDRESS];
	}

	private void initSecurityTab()
	{
	    // Assigns and tests in one step: the box is checked exactly when SECURE is "1".
	    if (chkSecure.Checked = (_fileDatas[EnvFileAttributes.SECURE] == "1"))
	    {
		// Key, user name and file paths are loaded only for secure services. A server instance
		// shows its user name, and a broker shows its password and ACL files.
		txtBrokerKey.Text = _attributes[ServiceAttributes.BROKERKEY];
		if (_serviceType == ServiceType.SERVER_INSTANCE)
		{
		    txtUserName.Text = _fileDatas[EnvFileAttributes.USERNAME];
		}
		else
		{
		    txtPwdFile.Text = _fileDatas[EnvFileAttributes.PWFILE];
		    txtAclFile.Text = _fileDatas[EnvFileAttributes.ACLFILE];
		}
	    }

	    // An unparsable delay leaves the control at its current value.
	    try
	    {
		numRegDelay.Value = decimal.Parse(_attributes[ServiceAttributes.REGDELAY]);
	    }
	    catch (SystemException)
	    {
	    }
	    try
	    {
		numInitDelay.Value = decimal.Parse(_attributes[ServiceAttributes.INITDELAY]);
	    }
	    catch (SystemException)
	    {
	    }

	    decimal maxRestart;
	    try
	    {
		maxRestart = decimal.Parse(_attributes[ServiceAttributes.MAXRESTART]);
		// Int32.MaxValue and -1 both mean "restart always". commitSecurityTab writes back
		// Int32.MaxValue. A missing or unparsable value also falls back to "restart always".
		chkRestartAlways.Checked = (maxRestart == int.MaxValue) || (maxRestart == -1);
		if (!chkRestartAlways.Checked)
		{
		    numMaxRestart.Value = maxRestart;
		}
	    }
	    catch (SystemException)
	    {
		chkRestartAlways.Checked = true;
	    }
	}

	private void initScheduleTab()
	{
	    string value = _attributes[ServiceAttributes.SCHEDULE1];
	    // A stored schedule of the wrong length is replaced by the default string and shown as
	    // disabled. Its first character selects the enable option, and any unknown character is
	    // treated as disabled.
	    if (value.Length != SCHEDULE_STR_LEN)
	    {
		_attributes[ServiceAttributes.SCHEDULE1] = DEFAULT_SCHEDULE_STR;
		optSchedDisable.Checked = true;
	    }
	    else
	    {
		switch (value[0])
		{
		case Schedule.ENABLE1:
		    optSchedEnable1.Checked = true;
		    break;
		case Schedule.ENABLE2:
		    optSchedEnable2.Checked = true;
		    break;
		case Schedule.DISABLE:
		default:
		    optSchedDisable.Checked = true;
		    break;
		}
	    }

	    // The second schedule is only normalized here. No controls are set from it.
	    value = _attributes[ServiceAttributes.SCHEDULE2];
	    if (value.Length != SCHEDULE_STR_LEN)
	    {
		_attributes[ServiceAttributes.SCHEDULE2] = DEFAULT_SCHEDULE_STR;
	    }
	}

	private void initAddrTransTab()
	{
	    StringBuilder buf = new StringBuilder(15, 15);
	    DataRow row = null;
	    int pos = 0;
	    string strExt = _fileDatas[EnvFileAttributes.EXTCLIENT];
	    // Each loop step reads one address token and gives it a 1-based sequence number. Empty
	    // tokens, such as text with no digits, add no row. Each call moves pos forward, so the
	    // loop ends.
	    while (pos < strExt.Length)
	    {
		pos = readNextIPFromIPTableString(buf, strExt, pos);
		if (buf.Length != 0)
		{
		    row = tblExt.NewRow();
		    row[colExtSeq] = tblExt.Rows.Count + 1;
		    row[colExtIp] = buf.ToString();
		    tblExt.Rows.Add(row);
		}
	    }
	    // Add the empty row for input.
	    tblExt.Rows.Add(tblExt.NewRow());
	    // Selects the blank input row. Commit and validate loop to Count - 1, which skips this
	    // row.
	    grdExt.CurrentCell = grdExt[0, tblExt.Rows.Count - 1];

	    bool isFrom = true;
	    pos = 0;
	    string strTrans = _fileDatas[EnvFileAttributes.TRANSCRIPT];
	    while (pos < strTrans.Length)
	    {
		pos = readNextIPFromIPTableString(buf, strTrans, pos);
		if (buf.Length != 0)
		{
		    if (isFrom)
		    {
			row = tblTrans.NewRow();
			row[colTransSeq] = tblTrans.Rows.Count + 1;
			row[colTransIpFrom] = buf.ToString();
			tblTrans.Rows.Add(row);
			isFrom = false;
		    }
		    else
		    {
			row[colTransIpTo] = buf.ToString();
			isFrom = true;
		    }
		}
	    }
	    // Add the empty row for input.
	    tblTrans.Rows.Add(tblTrans.NewRow());
	    grdTrans.CurrentCell = grdTrans[0, tblTrans.Rows.Count - 1];
	}

	private void initAttributesForServerInstance(ServiceNode parent)
	{
	    // The service group name is "host,port" of the parent broker and is also written as the
	    // instance's BROKER entry. Secure mode and IP version are inherited from the parent.
	    _attributes[ServiceAttributes.HOST] = parent.attributes[ServiceAttributes.HOST];
	    _attributes[ServiceAttributes.SVCGROUPNAME] = parent.attributes[ServiceAttributes.HOST] + ','
		+ parent.attributes[ServiceAttributes.PORT];
	    _fileDatas[EnvFileAttributes.SECURE] = parent.fileDatas[EnvFileAttributes.SECURE];
	    _fileDatas[EnvFileAttributes.BROKER] = _attributes[ServiceAttributes.SVCGROUPNAME];
	    fileDatas[EnvFileAttributes.DCE_IPV] = parent.fileDatas[EnvFileAttributes.DCE_IPV];

	    // The IPv6 box stays usable only when the parent broker runs on IPv6.
	    if (_fileDatas[EnvFileAttributes.DCE_IPV] != "6")
	    {
		chkIPv6.Enabled = false;
	    }
	}

	private void initAttributesForMasterBroker()
	{
	    _attributes[ServiceAttributes.STARTCMD] = AMConsts.BROKER_CMD;
	    _attributes[ServiceAttributes.DAPENVNAME] = "broker.env";
	    _attributes[ServiceAttributes.ERRFILENAME] = "broker.err";
	    _fileDatas[EnvFileAttributes.LOG] = "broker.log";
	}

	private void initAttributesForSubBroker(ServiceNode parent)
	{
	    // A sub-broker takes its host and start directory from the parent broker. It uses the same
	    // directory for its env and error files, and points BROKER at the parent's "host,port".
	    _attributes[ServiceAttributes.HOST] = parent.attributes[ServiceAttributes.HOST];
	    _attributes[ServiceAttributes.STARTCMD] = AMConsts.BROKER_CMD;
	    _attributes[ServiceAttributes.SVCGROUPNAME] = parent.attributes[ServiceAttributes.HOST] + ','
				+ parent.attributes[ServiceAttributes.PORT];
	    _attributes[ServiceAttributes.STARTDIR] = parent.attributes[ServiceAttributes.STARTDIR];
	    _attributes[ServiceAttributes.DAPENVDIR] = parent.attributes[ServiceAttributes.STARTDIR];
	    _attributes[ServiceAttributes.ERRFILEDIR] = parent.attributes[ServiceAttributes.STARTDIR];
	    _attributes[ServiceAttributes.DAPENVNAME] = "sbroker.env";
	    _attributes[ServiceAttributes.ERRFILENAME] = "sbroker.err";
	    _fileDatas[EnvFileAttributes.LOG] = "sbroker.log";
	    _fileDatas[EnvFileAttributes.BROKER] = _attributes[ServiceAttributes.SVCGROUPNAME];
	    _fileDatas[EnvFileAttributes.SECURE] = parent.fileDatas[EnvFileAttributes.SECURE];
	    fileDatas[EnvFileAttributes.DCE_IPV] = parent.fileDatas[EnvFileAttributes.DCE_IPV];

	    // The IPv6 box is always locked for a sub-broker. It is checked only when the parent uses
	    // IPv6.
	    if (_fileDatas[EnvFileAttributes.DCE_IPV] == "6")
	    {
		chkIPv6.Checked = true;
		chkIPv6.Enabled = false;
	    }
	    else
	    {
		chkIPv6.Enabled = false;
	    }
	}

	private void commitGeneralTab()
	{
	    _attributes[ServiceAttributes.HOST] = txtHost.Text;
	    
	    _attributes[ServiceAttributes.STARTDIR] = txtStartDir.Text;
	    _attributes[ServiceAttributes.STARTCMD] = txtStartCmd.Text;

	    _attributes[ServiceAttributes.DAPENVNAME] = txtEnvFileName.Text;
	    _attributes[ServiceAttributes.DAPENVDIR] = txtEnvFileDir.Text;
	    
	    // A server instance writes its port to the env file only when the explicit-port box is
	    // checked. It writes its interface name there only when chkVarNameSvr is checked. A broker
	    // keeps its port only in the attributes and always clears both env-file values.
	    if (_serviceType == ServiceType.SERVER_INSTANCE)
	    {
		// Server instance.
		//

		// <PORT>
		if (chkExpPort.Checked)
		{
		    _attributes[ServiceAttributes.PORT] = txtPort.Text;
		    _fileDatas[EnvFileAttributes.SERVERPORT] = txtPort.Text;
		}
		else
		{
		    _attributes[ServiceAttributes.PORT] = String.Empty;
		    _fileDatas[EnvFileAttributes.SERVERPORT] = String.Empty;
		}
	    
		// <INTERFACE_NAME>
		_attributes[ServiceAttributes.INTERFACENAME] = txtInterfaceName.Text;
		_fileDatas[EnvFileAttributes.SERVERNAME] = (chkVarNameSvr.Checked) ? txtInterfaceName.Text : String.Empty;
	    }
	    else
	    {
		// Broker.
		//

		// <PORT>
		_attributes[ServiceAttributes.PORT] = txtPort.Text;
		_fileDatas[EnvFileAttributes.SERVERPORT] = String.Empty;
	    
		// <INTERFACE_NAME>
		_attributes[ServiceAttributes.INTERFACENAME] = String.Empty;
		_fileDatas[EnvFileAttributes.SERVERNAME] = String.Empty;
	    }
	}

	private void commitFileTab()
	{
	    // Error file.
	    _attributes[ServiceAttributes.ERRFILENAME] = txtErrFileName.Text;
	    _attributes[ServiceAttributes.ERRFILEDIR] = txtErrFileDir.Text;

	    // Log file.
	    if (chkLogDisable.Checked)
	    {
		_fileDatas[EnvFileAttributes.LOG] = String.Empty;
		_fileDatas[EnvFileAttributes.LOGMAXSIZE] = String.Empty;
		_fileDatas[EnvFileAttributes.DEBUGLEVEL] = String.Empty;
		_fileDatas[EnvFileAttributes.MSGBUF] = "0";
	    }
	    else
	    {
		_fileDatas[EnvFileAttributes.LOG] = txtLogFileName.Text;
		_fileDatas[EnvFileAttributes.LOGMAXSIZE] = numLogMaxSize.Value.ToString();
		// Stored as "normal,error", joining the two combo box texts with a comma.
		_fileDatas[EnvFileAttributes.DEBUGLEVEL] = cmbDbgLvNor.Text + ',' + cmbDbgLvErr.Text;
		_fileDatas[EnvFileAttributes.MSGBUF] = numEnvMsgBuf.Value.ToString();
	    }
	}

	private void commitNameServTab()
	{
	    StringBuilder buf = new StringBuilder();

	    // A master broker names itself as "host,port". Every other service writes its broker list,
	    // with each item preceded by a space. For example, items A and B give " A B".
	    if (serviceType == ServiceType.MASTER_BROKER)
	    {
		// Master broker.
		buf.Append(txtHost.Text);
		buf.Append(',');
		buf.Append(txtPort.Text);
	    }
	    else
	    {
		foreach (object addr in brokerList.Items)
		{
		    buf.Append(' ');
		    buf.Append(addr);
		}
	    }
	    _fileDatas[EnvFileAttributes.BROKER] = buf.ToString();

	    // Clearing Length reuses the builder. The no-forward and export lists are written from the
	    // list contents alone, in the same space-prefixed form.
	    buf.Length = 0;
	    foreach (object addr in noForwardList.Items)
	    {
		buf.Append(' ');
		buf.Append(addr);
	    }
	    _fileDatas[EnvFileAttributes.NOFORWARD] = buf.ToString();

	    _fileDatas[EnvFileAttributes.LOCAL] = (chkLocalServer.Checked) ? "1" : String.Empty;

	    buf.Length = 0;
	    foreach (object addr in expBrokerList.Items)
	    {
		buf.Append(' ');
		buf.Append(addr);
	    }
	    _fileDatas[EnvFileAttributes.EXPORT] = buf.ToString();

	    _fileDatas[EnvFileAttributes.EXTSEARCH] = (chkExtSearch.Checked) ? "1" : String.Empty;
	}

	private void commitRPCTab()
	{
	    // A checked "default" box writes an empty string for that timeout. Otherwise the numeric
	    // value is written.
	    _fileDatas[EnvFileAttributes.PACKETSIZE] = (chkPacketSizeDef.Checked) ? String.Empty :
		numPacketSize.Value.ToString();
    	    _fileDatas[EnvFileAttributes.RECEIVETIMEOUT] = (chkRecvTimeoutDef.Checked) ? String.Empty :
		numRecvTimeout.Value.ToString();
	    _fileDatas[EnvFileAttributes.SRVTIMEOUT] = (chkServerTimeoutDef.Checked) ? String.Empty :
		numServerTimeout.Value.ToString();
	    _fileDatas[EnvFileAttributes.CLTIMEOUT] = (chkServListTimeoutDef.Checked) ? String.Empty :
		numServListTimeout.Value.ToString();
	    _fileDatas[EnvFileAttributes.CLNTIMEOUT] = (chkClnTimeoutDef.Checked) ? String.Empty :
		numClnTimeout.Value.ToString();
	    _fileDatas[EnvFileAttributes.CONNTIMEOUT] = (chkConnTimeoutDef.Checked) ? String.Empty :
		numConnTimeout.Value.ToString();

	    _fileDatas[EnvFileAttributes.LOCALE] = txtLocale.Text;
	}

	private void commitDedicatedTab()
	{
	    // The dedicated connection count is written only when dedicated mode is on. Otherwise the
	    // entry is emptied.
	    _fileDatas[EnvFileAttributes.DEDICATED] = (chkDedicated.Checked) ? numMaxDedConn.Value.ToString() :
		String.Empty;
	    _fileDatas[EnvFileAttributes.DEDICATEDLOGFILE] = (chkDedicatedLog.Checked) ? "1" : String.Empty;

	    // Thread count and cleanup delay apply only in threaded mode. Outside it, both entries are
	    // cleared.
	    if (optThreaded.Checked)
	    {
		_fileDatas[EnvFileAttributes.THREADED] = (chkThreadedDef.Checked) ?
		    DCE_THREADED_DEFAULT.ToString() : numThreaded.Value.ToString();
		_fileDatas[EnvFileAttributes.ASYNC_CLEANUP_DELAY] = (chkCleanupDelayDef.Checked) ?
		    DCE_ASYNC_CLEANUP_DELAY_DEFAULT.ToString() : numCleanupDelay.Value.ToString();
	    }
	    else
	    {
		_fileDatas[EnvFileAttributes.THREADED] = String.Empty;
		_fileDatas[EnvFileAttributes.ASYNC_CLEANUP_DELAY] = String.Empty;
	    }
	}

	private void commitOthersTab()
	{
	    _fileDatas[EnvFileAttributes.PACKET4NOFRAGMENT] = (chkPacket4NoFragment.Checked) ? "1" : "0";
	    _fileDatas[EnvFileAttributes.TCP_NODELAY] = (chkTCPNoDelay.Checked) ? "1" : "0";

	    if (txtMyIPAddress.Text != "")
	    {
		_fileDatas[EnvFileAttributes.MYIPADDRESS] = txtMyIPAddress.Text;
	    }
	    else
	    {
		_fileDatas[EnvFileAttributes.MYIPADDRESS] = String.Empty;
	    }

	    // Unlike the RPC timeouts, a checked linger "default" box writes the number 10 explicitly.
	    _fileDatas[EnvFileAttributes.SO_LINGER] = (chkSOLinger.Checked) ? DCE_SO_LINGER_DEFAULT.ToString()
		: durationSOLinger.Value.ToString();

	    // The IP version is always written as "6" or "4", never left empty.
	    if (chkIPv6.Checked)
	    {
		_fileDatas[EnvFileAttributes.DCE_IPV] = "6";
	    }
	    else
	    {
		_fileDatas[EnvFileAttributes.DCE_IPV] = "4";
	    }
	}

	private void commitSecurityTab()
	{
	    if (chkSecure.Checked)
	    {
		// An empty server password marks an anonymous login. In that case the broker key and user
		// name are stored empty.
		bool isAnonymous = (txtServPwd.TextLength == 0);
		_attributes[ServiceAttributes.BROKERKEY] = (isAnonymous) ? String.Empty : txtBrokerKey.Text;
		_fileDatas[EnvFileAttributes.SECURE] = "1";
		_fileDatas[EnvFileAttributes.ALLOWIP] = txtAllowIP.Text;
		// A server instance keeps its password and user name and clears the broker-only file
		// paths. A broker does the reverse.
		if (_serviceType == ServiceType.SERVER_INSTANCE)
		{
		    _attributes[ServiceAttributes.SERVERPWD] = txtServPwd.Text;
		    _fileDatas[EnvFileAttributes.ACLFILE] = String.Empty;
		    _fileDatas[EnvFileAttributes.PWFILE] = String.Empty;
		    _fileDatas[EnvFileAttributes.USERNAME] = (isAnonymous) ? String.Empty : txtUserName.Text;
		}
		else
		{
		    _attributes[ServiceAttributes.SERVERPWD] = String.Empty;
		    _fileDatas[EnvFileAttributes.ACLFILE] = txtAclFile.Text;
		    _fileDatas[EnvFileAttributes.PWFILE] = txtPwdFile.Text;
		    _fileDatas[EnvFileAttributes.USERNAME] = String.Empty;
		}
	    }
	    else
	    {
		// With security off, every security-related attribute and env entry is cleared.
		_attributes[ServiceAttributes.BROKERKEY] = String.Empty;
		_attributes[ServiceAttributes.SERVERPWD] = String.Empty;
		_fileDatas[EnvFileAttributes.SECURE] = String.Empty;
		_fileDatas[EnvFileAttributes.ALLOWIP] = String.Empty;
		_fileDatas[EnvFileAttributes.ACLFILE] = String.Empty;
		_fileDatas[EnvFileAttributes.PWFILE] = String.Empty;
		_fileDatas[EnvFileAttributes.USERNAME] = String.Empty;
	    }
	    _attributes[ServiceAttributes.REGDELAY] = numRegDelay.Value.ToString();
	    _attributes[ServiceAttributes.INITDELAY] = numInitDelay.Value.ToString();
	    // Int32.MaxValue is the value that initSecurityTab reads back as "restart always".
	    _attributes[ServiceAttributes.MAXRESTART] = chkRestartAlways.Checked ? Int32.MaxValue.ToString() :
		numMaxRestart.Value.ToString();
	}

	private void commitScheduleTab()
	{
	    scheduleTabToAttributeString();
	}

	private void commitAddrTransTab()
	{
	    // Writes each table row except the trailing blank input row. Each address is followed by a
	    // space, and each translation pair is written as "from,to ". readNextIPFromIPTableString
	    // can read this form back.
	    StringBuilder buf = new StringBuilder();
	    DataRowCollection rows = tblExt.Rows;
	    int i, count = rows.Count - 1;
	    for (i = 0; i < count; ++i)
	    {
		buf.Append(rows[i][colExtIp]);
		buf.Append(' ');
	    }
	    _fileDatas[EnvFileAttributes.EXTCLIENT] = buf.ToString();

	    buf.Length = 0;
	    rows = tblTrans.Rows;
	    count = rows.Count - 1;
	    for (i = 0; i < count; ++i)
	    {
		buf.Append(rows[i][colTransIpFrom]);
		buf.Append(',');
		buf.Append(rows[i][colTransIpTo]);
		buf.Append(' ');
	    }
	    _fileDatas[EnvFileAttributes.TRANSCRIPT] = buf.ToString();
	}

	private void validateGeneralTab()
	{
	    // Checks run in order, and the first failure throws with the tab and control to show.
	    if (txtHost.TextLength == 0)
	    {
		throw new AMValidateException(generalTab, txtHost, INVALID_HOST_MSG);
	    }

	    if (chkExpPort.Checked)
	    {
		try
		{
		    // The port must parse as an unsigned 16-bit number of at least 1024. For example, "80"
		    // fails the range check, while "70000" and "abc" make UInt16.Parse throw. Both cases
		    // are reported as an invalid port.
		    if ((txtPort.TextLength == 0) || (UInt16.Parse(txtPort.Text) < 1024))
		    {
			throw new AMValidateException(generalTab, txtPort, INVALID_PORT_MSG);
		    }
		}
		catch (SystemException ex)
		{
		    throw new AMValidateException(generalTab, txtPort, INVALID_PORT_MSG, ex);
		}
	    }

	    if (txtStartCmd.TextLength == 0)
	    {
		throw new AMValidateException(generalTab, txtStartCmd, INVALID_STARTCMD_MSG);
	    }

	    // The interface name must be 1 to 25 characters long.
	    if ((txtInterfaceName.TextLength == 0) || (txtInterfaceName.TextLength > 25))
	    {
		throw new AMValidateException(generalTab, txtInterfaceName, INVALID_INTERFACE_MSG);
	    }

	    if (txtEnvFileName.TextLength == 0)
	    {
		throw new AMValidateException(generalTab, txtEnvFileName, INVALID_ENVFILE_MSG);
	    }

	    if (txtStartDir.TextLength == 0)
	    {
		throw new AMValidateException(generalTab, txtStartDir, INVALID_STARTDIR_MSG);
	    }

	    if (txtEnvFileDir.TextLength == 0)
	    {
		throw new AMValidateException(generalTab, txtEnvFileDir, INVALID_DIRECTORY_MSG);
	    }
	}

	private void validateFileTab()
	{
	    if (txtErrFileName.TextLength == 0)
	    {
		throw new AMValidateException(fileTab, txtErrFileName, INVALID_ERRFILE_MSG);
	    }
	    
	    if (txtErrFileDir.TextLength == 0)
	    {
		throw new AMValidateException(fileTab, txtErrFileDir, INVALID_DIRECTORY_MSG);
	    }

	    // A log file name is required only while logging is enabled.
	    if (!chkLogDisable.Checked)
	    {
		if (txtLogFileName.TextLength == 0)
		{
		    throw new AMValidateException(fileTab, txtLogFileName, INVALID_LOGFILE_MSG);
		}
	    }
	}

	private void validateNameServTab()
	{
	    // Every service except a master broker needs at least one broker address. The no-forward
	    // and export lists must be non-empty when their checkboxes are on.
	    if (_serviceType != ServiceType.MASTER_BROKER)
	    {
		if (brokerList.Items.Count == 0)
		{
		    throw new AMValidateException(nameServTab, cmdAddBrokerList, INVALID_BROKERLIST_MSG);
		}
	    }

	    if (chkNoForward.Checked)
	    {
		if (noForwardList.Items.Count == 0)
		{
		    throw new AMValidateException(nameServTab, cmdAddNoForwardList, INVALID_BROKERLIST_MSG);
		}
	    }

	    if (chkExtSearch.Checked)
	    {
		if (expBrokerList.Items.Count == 0)
		{
		    throw new AMValidateException(nameServTab, cmdAddExpBroker, INVALID_BROKERLIST_MSG);
		}
	    }
	}

	private void validateRPCTab()
	{
	}

	private void validateDedicatedTab()
	{
	}

	private void validateSecurityTab()
	{
	    // Security fields are checked only when security is on.
	    if (!chkSecure.Checked)
	    {
		return;
	    }

	    if (txtBrokerKey.TextLength == 0)
	    {
		throw new AMValidateException(securityTab, txtBrokerKey, INVALID_BROKERKEY_MSG);
	    }

	    // User name and server password must be given together or both left empty. Either one
	    // alone fails.
	    if (txtUserName.TextLength == 0)
	    {
		if (txtServPwd.TextLength > 0)
		{
		    throw new AMValidateException(securityTab, txtUserName, INVALID_USERNAME_MSG);
		}
	    }
	    else
	    {
		if (txtServPwd.TextLength == 0)
		{
		    throw new AMValidateException(securityTab, txtServPwd, INVALID_PASSWORD_MSG);
		}
	    }

	    // Brokers also need both a password file and an ACL file.
	    if (_serviceType != ServiceType.SERVER_INSTANCE)
	    {
		if (txtPwdFile.TextLength == 0)
		{
		    throw new AMValidateException(securityTab, txtPwdFile, INVALID_PWFILE_MSG);
		}

		if (txtAclFile.TextLength == 0)
		{
		    throw new AMValidateException(securityTab, txtAclFile, INVALID_ACLFILE_MSG);
		}
	    }
	}

	private void validateScheduleTab()
	{
	}

	private void validateAddrTransTab()
	{
	    int i;
	    DataRow row;

	    // Loops to Count - 1 to skip the blank input row. An empty cell fails the string cast, and
	    // unparsable text fails IPAddress.Parse. Both are caught as invalid addresses.
	    for (i = 0; i < tblExt.Rows.Count - 1; ++i)
	    {
		row = tblExt.Rows[i];
		try
		{
		    IPAddress.Parse((string)row[colExtIp]);
		}
		catch (SystemException ex)
		{
		    // Before throwing, the bad row is loaded into the octet boxes and the sequence label,
		    // and the grid moves to that row.
		    setIPToTextBox(txtIPExtClient1, txtIPExtClient2, txtIPExtClient3, txtIPExtClient4, row[colExtIp]);
		    lblSeqExtClient.Text = row[colExtSeq].ToString();
		    grdExt.CurrentCell = grdExt[0, i];
		    throw new AMValidateException(addrTransTab, txtIPExtClient1, INVALID_IP_MSG, ex);
		}
	    }

	    for (i = 0; i < tblTrans.Rows.Count - 1; ++i)
	    {
		row = tblTrans.Rows[i];
		try
		{
		    IPAddress.Parse((string)row[colTransIpFrom]);
		    IPAddress.Parse((string)row[colTransIpTo]);
		}
		catch (SystemException ex)
		{
		    setIPToTextBox(txtIPTransFrom1, txtIPTransFrom2, txtIPTransFrom3, txtIPTransFrom4,
			row[colTransIpFrom]);
		    setIPToTextBox(txtIPTransTo1, txtIPTransTo2, txtIPTransTo3, txtIPTransTo4, row[colTransIpTo]);
		    lblSeqTrans.Text = row[colTransSeq].ToString();
		    grdTrans.CurrentCell = grdTrans[0, i];
		    throw new AMValidateException(addrTransTab, txtIPTransFrom1, INVALID_IP_MSG, ex);
		}
	    }
	}

	/// <summary>
	/// Reads a 15-character schedule string. Index 1 is the mode character, and indexes 3-4 hold
	/// mode data. Indexes 6-9 and 11-14 hold start and end times as HHMM. Parse failures leave the
	/// affected controls unchanged.
	/// </summary>
	private void attributeStringToScheduleTab(string s)
	{
	    switch (s[1])
	    {
	    case Schedule.DAILY:
		optSchedModDaily.Checked = true;
		break;
	    case Schedule.WEEKDAY:
		optSchedModWeekday.Checked = true;
		try
		{
		    // Two hex digits hold a day mask with Sunday in bit 0 through Saturday in bit 6. For
		    // example, "22" is 0x22, which is Monday (0x2) plus Friday (0x20).
		    byte b = byte.Parse(s.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
		    chkWeekdaySun.Checked = ((b & 0x1) != 0);
		    chkWeekdayMon.Checked = ((b & 0x2) != 0);
		    chkWeekdayTue.Checked = ((b & 0x4) != 0);
		    chkWeekdayWed.Checked = ((b & 0x8) != 0);
		    chkWeekdayThu.Checked = ((b & 0x10) != 0);
		    chkWeekdayFri.Checked = ((b & 0x20) != 0);
		    chkWeekdaySat.Checked = ((b & 0x40) != 0);
		}
		catch (SystemException)
		{
		}
		break;
	    case Schedule.WEEK:
		optSchedModWeek.Checked = true;
		try
		{
		    // Week mode stores the start and end combo indexes as one decimal digit each.
		    cmbWeekPeriodStart.SelectedIndex = byte.Parse(s.Substring(3, 1));
		    cmbWeekPeriodEnd.SelectedIndex = byte.Parse(s.Substring(4, 1));
		}
		catch (SystemException)
		{
		}
		break;
	    case Schedule.NEVER:
	    default:
		optSchedModNever.Checked = true;
		break;
	    }

	    try
	    {
		numStartHour.Value = decimal.Parse(s.Substring(6, 2));
		numStartMinute.Value = decimal.Parse(s.Substring(8, 2));
		numEndHour.Value = decimal.Parse(s.Substring(11, 2));
		numEndMinute.Value = decimal.Parse(s.Substring(13, 2));
	    }
	    catch (SystemException)
	    {
	    }
	}

	private void scheduleTabToAttributeString()
	{
	    int attrIndex, otherIndex;
	    // _currentSchedule chooses which schedule attribute to write. For any other value, nothing
	    // is written.
	    switch (_currentSchedule)
	    {
	    default:
		return;
	    case SCHEDULE1:
		attrIndex = ServiceAttributes.SCHEDULE1;
		otherIndex = ServiceAttributes.SCHEDULE2;
		break;
	    case SCHEDULE2:
		attrIndex = ServiceAttributes.SCHEDULE2;
		otherIndex = ServiceAttributes.SCHEDULE1;
		break;
	    }

	    // Builds the string in the layout that attributeStringToScheduleTab reads: enable
	    // character, mode character, ':', two data characters, ':', start HHMM, ':', end HHMM.
	    // That is 15 characters in all.
	    StringBuilder buf = new StringBuilder(15, 15);
	    if (optSchedEnable1.Checked)
	    {
		buf.Append(Schedule.ENABLE1);
	    }
	    else if (optSchedEnable2.Checked)
	    {
		buf.Append(Schedule.ENABLE2);
	    }
	    else
	    {
		buf.Append(Schedule.DISABLE);
	    }

	    if (optSchedModDaily.Checked)
	    {
		buf.Append(Schedule.DAILY);
		buf.Append(':');
		buf.Append("00");
	    }
	    else if (optSchedModWeekday.Checked)
	    {
		buf.Append(Schedule.WEEKDAY);
		buf.Append(':');
		byte b = 0;
		if (chkWeekdaySun.Checked)
		{
		    b |= 0x1;
		}
		if (chkWeekdayMon.Checked)
		{
		    b |= 0x2;
		}
		if (chkWeekdayTue.Checked)
		{
		    b |= 0x4;
		}
		if (chkWeekdayWed.Checked)
		{
		    b |= 0x8;
		}
		if (chkWeekdayThu.Checked)
		{
		    b |= 0x10;
		}
		if (chkWeekdayFri.Checked)
		{
		    b |= 0x20;
		}
		if (chkWeekdaySat.Checked)
		{
		    b |= 0x40;
		}
		// The weekday mask is written as two upper-case hex digits. For example, Sunday plus
		// Saturday gives 0x41, written as "41".
		buf.Append(b.ToString("X2"));
	    }
	    else if (optSchedModWeek.Checked)
	    {
		buf.Append(Schedule.WEEK);
		buf.Append(':');
		buf.Append(cmbWeekPeriodStart.SelectedIndex);
		buf.Append(cmbWeekPeriodEnd.SelectedIndex);
	    }
	    else
	    {
		buf.Append(Schedule.NEVER);
		buf.Append(':');
		buf.Append("00");
	    }

	    buf.Append(':');
	    // Formats each value as two digits with zero padding. For example, hour 8 and minute 5
	    // give "0805".
	    buf.Append(String.Format("{0,2:00}", numStartHour.Value));
	    buf.Append(String.Format("{0,2:00}", numStartMinute.Value));

	    buf.Append(':');
	    buf.Append(String.Format("{0,2:00}", numEndHour.Value));
	    buf.Append(String.Format("{0,2:00}", numEndMinute.Value));

	    _attributes[attrIndex] = buf.ToString();

	    // The enable character is shared by both schedules. If the other schedule's first
	    // character differs, it is replaced by this one and the rest of the other string is kept.
	    if (_attributes[otherIndex][0] != buf[0])
	    {
		buf.Remove(1, buf.Length - 1);
		buf.Append(_attributes[otherIndex].Substring(1));
		_attributes[otherIndex] = buf.ToString();
	    }
	}

	private void setDefaultErrorFileName()
	{
	    // Fills only an empty box. The base name is the interface name, or the command name when
	    // that is empty. For example, interface "svc1" gives "svc1.err".
	    if (txtErrFileName.TextLength == 0)
	    {
		StringBuilder buf = new StringBuilder();
		buf.Append((txtInterfaceName.TextLength > 0) ? txtInterfaceName.Text : txtCmdName.Text);
		buf.Append(".err");
		txtErrFileName.Text = buf.ToString();
	    }
	}

	private void setDefaultLogFileName()
	{
	    if (txtLogFileName.TextLength == 0)
	    {
		StringBuilder buf = new StringBuilder();
		buf.Append((txtInterfaceName.TextLength > 0) ? txtInterfaceName.Text : txtCmdName.Text);
		buf.Append(".log");
		txtLogFileName.Text = buf.ToString();
	    }
	}

	private static void setIPToTextBox(TextBox txtIP1, TextBox txtIP2, TextBox txtIP3, TextBox txtIP4, object o)
	{
	    // Only a string with exactly four dot-separated parts is split into the boxes. Anything
	    // else, including DBNull, clears all four boxes.
	    if (o.GetType() == typeof(string))
	    {
		string s = (string)o;
		string[] ips = s.Split('.');
		if (ips.Length == 4)
		{
		    txtIP1.Text = ips[0];
		    txtIP2.Text = ips[1];
		    txtIP3.Text = ips[2];
		    txtIP4.Text = ips[3];
		    return;
		}
	    }
	    txtIP1.Text = String.Empty;
	    txtIP2.Text = String.Empty;
	    txtIP3.Text = String.Empty;
	    txtIP4.Text = String.Empty;
	}

	private static int readNextIPFromIPTableString(StringBuilder buf, string s, int pos)
	{
	    buf.Length = 0;
	    char c;
	    int i;
	    for (i = pos; i < s.Length; ++i)
	    {
		c = s[i];
		switch (c)
		{
		case '.':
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
		    buf.Append(c);
		    break;
		case ' ':
		case ',':
		    while (++i < s.Length)
		    {
			c = s[i];
			switch (c)
			{
			case ' ':
			case ',':
			    break;
			default:
			    return i;
			}
		    }
		    return i;
		default:
		    break;
		}
	    }
	    return i;
	}

	private static void createIPString(StringBuilder buf, string s1, string s2, string s3, string s4)
	{
	    // Each part must parse as a byte, 0 to 255. For example, "256" overflows, and every
	    // failure is rethrown as AMViewerException with the invalid-IP message.
	    buf.Length = 0;
	    try
	    {
		buf.Append(byte.Parse(s1));
		buf.Append('.');
		buf.Append(byte.Parse(s2));
		buf.Append('.');
		buf.Append(byte.Parse(s3));
		buf.Append('.');
		buf.Append(byte.Parse(s4));
	    }
	    catch (SystemException ex)
	    {
		throw new AMViewerException(INVALID_IP_MSG, ex);
	    }
	}

	/// <summary>
	/// Records the tab page and the control for the failed check, and exposes them through
	/// read-only properties.
	/// </summary>
	private class AMValidateException : AMViewerException
	{
	    private TabPage _tabPage;
	    private Control _control;

	    public AMValidateException(TabPage tabPage, Control control, string message) : base(message)
	    {
		_tabPage = tabPage;
		_control = control;
	    }

	    public AMValidateException(TabPage tabPage, Control control, string message, Exception innerException)
		: base(message, innerException)
	    {
		_tabPage = tabPage;
		_control = control;
	    }

	    public TabPage tabPage { get { return _tabPage; } }

	    public Control control { get { return _control; } }
	}

	/// <summary>
	/// Values run from Sunday = 0 to Saturday = 6, the same order as the bits of the weekday mask.
	/// </summary>
	private enum Weekday : int
	{
	    Sunday,
	    Monday,
	    Tuesday,
	    Wednesday,
	    Thursday,
	    Friday,
	    Saturday
	}

	private void optThreaded_CheckedChanged(object sender, System.EventArgs e)
        {
	    // The two numeric boxes are editable only in threaded mode and only while their "default"
	    // box is unchecked.
	    bool isEnable = optThreaded.Checked;
	    chkCleanupDelayDef.Enabled = isEnable;
	    numCleanupDelay.Enabled = isEnable && (!chkCleanupDelayDef.Checked);
	    chkThreadedDef.Enabled = isEnable;
	    numThreaded.Enabled = isEnable && (!chkThreadedDef.Checked);
	}

	private void chkThreadedDef_CheckedChanged(object sender, System.EventArgs e)
        {
	    numThreaded.Enabled = !chkThreadedDef.Checked;
	}

	private void chkCleanupDelayDef_CheckedChanged(object sender, System.EventArgs e)
        {
	    numCleanupDelay.Enabled = !chkCleanupDelayDef.Checked;
	}

	private void chkPacket4NoFragment_CheckedChanged(object sender, System.EventArgs e)
	{
	}

	private void chkTCPNoDelay_CheckedChanged(object sender, System.EventArgs e)
	{
	}

	private void chkMyIPAddress_CheckedChanged(object sender, System.EventArgs e)
        {
	}

	private void chkSOLinger_CheckedChanged(object sender, System.EventArgs e)
        {
	    durationSOLinger.Enabled = !chkSOLinger.Checked;
	}

	private void chkIPv6_CheckedChanged(object sender, System.EventArgs e)
        {
	}
	
}
