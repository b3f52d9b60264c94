/*
 * Runs the remote configuration manager from one window: a connection made through
 * ConnectDialogForm, one configuration opened over it and shown as a tree, and a service list
 * rebuilt from that configuration. Menu actions pass their remote calls through command, which
 * shows an AMException and returns false, so the rest of that delegate is skipped. Edits set
 * _changed, and closeConfig, reached from Close, Disconnect and window closing, offers to save
 * before the configuration goes. A timer started on load re-reads the tree, and the window layout
 * is written back to AMEnvironment on close.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// The main window: the open configuration's service tree on the left, its services on the right,
/// and the menu commands. The connection and the open configuration are held statically, so a
/// fresh instance (as ServiceEditForm.initOthersTab makes one) sees them too.
/// </summary>
public class MonitorForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Null means not connected; New, Open and Open Active are offered only while it is set, and
	/// disconnect clears it.
	/// </summary>
	private static AMConnection _conn;
	/// <summary>
	/// Null means no configuration is open; canOpen refuses a second one while this is set, and the
	/// configuration and service commands are offered by mnu_Popup only while it is set.
	/// </summary>
	private static AMConfig _config;
	/// <summary>
	/// Set by add, edit, duplicate and remove; cleared by showConfig and by a successful save or
	/// save-as. Start, stop, load, unload and lock leave it alone.
	/// </summary>
	private static bool _changed;

	/// <summary>
	/// Set only by the two-argument constructor; MonitorForm_Shown connects only when both this and
	/// argPort are non-null.
	/// </summary>
	private string argHost;
	private string argPort;

	private System.Windows.Forms.MainMenu mainMenu;
	private System.Windows.Forms.MenuItem mnuFile;
	private System.Windows.Forms.MenuItem mnuConnect;
	private System.Windows.Forms.MenuItem mnuDisconnect;
	private System.Windows.Forms.MenuItem mnuNew;
	private System.Windows.Forms.MenuItem mnuOpen;
	private System.Windows.Forms.MenuItem mnuOpenActive;
	private System.Windows.Forms.MenuItem mnuSave;
	private System.Windows.Forms.MenuItem mnuSaveAs;
	private System.Windows.Forms.MenuItem mnuClose;
	private System.Windows.Forms.MenuItem mnuExit;
	private System.Windows.Forms.MenuItem mnuConfig;
	private System.Windows.Forms.MenuItem mnuLoad;
	private System.Windows.Forms.MenuItem mnuUnload;
	private System.Windows.Forms.MenuItem mnuLock;
	private System.Windows.Forms.MenuItem mnuUnlock;
	private System.Windows.Forms.MenuItem mnuService;
	private System.Windows.Forms.MenuItem mnuAddMaster;
	private System.Windows.Forms.MenuItem mnuAddSub;
	private System.Windows.Forms.MenuItem mnuAddInstance;
	private System.Windows.Forms.MenuItem mnuEdit;
	private System.Windows.Forms.MenuItem mnuView;
	private System.Windows.Forms.MenuItem mnuDuplicate;
	private System.Windows.Forms.MenuItem mnuRemove;
	private System.Windows.Forms.MenuItem mnuStart;
	private System.Windows.Forms.MenuItem mnuStop;
	private System.Windows.Forms.MenuItem mnuPing;
	private System.Windows.Forms.MenuItem mnuViewLog;
	private System.Windows.Forms.MenuItem mnuViewErrLog;
	private System.Windows.Forms.TreeView configTree;
	private System.Windows.Forms.Splitter splitter;
	private System.Windows.Forms.ListView serviceList;
	private System.Windows.Forms.ImageList imageList;
	private System.Windows.Forms.Timer updateTimer;

	private System.ComponentModel.IContainer components;

	public MonitorForm()
	{
		InitializeComponent();

		this.Load += new EventHandler(this.MonitorForm_Load);
		this.Shown += new EventHandler(this.MonitorForm_Shown);
		this.Closing += new System.ComponentModel.CancelEventHandler(this.MonitorForm_Closing);
		this.mnuFile.Popup += new EventHandler(this.mnu_Popup);
		this.mnuConfig.Popup += new EventHandler(this.mnu_Popup);
		this.mnuService.Popup += new EventHandler(this.mnu_Popup);
		this.mnuConnect.Click += new EventHandler(this.mnuConnect_Click);
		this.mnuDisconnect.Click += new EventHandler(this.mnuDisconnect_Click);
		this.mnuNew.Click += new EventHandler(this.mnuNew_Click);
		this.mnuOpen.Click += new EventHandler(this.mnuOpen_Click);
		this.mnuOpenActive.Click += new EventHandler(this.mnuOpenActive_Click);
		this.mnuSave.Click += new EventHandler(this.mnuSave_Click);
		this.mnuSaveAs.Click += new EventHandler(this.mnuSaveAs_Click);
		this.mnuClose.Click += new EventHandler(this.mnuClose_Click);
		this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
		this.mnuLoad.Click += new EventHandler(this.mnuLoad_Click);
		this.mnuUnload.Click += new EventHandler(this.mnuUnload_Click);
		this.mnuLock.Click += new EventHandler(this.mnuLock_Click);
		this.mnuUnlock.Click += new EventHandler(this.mnuUnlock_Click);
		this.mnuAddMaster.Click += new EventHandler(this.mnuAddMaster_Click);
		this.mnuAddSub.Click += new EventHandler(this.mnuAddSub_Click);
		this.mnuAddInstance.Click += new EventHandler(this.mnuAddInstance_Click);
		this.mnuEdit.Click += new EventHandler(this.mnuEdit_Click);
		this.mnuView.Click += new EventHandler(this.mnuView_Click);
		this.mnuDuplicate.Click += new EventHandler(this.mnuDuplicate_Click);
		this.mnuRemove.Click += new EventHandler(this.mnuRemove_Click);
		this.mnuStart.Click += new EventHandler(this.mnuStart_Click);
		this.mnuStop.Click += new EventHandler(this.mnuStop_Click);
		this.mnuPing.Click += new EventHandler(this.mnuPing_Click);
		this.mnuViewLog.Click += new EventHandler(this.mnuViewLog_Click);
		this.mnuViewErrLog.Click += new EventHandler(this.mnuViewErrLog_Click);
		this.updateTimer.Tick += new EventHandler(this.updateTimer_Tick);
	}

	/// <summary>
	/// host and port, when both are given, are handed to the connect dialog as the window opens.
	/// </summary>
	public MonitorForm(string host, string port) : this()
	{
		argHost = host;
		argPort = port;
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

	/// <summary>
	/// Text "-" makes the item a separator in a Windows Forms menu.
	/// </summary>
	private static System.Windows.Forms.MenuItem menuItem(string text)
	{
		return new System.Windows.Forms.MenuItem(text);
	}

	/// <summary>
	/// serviceList, docked Fill, is added before splitter and configTree because docking places the
	/// last-added controls first, so the tree and splitter take the left strip and the list fills
	/// the rest. The column order here fixes the indexes used in MonitorForm_Load and
	/// MonitorForm_Closing.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.mainMenu = new System.Windows.Forms.MainMenu();
		this.mnuFile = menuItem("&File");
		this.mnuConnect = menuItem("&Connect...");
		this.mnuDisconnect = menuItem("&Disconnect");
		this.mnuNew = menuItem("&New...");
		this.mnuOpen = menuItem("&Open...");
		this.mnuOpenActive = menuItem("Open &Active...");
		this.mnuSave = menuItem("&Save");
		this.mnuSaveAs = menuItem("Save &As...");
		this.mnuClose = menuItem("C&lose");
		this.mnuExit = menuItem("E&xit");
		this.mnuConfig = menuItem("&Configuration");
		this.mnuLoad = menuItem("&Load");
		this.mnuUnload = menuItem("&Unload");
		this.mnuLock = menuItem("L&ock...");
		this.mnuUnlock = menuItem("U&nlock...");
		this.mnuService = menuItem("&Service");
		this.mnuAddMaster = menuItem("Add &Master Broker...");
		this.mnuAddSub = menuItem("Add &Sub Broker...");
		this.mnuAddInstance = menuItem("Add Server &Instance...");
		this.mnuEdit = menuItem("&Edit...");
		this.mnuView = menuItem("&View...");
		this.mnuDuplicate = menuItem("&Duplicate...");
		this.mnuRemove = menuItem("&Remove");
		this.mnuStart = menuItem("S&tart");
		this.mnuStop = menuItem("St&op");
		this.mnuPing = menuItem("&Ping");
		this.mnuViewLog = menuItem("View &Log...");
		this.mnuViewErrLog = menuItem("View E&rror Log...");
		this.configTree = new System.Windows.Forms.TreeView();
		this.splitter = new System.Windows.Forms.Splitter();
		this.serviceList = new System.Windows.Forms.ListView();
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.updateTimer = new System.Windows.Forms.Timer(this.components);
		this.SuspendLayout();
		this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnuFile, this.mnuConfig, this.mnuService});
		this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnuConnect, this.mnuDisconnect, menuItem("-"),
			this.mnuNew, this.mnuOpen, this.mnuOpenActive, this.mnuSave, this.mnuSaveAs, this.mnuClose,
			menuItem("-"), this.mnuExit});
		this.mnuConfig.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnuLoad, this.mnuUnload, menuItem("-"), this.mnuLock, this.mnuUnlock});
		this.mnuService.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnuAddMaster, this.mnuAddSub, this.mnuAddInstance, menuItem("-"),
			this.mnuEdit, this.mnuView, this.mnuDuplicate, this.mnuRemove, menuItem("-"),
			this.mnuStart, this.mnuStop, this.mnuPing, menuItem("-"),
			this.mnuViewLog, this.mnuViewErrLog});
		// AMIcons.CONFIG, BROKER and SERVICE: blank placeholder images
		this.imageList.ImageSize = new System.Drawing.Size(16, 16);
		this.imageList.Images.Add(new Bitmap(16, 16));
		this.imageList.Images.Add(new Bitmap(16, 16));
		this.imageList.Images.Add(new Bitmap(16, 16));
		this.configTree.Dock = System.Windows.Forms.DockStyle.Left;
		this.configTree.HideSelection = false;
		this.configTree.ImageList = this.imageList;
		this.configTree.Name = "configTree";
		this.configTree.Width = 280;
		this.splitter.Dock = System.Windows.Forms.DockStyle.Left;
		this.splitter.Name = "splitter";
		this.serviceList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.serviceList.FullRowSelect = true;
		this.serviceList.Name = "serviceList";
		this.serviceList.View = System.Windows.Forms.View.Details;
		this.serviceList.Columns.Add("Service", 70, HorizontalAlignment.Left);
		this.serviceList.Columns.Add("Host", 60, HorizontalAlignment.Left);
		this.serviceList.Columns.Add("Port", 45, HorizontalAlignment.Left);
		this.serviceList.Columns.Add("PID", 45, HorizontalAlignment.Left);
		this.serviceList.Columns.Add("Status", 60, HorizontalAlignment.Left);
		this.serviceList.Columns.Add("Updated", 60, HorizontalAlignment.Left);
		this.serviceList.Columns.Add("Failures", 60, HorizontalAlignment.Left);
		this.ClientSize = new System.Drawing.Size(870, 490);
		this.Controls.Add(this.serviceList);
		this.Controls.Add(this.splitter);
		this.Controls.Add(this.configTree);
		this.Menu = this.mainMenu;
		this.Name = "MonitorForm";
		this.Text = AMMessage.MESSAGE_TITLE;
		this.ResumeLayout(false);
	}

	/// <summary>
	/// The open configuration's master broker's IP version ("" when there is none).
	/// </summary>
	public string getMasterBrokerIPV()
	{
		// Takes the first master broker in serviceList order.
		if (_config != null)
			foreach (ServiceNode node in _config.serviceList)
				if (node.serviceType == ServiceType.MASTER_BROKER)
					return node.fileDatas[EnvFileAttributes.DCE_IPV];
		return string.Empty;
	}

	private void MonitorForm_Load(object sender, System.EventArgs e)
	{
		AMEnvironment env = AMEnvironment.instance;
		// A negative saved left or top keeps the default start position; otherwise the saved
		// corner is used.
		if (env.screenLeft >= 0 && env.screenTop >= 0)
		{
			this.StartPosition = FormStartPosition.Manual;
			this.Location = new Point(env.screenLeft, env.screenTop);
		}
		this.Size = new Size(env.screenWidth, env.screenHeight);
		if (env.isScreenMaximized)
			this.WindowState = FormWindowState.Maximized;
		this.configTree.Width = env.configFrameWidth;
		// Order must match the columns added in InitializeComponent and the indexes written back
		// in MonitorForm_Closing: service, host, port, PID, status, updated, failures.
		int[] widths = { env.colServiceWidth, env.colHostWidth, env.colPortWidth, env.colPidWidth,
			env.colStatusWidth, env.colUpdatedWidth, env.colFailuresWidth };
		for (int i = 0; i < widths.Length; i++)
			this.serviceList.Columns[i].Width = widths[i];
		// updateTime is in seconds, so 5 gives a 5000 ms interval; zero or less never starts the
		// timer, and the tree is then re-read only after load, unload or ping.
		if (env.updateTime > 0)
		{
			this.updateTimer.Interval = env.updateTime * 1000;
			this.updateTimer.Start();
		}
	}

	private void MonitorForm_Shown(object sender, System.EventArgs e)
	{
		// Done on Shown rather than Load so the connect dialog opens over a window that is already
		// visible.
		if (argHost != null && argPort != null)
			connect(argHost, argPort);
	}

	private void MonitorForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// The configuration is closed first so the user can still cancel; on cancel the window,
		// connection and timer stay as they were.
		if (!closeConfig())
		{
			e.Cancel = true;
			return;
		}
		disconnect();
		this.updateTimer.Stop();

		AMEnvironment env = AMEnvironment.instance;
		env.isScreenMaximized = this.WindowState == FormWindowState.Maximized;
		// Bounds are saved only in the normal state, so closing while maximized or minimized keeps
		// the last restored size and position.
		if (this.WindowState == FormWindowState.Normal)
		{
			env.screenLeft = this.Left;
			env.screenTop = this.Top;
			env.screenWidth = this.Width;
			env.screenHeight = this.Height;
		}
		env.configFrameWidth = this.configTree.Width;
		env.colServiceWidth = this.serviceList.Columns[0].Width;
		env.colHostWidth = this.serviceList.Columns[1].Width;
		env.colPortWidth = this.serviceList.Columns[2].Width;
		env.colPidWidth = this.serviceList.Columns[3].Width;
		env.colStatusWidth = this.serviceList.Columns[4].Width;
		env.colUpdatedWidth = this.serviceList.Columns[5].Width;
		env.colFailuresWidth = this.serviceList.Columns[6].Width;
		env.save();
	}

	/// <summary>
	/// Each command is offered only where it can run: with a connection, an open configuration,
	/// and the right kind of service selected.
	/// </summary>
	private void mnu_Popup(object sender, System.EventArgs e)
	{
		// One handler serves all three top menus and recomputes every item whenever any of them
		// opens.
		bool connected = _conn != null;
		bool open = _config != null;
		ServiceNode node = selectedService;
		// Any selected service other than a server instance can take a sub broker or instance
		// beneath it.
		bool broker = node != null && node.serviceType != ServiceType.SERVER_INSTANCE;
		this.mnuConnect.Enabled = !connected;
		this.mnuDisconnect.Enabled = connected;
		this.mnuNew.Enabled = this.mnuOpen.Enabled = this.mnuOpenActive.Enabled = connected;
		this.mnuSave.Enabled = this.mnuSaveAs.Enabled = this.mnuClose.Enabled = open;
		// When nothing is open, && stops before _config is read.
		this.mnuLoad.Enabled = open && !_config.isActive;
		this.mnuUnload.Enabled = open && _config.isActive;
		this.mnuLock.Enabled = open && _config.accessStatus == AccessStatus.UNLOCKED;
		this.mnuUnlock.Enabled = open && _config.accessStatus != AccessStatus.UNLOCKED;
		this.mnuAddMaster.Enabled = open;
		this.mnuAddSub.Enabled = this.mnuAddInstance.Enabled = broker;
		this.mnuEdit.Enabled = this.mnuView.Enabled = this.mnuDuplicate.Enabled = this.mnuRemove.Enabled
			= this.mnuStart.Enabled = this.mnuStop.Enabled = this.mnuPing.Enabled
			= this.mnuViewLog.Enabled = this.mnuViewErrLog.Enabled = node != null;
	}

	/// <summary>
	/// Runs one command; an AMException is shown, and gives false.
	/// </summary>
	private static bool command(MethodInvoker action)
	{
		try
		{
			// Only AMException is caught; any other exception reaches the caller.
			action();
			return true;
		}
		catch (AMException x)
		{
			x.showErrorMessage();
			return false;
		}
	}

	private ServiceNode selectedService
	{
		// Null when nothing is selected or the selected node is not a ServiceNode, which leaves
		// the service commands disabled.
		get { return this.configTree.SelectedNode as ServiceNode; }
	}

	//---------------
	// File commands
	//---------------

	private void connect(string host, string port)
	{
		// The dialog's connection is taken only on OK; cancelling leaves _conn as it was.
		using (ConnectDialogForm f = new ConnectDialogForm(host, port))
		{
			if (f.ShowDialog(this) == DialogResult.OK)
			{
				_conn = f.connection;
				this.Text = AMMessage.MESSAGE_TITLE + " - " + _conn.host + ":" + _conn.port;
			}
		}
	}

	private void disconnect()
	{
		if (_conn == null)
			return;
		// _conn is cleared even when close raises an AMException, because command catches it and
		// shows the message.
		command(delegate { _conn.close(false); });
		_conn = null;
		this.Text = AMMessage.MESSAGE_TITLE;
	}

	private void mnuConnect_Click(object sender, System.EventArgs e)
	{
		connect(null, null);
	}

	private void mnuDisconnect_Click(object sender, System.EventArgs e)
	{
		if (_config != null)
		{
			// Asks before dropping the open configuration; closeConfig may then ask about unsaved
			// changes, and refusing either keeps the connection.
			if (MessageBox.Show(this, AMMessage.RESOURCES_ALLOC, AMMessage.MESSAGE_TITLE,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			if (!closeConfig())
				return;
		}
		disconnect();
	}

	/// <summary>
	/// One configuration at a time: false, with the reason shown, while another one (or the same
	/// one) is open.
	/// </summary>
	private static bool canOpen(FilePath filePath)
	{
		if (_config == null)
			return true;
		// With a.cfg open, asking for a.cfg again shows SAME_CONFIG_ALREADY_OPEN and asking for
		// b.cfg shows A_CONFIG_OPEN; the paths are compared with FilePath.Equals.
		AMMessage.show(_config.filePath.Equals(filePath)
			? AMMessage.SAME_CONFIG_ALREADY_OPEN : AMMessage.A_CONFIG_OPEN);
		return false;
	}

	private void showConfig(AMConfig config)
	{
		// Called only after creating or opening succeeded, so _config is never set to a
		// configuration whose load threw.
		_config = config;
		_changed = false;
		this.configTree.Nodes.Clear();
		this.configTree.Nodes.Add(config);
		config.ExpandAll();
		this.configTree.SelectedNode = config;
		refreshList();
	}

	private void mnuNew_Click(object sender, System.EventArgs e)
	{
		using (RemoteFileForm f = new RemoteFileForm(_conn, "New Configuration"))
		{
			// canOpen runs after the dialog, so the path is picked before an already open
			// configuration is reported.
			if (f.ShowDialog(this) != DialogResult.OK || !canOpen(f.filePath))
				return;
			command(delegate { showConfig(_conn.newConfig(f.filePath)); });
		}
	}

	private void openConfig(FilePath filePath)
	{
		if (!canOpen(filePath))
			return;
		command(delegate
		{
			// The node tree is loaded before showConfig so ExpandAll and refreshList see the
			// services; if either call throws, showConfig is skipped and the current state stays.
			AMConfig config = _conn.openConfig(filePath);
			config.loadServiceNodeTree();
			showConfig(config);
		});
	}

	private void mnuOpen_Click(object sender, System.EventArgs e)
	{
		using (RemoteFileForm f = new RemoteFileForm(_conn, "Open Configuration"))
		{
			if (f.ShowDialog(this) == DialogResult.OK)
				openConfig(f.filePath);
		}
	}

	private void mnuOpenActive_Click(object sender, System.EventArgs e)
	{
		FilePath[] list = null;
		// On failure list stays null and the method returns before using it.
		if (!command(delegate { list = _conn.getActiveConfigList(); }))
			return;
		using (SelectListForm f = new SelectListForm())
		{
			f.Text = "Active Configurations";
			foreach (FilePath filePath in list)
				f.Items.Add(filePath);
			// Preselects the first entry when there is one.
			if (list.Length > 0)
				f.SelectedIndex = 0;
			if (f.ShowDialog(this) == DialogResult.OK)
				openConfig((FilePath)f.SelectedItem);
		}
	}

	private bool save()
	{
		return command(delegate
		{
			// _changed is cleared only when save returns; an AMException skips it, so closeConfig
			// will still ask.
			_config.save();
			_changed = false;
		});
	}

	private void mnuSave_Click(object sender, System.EventArgs e)
	{
		save();
	}

	private void mnuSaveAs_Click(object sender, System.EventArgs e)
	{
		using (RemoteFileForm f = new RemoteFileForm(_conn, "Save Configuration As"))
		{
			if (f.ShowDialog(this) != DialogResult.OK)
				return;
			// Confirmation is asked only when the chosen file already exists.
			if (f.exists && MessageBox.Show(this, AMMessage.ERROR_OVERWRITE, AMMessage.MESSAGE_TITLE,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			command(delegate
			{
				_config.saveAs(f.filePath);
				// The root node takes the new file's name.
				_config.Text = f.filePath.fileName;
				_changed = false;
			});
		}
	}

	/// <summary>
	/// Closes the open configuration, asking first to save unsaved changes; false when the user
	/// cancels or the close fails.
	/// </summary>
	private bool closeConfig()
	{
		if (_config == null)
			return true;
		// Yes closes only if the save worked, No closes without saving, and Cancel keeps
		// everything open.
		if (_changed)
		{
			switch (MessageBox.Show(this, AMMessage.NO_SAVE, AMMessage.MESSAGE_TITLE,
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
			case DialogResult.Cancel:
				return false;
			case DialogResult.Yes:
				if (!save())
					return false;
				break;
			}
		}
		// If closing fails, _config, the tree and the list stay as they were and false stops the
		// caller too.
		if (!command(delegate { _config.close(false); }))
			return false;
		_config = null;
		this.configTree.Nodes.Clear();
		this.serviceList.Items.Clear();
		return true;
	}

	private void mnuClose_Click(object sender, System.EventArgs e)
	{
		closeConfig();
	}

	private void mnuExit_Click(object sender, System.EventArgs e)
	{
		Close();
	}

	//------------------------
	// Configuration commands
	//------------------------

	private void mnuLoad_Click(object sender, System.EventArgs e)
	{
		command(delegate
		{
			// Load and unload re-read the tree to show the new state but do not mark the
			// configuration changed.
			_config.startManagement();
			updateTree();
		});
	}

	private void mnuUnload_Click(object sender, System.EventArgs e)
	{
		command(delegate
		{
			_config.stopManagement();
			updateTree();
		});
	}

	private string askPassword(string title)
	{
		using (PasswordForm f = new PasswordForm())
		{
			f.Text = title;
			return f.ShowDialog(this) == DialogResult.OK ? f.password : null;
		}
	}

	private void mnuLock_Click(object sender, System.EventArgs e)
	{
		// The password is asked twice; cancelling either dialog aborts, and a mismatch shows an
		// error without locking.
		string password = askPassword("Lock Configuration");
		if (password == null)
			return;
		string confirm = askPassword("Confirm Password");
		if (confirm == null)
			return;
		// C# string != compares contents, not references.
		if (password != confirm)
		{
			AMMessage.showError(AMMessage.PASSWORDS_NO_MATCH);
			return;
		}
		command(delegate { _config.lockup(password); });
	}

	private void mnuUnlock_Click(object sender, System.EventArgs e)
	{
		string password = askPassword("Unlock Configuration");
		if (password == null)
			return;
		command(delegate { _config.unlock(password); });
	}

	//------------------
	// Service commands
	//------------------

	private void addService(TreeNode parent, byte serviceType)
	{
		// parent is the node the new service goes under: the configuration root for a master
		// broker, the selected service otherwise.
		using (ServiceEditForm f = new ServiceEditForm(parent, serviceType))
		{
			if (f.ShowDialog(this) != DialogResult.OK)
				return;
			command(delegate
			{
				// The new node is selected so the next command acts on it.
				this.configTree.SelectedNode = _config.addNewService(parent, f.attributes, f.fileDatas, serviceType);
				_changed = true;
				refreshList();
			});
		}
	}

	private void mnuAddMaster_Click(object sender, System.EventArgs e)
	{
		addService(_config, ServiceType.MASTER_BROKER);
	}

	private void mnuAddSub_Click(object sender, System.EventArgs e)
	{
		addService(selectedService, ServiceType.SUB_BROKER);
	}

	private void mnuAddInstance_Click(object sender, System.EventArgs e)
	{
		addService(selectedService, ServiceType.SERVER_INSTANCE);
	}

	private void mnuEdit_Click(object sender, System.EventArgs e)
	{
		// Captured before the dialog so the same node is updated once it closes.
		ServiceNode node = selectedService;
		using (ServiceEditForm f = new ServiceEditForm(node, false))
		{
			if (f.ShowDialog(this) != DialogResult.OK)
				return;
			command(delegate
			{
				node.update(f.attributes, f.fileDatas);
				_changed = true;
				refreshList();
			});
		}
	}

	private void mnuView_Click(object sender, System.EventArgs e)
	{
		using (ServiceEditForm f = new ServiceEditForm(selectedService, true))
		{
			// View only: the result is ignored and nothing is marked changed.
			f.ShowDialog(this);
		}
	}

	private void mnuDuplicate_Click(object sender, System.EventArgs e)
	{
		ServiceNode node = selectedService;
		using (ServiceDuplicateForm f = new ServiceDuplicateForm(node))
		{
			if (f.ShowDialog(this) != DialogResult.OK)
				return;
			command(delegate
			{
				// The copy is added under the original's parent with the original's service type.
				this.configTree.SelectedNode = _config.addNewService(node.Parent, f.attributes, f.fileDatas, node.serviceType);
				_changed = true;
				refreshList();
			});
		}
	}

	private void mnuRemove_Click(object sender, System.EventArgs e)
	{
		command(delegate
		{
			// Removed without confirmation; _changed leaves it for a save.
			_config.removeService(selectedService);
			_changed = true;
			refreshList();
		});
	}

	private void mnuStart_Click(object sender, System.EventArgs e)
	{
		command(delegate
		{
			// Start and stop only rebuild the list from current attributes, while ping re-reads
			// the whole tree through updateTree.
			selectedService.start();
			refreshList();
		});
	}

	private void mnuStop_Click(object sender, System.EventArgs e)
	{
		command(delegate
		{
			selectedService.stop();
			refreshList();
		});
	}

	private void mnuPing_Click(object sender, System.EventArgs e)
	{
		command(delegate
		{
			selectedService.ping();
			updateTree();
		});
	}

	private void showLog(byte type)
	{
		ServiceNode node = selectedService;
		// The buffer is given ServerFile.MAXSIZE capacity for getLog to fill; if getLog fails, no
		// log window opens.
		StringBuilder buf = new StringBuilder(ServerFile.MAXSIZE);
		if (!command(delegate { node.getLog(buf, type); }))
			return;
		using (LogInfoForm f = new LogInfoForm())
		{
			// Any type other than ServerFile.LOG is titled as the error log.
			f.Text = node.Text + (type == ServerFile.LOG ? " - Log" : " - Error Log");
			f.logBox.Text = buf.ToString();
			f.ShowDialog(this);
		}
	}

	private void mnuViewLog_Click(object sender, System.EventArgs e)
	{
		showLog(ServerFile.LOG);
	}

	private void mnuViewErrLog_Click(object sender, System.EventArgs e)
	{
		showLog(ServerFile.ERR);
	}

	//-----------------
	// Periodic update
	//-----------------

	private void updateTree()
	{
		// Re-reads the tree from the configuration, then rebuilds the list; used by the timer,
		// ping, load and unload.
		_config.updateServiceNodeTree();
		refreshList();
	}

	private void updateTimer_Tick(object sender, System.EventArgs e)
	{
		// With nothing open the tick returns and the timer keeps running, ready for the next
		// configuration.
		if (_config == null)
			return;
		// The timer waits while a message is shown, so one failure gives one message.
		this.updateTimer.Stop();
		command(new MethodInvoker(updateTree));
		// Restarted even when the update failed, so polling goes on.
		this.updateTimer.Start();
	}

	private void refreshList()
	{
		this.serviceList.BeginUpdate();
		// The list is rebuilt from scratch each call; BeginUpdate holds painting until every row
		// is in.
		this.serviceList.Items.Clear();
		if (_config != null)
		{
			foreach (ServiceNode node in _config.serviceList)
			{
				int status;
				// A non-numeric status leaves status at 0, which translate then turns into text.
				int.TryParse(node.attributes[ServiceAttributes.STATUS], out status);
				this.serviceList.Items.Add(new ListViewItem(new string[] {
					node.Text,
					node.attributes[ServiceAttributes.HOST],
					node.attributes[ServiceAttributes.PORT],
					node.attributes[ServiceAttributes.PID],
					ServiceState.translate(status),
					node.attributes[ServiceAttributes.TIMELASTPINGED],
					node.attributes[ServiceAttributes.DOWNCOUNT] }));
			}
		}
		this.serviceList.EndUpdate();
	}
}
