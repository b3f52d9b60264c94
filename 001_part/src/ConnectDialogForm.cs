/*
 * A modal dialog that collects a monitor host and port, opens an AMConnection to it, and hands
 * that connection back through the connection property after closing with OK. The fields start
 * from the AMEnvironment defaults, or from the constructor's host and port, which trigger an
 * automatic connect on first activation. Browse makes sure the TCP environment is set up, asking
 * for an env file if none is configured. It then queries the broker through GetMonitorListForm and
 * lets the user pick an entry from a SelectListForm. Connect builds a temporary TCP environment
 * when none exists, checks the fields, and opens the connection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

public class ConnectDialogForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Stays null until AMConnection.open succeeds in cmdConnect_Click, so a cancelled or failed
    /// dialog returns null from connection.
    /// </summary>
    private AMConnection conn;

	private System.Windows.Forms.GroupBox monitorInfoFrm;
	private System.Windows.Forms.Label lblMonitorHost;
	private System.Windows.Forms.TextBox txtMonitorHost;
	private System.Windows.Forms.TextBox txtMonitorPort;
	private System.Windows.Forms.Label lblMonitorPort;
	private System.Windows.Forms.Button cmdBrowse;
	private System.Windows.Forms.Button cmdConnect;
	private System.Windows.Forms.Button cmdCancel;
	private System.Windows.Forms.OpenFileDialog envBrowseDialog;

	private System.ComponentModel.Container components = null;

    /// <summary>
    /// Host and port passed to the constructor; they are used once, on the first activation, and
    /// then cleared.
    /// </summary>
    private string argHost;
    private string argPort;

    public ConnectDialogForm(string host, string port)
	{
        //
        // Required for Windows Form Designer support
        //
		InitializeComponent();

        argHost = host;
        argPort = port;

        txtMonitorHost.Text = AMEnvironment.instance.defaultMonitorHost;

        // The default port is filled in only when a default host exists; otherwise both fields
        // start empty.
        if (txtMonitorHost.TextLength > 0)
        {
            txtMonitorPort.Text = AMEnvironment.instance.defaultMonitorPort.ToString();
        }

        this.Activated += new EventHandler(this.ConnectDialogForm_Activated);
        this.cmdBrowse.Click += new EventHandler(this.cmdBrowse_Click);
        this.cmdConnect.Click += new EventHandler(this.cmdConnect_Click);
        this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.monitorInfoFrm = new System.Windows.Forms.GroupBox();
		this.cmdBrowse = new System.Windows.Forms.Button();
		this.lblMonitorPort = new System.Windows.Forms.Label();
		this.txtMonitorPort = new System.Windows.Forms.TextBox();
		this.lblMonitorHost = new System.Windows.Forms.Label();
		this.txtMonitorHost = new System.Windows.Forms.TextBox();
		this.cmdConnect = new System.Windows.Forms.Button();
		this.cmdCancel = new System.Windows.Forms.Button();
		this.envBrowseDialog = new System.Windows.Forms.OpenFileDialog();
		this.monitorInfoFrm.SuspendLayout();
		this.SuspendLayout();
		// 
		// monitorInfoFrm
		// 
		this.monitorInfoFrm.Controls.Add(this.cmdBrowse);
		this.monitorInfoFrm.Controls.Add(this.lblMonitorPort);
		this.monitorInfoFrm.Controls.Add(this.txtMonitorPort);
		this.monitorInfoFrm.Controls.Add(this.lblMonitorHost);
		this.monitorInfoFrm.Controls.Add(this.txtMonitorHost);
		this.monitorInfoFrm.Location = new System.Drawing.Point(8, 9);
		this.monitorInfoFrm.Name = "monitorInfoFrm";
		this.monitorInfoFrm.Size = new System.Drawing.Size(216, 95);
		this.monitorInfoFrm.TabIndex = 0;
		this.monitorInfoFrm.TabStop = false;
		this.monitorInfoFrm.Text = "Monitor Information";
		// 
		// cmdBrowse
		// 
		this.cmdBrowse.Location = new System.Drawing.Point(152, 61);
		this.cmdBrowse.Name = "cmdBrowse";
		this.cmdBrowse.Size = new System.Drawing.Size(56, 26);
		this.cmdBrowse.TabIndex = 4;
		this.cmdBrowse.Text = "&Browse";
		// 
		// lblMonitorPort
		// 
		this.lblMonitorPort.Location = new System.Drawing.Point(8, 61);
		this.lblMonitorPort.Name = "lblMonitorPort";
		this.lblMonitorPort.Size = new System.Drawing.Size(40, 26);
		this.lblMonitorPort.TabIndex = 2;
		this.lblMonitorPort.Text = "Port:";
		this.lblMonitorPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtMonitorPort
		// 
		this.txtMonitorPort.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		this.txtMonitorPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtMonitorPort.Location = new System.Drawing.Point(48, 61);
		this.txtMonitorPort.MaxLength = 5;
		this.txtMonitorPort.Name = "txtMonitorPort";
		this.txtMonitorPort.Size = new System.Drawing.Size(88, 20);
		this.txtMonitorPort.TabIndex = 3;
		// 
		// lblMonitorHost
		// 
		this.lblMonitorHost.Location = new System.Drawing.Point(8, 26);
		this.lblMonitorHost.Name = "lblMonitorHost";
		this.lblMonitorHost.Size = new System.Drawing.Size(40, 26);
		this.lblMonitorHost.TabIndex = 0;
		this.lblMonitorHost.Text = "Host:";
		this.lblMonitorHost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtMonitorHost
		// 
		this.txtMonitorHost.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		this.txtMonitorHost.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtMonitorHost.Location = new System.Drawing.Point(48, 26);
		this.txtMonitorHost.MaxLength = 256;
		this.txtMonitorHost.Name = "txtMonitorHost";
		this.txtMonitorHost.Size = new System.Drawing.Size(160, 20);
		this.txtMonitorHost.TabIndex = 1;
		// 
		// cmdConnect
		// 
		this.cmdConnect.Location = new System.Drawing.Point(56, 113);
		this.cmdConnect.Name = "cmdConnect";
		this.cmdConnect.Size = new System.Drawing.Size(80, 26);
		this.cmdConnect.TabIndex = 1;
		this.cmdConnect.Text = "Connect";
		// 
		// cmdCancel
		// 
		this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cmdCancel.Location = new System.Drawing.Point(144, 113);
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.Size = new System.Drawing.Size(80, 26);
		this.cmdCancel.TabIndex = 2;
		this.cmdCancel.Text = "Cancel";
		// 
		// envBrowseDialog
		// 
		this.envBrowseDialog.Filter = "Envファイル(*.env)|*.env|すべてのファイル(*.*)|*.*";
		// 
		// ConnectDialogForm
		// 
		this.AcceptButton = this.cmdConnect;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.cmdCancel;
		this.ClientSize = new System.Drawing.Size(234, 146);
		this.ControlBox = false;
		this.Controls.Add(this.cmdCancel);
		this.Controls.Add(this.cmdConnect);
		this.Controls.Add(this.monitorInfoFrm);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Name = "ConnectDialogForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Connect To Monitor";
		this.monitorInfoFrm.ResumeLayout(false);
		this.monitorInfoFrm.PerformLayout();
		this.ResumeLayout(false);
	}

	private void ConnectDialogForm_Activated(object sender, System.EventArgs e)
	{
        // Both values must be non-empty. They are nulled before connecting because Activated fires
        // each time the form regains focus, for example after an error box closes, and the connect
        // must not repeat.
        if ((argHost != null && argHost.Length > 0) && (argPort != null && argPort.Length > 0))
        {
            txtMonitorHost.Text = argHost;
            txtMonitorPort.Text = argPort;
            argHost = null;
            argPort = null;
            cmdConnect_Click(sender, e);
        }
	}

    private void cmdBrowse_Click(object sender, System.EventArgs e)
    {
        Cursor saveCursor = this.Cursor;
        this.Cursor = Cursors.WaitCursor;
        try
        {
            // Returns with isTCPSet still false when the user cancels the env file dialog, which
            // the check below catches.
            setupTCPEnvironment();
            if (!AMLib.isTCPSet)
            {
                return;
            }

            string[] hostList, portList;
            using (GetMonitorListForm f = new GetMonitorListForm())
            {
                // The dialog runs the broker query when it activates; if that query throws
                // AMException, the lists stay null and the null check below ends browsing quietly.
                f.ShowDialog(this);
                hostList = f.hostList;
                portList = f.portList;
            }

            if (hostList == null || portList == null)
            {
                return;
            }

            if (hostList.Length == 0)
            {
                AMMessage.showError(AMMessage.NO_MONITORS_FOUND);
                return;
            }

            using (SelectListForm f = new SelectListForm())
            {
                f.Text = "Monitor Selection";

                for (int n = 0; n < hostList.Length; ++n)
                {
                    // Keeps the text after the first '/', so "a/b" gives "b"; with no '/', IndexOf
                    // gives -1 and Substring(0) keeps the whole string. Both lists were sized to
                    // the same entry count.
                    int sep = hostList[n].IndexOf('/');
                    f.Items.Add(new Monitor(hostList[n].Substring(sep + 1), portList[n]));
                }

                // Safe to preselect index 0 because the empty-list case has already returned.
                f.SelectedIndex = 0;

                if (f.ShowDialog(this) != DialogResult.Cancel)
                {
                    Monitor m = (Monitor)f.SelectedItem;
                    this.txtMonitorHost.Text = m.host;
                    this.txtMonitorPort.Text = m.port;
                }
            }
        }
        finally
        {
            // Runs on every early return too, so the cursor is always restored.
            this.Cursor = saveCursor;
            this.txtMonitorHost.Focus();
        }
    }

    private void cmdConnect_Click(object sender, System.EventArgs e)
    {
        Cursor saveCursor = this.Cursor;
        this.Cursor = Cursors.WaitCursor;
        try
        {
            // Without a configured TCP environment, connect builds one from a temporary env file
            // instead of asking the user for one.
            if (!AMLib.isTCPSet)
            {
                setupTempTCPEnvironment();
                if (!AMLib.isTCPSet)
                {
                    return;
                }
            }

            if (txtMonitorHost.TextLength == 0)
            {
                AMMessage.showError(AMMessage.INVALID_HOST);
                txtMonitorHost.Focus();
                return;
            }
            // UInt16.Parse accepts 0 to 65535. Empty or non-numeric text throws FormatException,
            // and "99999", which MaxLength 5 allows, throws OverflowException; both are
            // SystemException.
            ushort port;
            try
            {
                port = UInt16.Parse(txtMonitorPort.Text);
            }
            catch (SystemException)
            {
                AMMessage.showError(AMLibStatus.INVALID_PORT);
                txtMonitorPort.Focus();
                return;
            }
            // If open throws AMException, the error is shown and the dialog stays open for another
            // try; OK is set only after open succeeds.
            conn = AMConnection.open(txtMonitorHost.Text, port);

            this.DialogResult = DialogResult.OK;
            Close();
        }
        catch (AMException x)
        {
            x.showErrorMessage();
        }
        finally
        {
            this.Cursor = saveCursor;
        }
    }

    private void cmdCancel_Click(object sender, System.EventArgs e)
    {
        // The designer also gives cmdCancel a DialogResult of Cancel, so the modal dialog closes
        // even without this handler.
        this.DialogResult = DialogResult.Cancel;
        Close();
    }

    public AMConnection connection
    {
        get { return conn; }
    }

    /// <summary>
    /// Entry in the selection list; ToString gives the displayed text, so host "srv" and port
    /// "5000" show as "srv:5000".
    /// </summary>
    private struct Monitor
    {
        public Monitor(string host, string port)
        {
            _host = host;
            _port = port;
        }

        private string _host;
        private string _port;

        public string host
        {
            get { return _host; }
        }

        public string port
        {
            get { return _port; }
        }

        public override string ToString()
        {
            return host + ':' + port;
        }
    }

    /// <summary>
    /// Points envFile at a temporary file while AMLib.setupTCPEnvironment runs. Afterwards it
    /// always deletes the file, ignoring delete errors, and restores the previous envFile, even if
    /// setup throws.
    /// </summary>
    private static void setupTempTCPEnvironment()
    {
        string savedEnvFile = AMEnvironment.instance.envFile;
        string envFile = null;
        try
        {
            AMEnvironment.instance.envFile = envFile = Path.GetTempFileName();
            using (StreamWriter stream = new StreamWriter(envFile, false, Encoding.ASCII))
            {
                try
                {
                    stream.WriteLine("DCE_BROKER=localhost,65535");
                    stream.WriteLine("DCE_DEBUGLEVEL=ERROR,ERROR");
                    stream.WriteLine("DCE_LOG=amviewer.log");
                    stream.Flush();
                }
                finally
                {
                    stream.Close();
                }
            }
            AMLib.setupTCPEnvironment();
        }
        finally
        {
            if (envFile != null)
            {
                try
                {
                    File.Delete(envFile);
                }
                catch (Exception)
                {
                }
            }
            AMEnvironment.instance.envFile = savedEnvFile;
        }
    }

    /// <summary>
    /// An env file chosen here is stored with its directory in AMEnvironment, so later calls skip
    /// the dialog.
    /// </summary>
    private void setupTCPEnvironment()
    {
        if (AMLib.isTCPSet)
        {
            return;
        }

        if (AMEnvironment.instance.envFile.Length == 0)
        {
            this.envBrowseDialog.InitialDirectory = AMEnvironment.instance.envDirectory;
            // Cancelling returns before AMLib setup, leaving isTCPSet false for the caller to
            // check.
            if (this.envBrowseDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // set up AMEnvironment.instance.envFile and .envDirectory
            string newEnvFile = this.envBrowseDialog.FileName;
            AMEnvironment.instance.envFile = newEnvFile;
            // The directory is the text before the last backslash, so "C:\env\a.env" gives
            // "C:\env"; with no backslash the previous directory is kept.
            int posSlash = newEnvFile.LastIndexOf('\\');
            if (posSlash != -1)
            {
                AMEnvironment.instance.envDirectory = newEnvFile.Substring(0, posSlash);
            }
        }

        AMLib.setupTCPEnvironment();
    }

    /// <summary>
    /// Wait dialog whose execute, run by the base class on first activation, fills hostList and
    /// portList from the broker.
    /// </summary>
    private class GetMonitorListForm : MessageDialogForm
    {
        private const string MESSAGE = "Querying Broker for monitor entries, one moment...";
        private const string TITLE = "Name Service Lookup";
        private string[] _hostList;
        private string[] _portList;

        public string[] hostList
        {
            get { return _hostList; }
        }

        public string[] portList
        {
            get { return _portList; }
        }

        public GetMonitorListForm()
        {
            Text = TITLE;
            MessageText = MESSAGE;
        }

        protected override void execute()
        {
            IntPtr pHostList;
            IntPtr pPortList;
            // The lists arrive as native arrays; each is copied into managed strings and then
            // released, reusing one StringBuilder buffer (capacity 32, max 2048) for both copies.
            int numEntries = AMLib.getMonitorList(out pHostList, out pPortList, RPCType.TCP);
            _hostList = new string[numEntries];
            _portList = new string[numEntries];
            StringBuilder s = new StringBuilder(32, 2048);
            AMLib.getArray(_hostList, pHostList, numEntries, s);
            AMLib.releaseArray(pHostList, numEntries);
            AMLib.getArray(_portList, pPortList, numEntries, s);
            AMLib.releaseArray(pPortList, numEntries);
        }
    }
}
