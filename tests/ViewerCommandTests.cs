/*
 * Drives the viewer's model classes and forms against the monitor libraries reached through AMLib.
 * The constructor writes an env file naming two monitors and loads settings from the temp folder.
 * It then sets up the TCP environment and opens one connection to localhost:7000 that each test
 * uses. Configurations are made with newConfig and filled through add, which builds the arrays
 * ServiceEditForm would give. reopen is used to check what was saved, and errorOf compares
 * failures by their AMLibException code. Dispose closes the connection before clearing the TCP
 * environment, then deletes the folder with every file the tests wrote.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The viewer's commands through AMConnection, AMConfig, ServiceNode and the forms, against the
/// stand-in monitor libraries of stubs/amclient.
/// </summary>
public class ViewerCommandTests : IDisposable
{
	/// <summary>
	/// Temp folder unique to each test instance; it holds the env file, the settings file, the
	/// configurations and the logs.
	/// </summary>
	private readonly string dir;
	private readonly AMConnection conn;

	public ViewerCommandTests()
	{
		dir = Path.Combine(Path.GetTempPath(), "amviewer-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		string env = Path.Combine(dir, "viewer.env");
		// Two monitors on one DCE_BROKER line, separated by a space;
		// BrowseListsTheMonitorsOfTheEnvironmentFile expects hosts mon1 and mon2 and ports 7001
		// and 7002.
		File.WriteAllText(env, "DCE_BROKER=mon1,7001 mon2,7002\nDCE_LOG=viewer.log\n");
		// The env file path is set on the freshly loaded settings before AMLib sets up its
		// environment.
		AMEnvironment.load(Path.Combine(dir, "amviewer.ini")).envFile = env;
		AMLib.setupTCPEnvironment();
		// A successful open records localhost and 7000 as the defaults, as
		// ConnectNeedsAResolvableHostAndAPort checks.
		conn = AMConnection.open("localhost", 7000);
	}

	public void Dispose()
	{
		conn.close(false);
		AMLib.clearTCPEnvironment();
		Directory.Delete(dir, true);
	}

	private FilePath cfgPath(string name)
	{
		return FilePath.Parse(Path.Combine(dir, name));
	}

	/// <summary>
	/// Runs the action, requires an AMLibException and returns its code, so tests compare it with
	/// AMLibStatus values.
	/// </summary>
	private static uint errorOf(Action action)
	{
		return Assert.Throws<AMLibException>(() => action()).errorCode;
	}

	/// <summary>
	/// The attributes and file data that ServiceEditForm gives for a service under parent.
	/// </summary>
	private static void service(string host, string port, ServiceNode parent, string log,
		out string[] attributes, out string[] fileDatas)
	{
		attributes = new string[ServiceAttributes.TOTAL];
		fileDatas = new string[EnvFileAttributes.TOTAL];
		for (int i = 0; i < attributes.Length; i++) attributes[i] = string.Empty;
		for (int i = 0; i < fileDatas.Length; i++) fileDatas[i] = string.Empty;
		attributes[ServiceAttributes.HOST] = host;
		attributes[ServiceAttributes.PORT] = port;
		attributes[ServiceAttributes.INSTTYPE] = "TCP";
		// Only a service with a parent gets an interface name, "svc" plus its port, which shows in
		// the node text: port 6000 gives "hostA:svc6000", while a broker shows host:port.
		attributes[ServiceAttributes.INTERFACENAME] = parent == null ? string.Empty : "svc" + port;
		attributes[ServiceAttributes.STARTCMD] = "srv -e a.env";
		attributes[ServiceAttributes.STARTDIR] = Path.GetTempPath();
		attributes[ServiceAttributes.DAPENVNAME] = "a.env";
		// The parent's host and port, joined by a comma, name the group the service belongs to.
		if (parent != null)
			attributes[ServiceAttributes.SVCGROUPNAME] = parent.attributes[ServiceAttributes.HOST] + ","
				+ parent.attributes[ServiceAttributes.PORT];
		fileDatas[EnvFileAttributes.LOG] = log;
	}

	/// <summary>
	/// Adds a service built by service under parent, which is the configuration itself for a
	/// top-level broker, and returns the new node.
	/// </summary>
	private ServiceNode add(AMConfig config, TreeNode parent, byte type, string host, string port, string log = "")
	{
		string[] attributes, fileDatas;
		service(host, port, parent as ServiceNode, log, out attributes, out fileDatas);
		return config.addNewService(parent, attributes, fileDatas, type);
	}

	/// <summary>
	/// Closes the configuration, opens the same file through the connection and loads its tree, so
	/// tests see what was saved.
	/// </summary>
	private AMConfig reopen(AMConfig config)
	{
		config.close(false);
		AMConfig again = conn.openConfig(config.filePath);
		again.loadServiceNodeTree();
		return again;
	}

	[Fact]
	public void ConnectNeedsAResolvableHostAndAPort()
	{
		Assert.Equal("localhost", conn.host);
		Assert.Equal(7000, AMEnvironment.instance.defaultMonitorPort);
		// Port 0 is refused with INVALID_PORT, and a name in the .invalid domain with
		// HOST_NOT_FOUND.
		Assert.Equal(AMLibStatus.INVALID_PORT, errorOf(() => AMConnection.open("localhost", 0)));
		Assert.Equal(AMLibStatus.HOST_NOT_FOUND, errorOf(() => AMConnection.open("no-such-host.invalid", 7000)));
		Assert.Equal("localhost", AMEnvironment.instance.defaultMonitorHost);   // a failed connect keeps the default
	}

	[Fact]
	public void BrowseListsTheMonitorsOfTheEnvironmentFile()
	{
		// Takes the private nested form that fetches the monitor list and calls its execute
		// directly, without showing or activating it.
		Type t = typeof(ConnectDialogForm).GetNestedType("GetMonitorListForm", BindingFlags.NonPublic);
		using (Form f = (Form)Activator.CreateInstance(t))
		{
			t.GetMethod("execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
			Assert.Equal(new[] { "mon1", "mon2" }, (string[])t.GetProperty("hostList").GetValue(f));
			Assert.Equal(new[] { "7001", "7002" }, (string[])t.GetProperty("portList").GetValue(f));
		}
	}

	[Fact]
	public void NewSaveSaveAsCloseAndOpen()
	{
		AMConfig config = conn.newConfig(cfgPath("a.cfg"));
		Assert.True(File.Exists(config.filePath.fullPath));
		// newConfig refuses a file that already exists.
		Assert.Equal(AMLibStatus.FILE_EXISTS, errorOf(() => conn.newConfig(cfgPath("a.cfg"))));
		add(config, config, ServiceType.MASTER_BROKER, "hostA", "5000");
		config.save();
		// saveAs moves the configuration to b.cfg, so the second broker is saved there only: a.cfg
		// keeps one service and b.cfg gets two.
		config.saveAs(cfgPath("b.cfg"));
		Assert.Equal("b", config.filePath.fileName);
		add(config, config, ServiceType.MASTER_BROKER, "hostB", "5001");
		config.save();
		config.close(false);

		AMConfig a = conn.openConfig(cfgPath("a.cfg"));
		a.loadServiceNodeTree();
		Assert.Single(a.serviceList);
		a.close(false);
		AMConfig b = conn.openConfig(cfgPath("b.cfg"));
		b.loadServiceNodeTree();
		Assert.Equal(2, b.serviceList.Count);
		// The node text is compared upper-cased, so its letter case does not matter.
		Assert.Equal("HOSTA:5000", ((ServiceNode)b.Nodes[0]).Text.ToUpper());
		b.close(false);

		Assert.Equal(AMLibStatus.FILE_NOEXIST, errorOf(() => conn.openConfig(cfgPath("none.cfg"))));
		File.WriteAllText(Path.Combine(dir, "text.cfg"), "not a configuration\n");
		// An existing file that is not a configuration gives NOT_CONFIG, not FILE_NOEXIST.
		Assert.Equal(AMLibStatus.NOT_CONFIG, errorOf(() => conn.openConfig(cfgPath("text.cfg"))));
	}

	[Fact]
	public void LoadUnloadAndOpenActive()
	{
		AMConfig config = conn.newConfig(cfgPath("live.cfg"));
		ServiceNode broker = add(config, config, ServiceType.MASTER_BROKER, "hostA", "5000");
		// A service just added has status NEW until management starts.
		Assert.Equal(ServiceState.NEW, int.Parse(broker.attributes[ServiceAttributes.STATUS]));
		config.startManagement();
		config.startManagement();        // already loaded: accepted
		// Status and PID are read only after updateServiceNodeTree fetches them from the monitor.
		config.updateServiceNodeTree();
		Assert.True(config.isActive);
		Assert.Equal(ServiceState.STARTED, int.Parse(broker.attributes[ServiceAttributes.STATUS]));
		Assert.NotEqual(string.Empty, broker.attributes[ServiceAttributes.PID]);

		config.close(false);             // a loaded configuration stays with the monitor
		FilePath[] active = conn.getActiveConfigList();
		Assert.Contains(config.filePath, active);
		// Opens through the entry found in the active list, which is located with FilePath
		// equality.
		AMConfig again = conn.openConfig(active[Array.IndexOf(active, config.filePath)]);
		Assert.True(again.isActive);
		again.loadServiceNodeTree();

		again.stopManagement();
		again.updateServiceNodeTree();
		Assert.False(again.isActive);
		Assert.Equal(ServiceState.UNMANAGED, int.Parse(((ServiceNode)again.serviceList[0]).attributes[ServiceAttributes.STATUS]));
		// Stopping a configuration that is no longer active gives FILE_NOT_ACTIVE.
		Assert.Equal(AMLibStatus.FILE_NOT_ACTIVE, errorOf(() => again.stopManagement()));
		Assert.DoesNotContain(config.filePath, conn.getActiveConfigList());
		again.close(false);
	}

	[Fact]
	public void LockAndUnlockWithThePassword()
	{
		AMConfig config = conn.newConfig(cfgPath("locked.cfg"));
		config.lockup("secret");
		// A second lockup while locked gives RESOURCES_LOCKED, whatever the password.
		Assert.Equal(AMLibStatus.RESOURCES_LOCKED, errorOf(() => config.lockup("other")));
		config.close(false);

		AMConfig again = conn.openConfig(config.filePath);
		// Reopened, the locked configuration is read-only, and a wrong password gives
		// BAD_PASSWORD. After unlock with the right one, later opens also see it unlocked.
		Assert.Equal(AccessStatus.READONLY, again.accessStatus);
		Assert.Equal(AMLibStatus.BAD_PASSWORD, errorOf(() => again.unlock("wrong")));
		again.unlock("secret");
		Assert.Equal(AccessStatus.UNLOCKED, again.accessStatus);
		again.close(false);
		AMConfig unlocked = conn.openConfig(config.filePath);
		Assert.Equal(AccessStatus.UNLOCKED, unlocked.accessStatus);
		unlocked.close(false);
	}

	[Fact]
	public void AddedServicesLandUnderTheirParents()
	{
		AMConfig config = conn.newConfig(cfgPath("tree.cfg"));
		ServiceNode master = add(config, config, ServiceType.MASTER_BROKER, "hostA", "5000");
		ServiceNode sub = add(config, master, ServiceType.SUB_BROKER, "hostA", "5001");
		ServiceNode instance = add(config, sub, ServiceType.SERVER_INSTANCE, "hostA", "6000");
		Assert.Same(master, sub.Parent);
		Assert.Equal(ServiceType.SUB_BROKER, sub.serviceType);
		Assert.Equal("hostA:svc6000", instance.Text);
		config.save();

		AMConfig again = reopen(config);
		ServiceNode m = (ServiceNode)again.Nodes[0];
		Assert.Equal(ServiceType.MASTER_BROKER, m.serviceType);
		ServiceNode s = (ServiceNode)m.Nodes[0];
		Assert.Equal("hostA:5001", s.Text);
		Assert.Equal("hostA:svc6000", s.Nodes[0].Text);
		Assert.Equal(ServiceType.SERVER_INSTANCE, ((ServiceNode)s.Nodes[0]).serviceType);
		again.close(false);
	}

	[Fact]
	public void AddMasterBrokerThroughTheEditForm()
	{
		AMConfig config = conn.newConfig(cfgPath("form.cfg"));
		using (ServiceEditForm f = new ServiceEditForm(config, ServiceType.MASTER_BROKER))
		{
			f.Show();   // Xvfb has no window manager to activate it
			// OnActivated is invoked by hand after Show so the form's activation work runs.
			f.GetType().GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(f, new object[] { EventArgs.Empty });
			AMViewerTests.field<TextBox>(f, "txtHost").Text = "hostF";
			AMViewerTests.field<TextBox>(f, "txtPort").Text = "5500";
			AMViewerTests.field<TextBox>(f, "txtCmdName").Text = "broker";
			AMViewerTests.field<TextBox>(f, "txtStartDir").Text = dir;
			AMViewerTests.field<TextBox>(f, "txtEnvFileDir").Text = dir;
			AMViewerTests.field<TextBox>(f, "txtErrFileDir").Text = dir;
			// The form builds the start command and file names from txtCmdName: "broker" gives
			// "broker -e broker.env" and the log "broker.log".
			AMViewerTests.click(f, "cmdOk_Click");
			Assert.Equal(DialogResult.OK, f.DialogResult);
			ServiceNode node = config.addNewService(config, f.attributes, f.fileDatas, f.serviceType);
			Assert.Equal("hostF:5500", node.Text);
			Assert.Equal("broker -e broker.env", node.attributes[ServiceAttributes.STARTCMD].Trim());
			Assert.Equal("broker.log", node.fileDatas[EnvFileAttributes.LOG]);
		}
		config.close(false);
	}

	[Fact]
	public void EditKeepsWhatTheMonitorOwnsAndViewIsReadOnly()
	{
		AMConfig config = conn.newConfig(cfgPath("edit.cfg"));
		ServiceNode broker = add(config, config, ServiceType.MASTER_BROKER, "hostA", "5000");
		config.startManagement();
		// Works on clones so the change reaches the node only through update.
		string[] attributes = (string[])broker.attributes.Clone();
		string[] fileDatas = (string[])broker.fileDatas.Clone();
		attributes[ServiceAttributes.STARTDIR] = "/srv/new";
		// A status of "1" in the edit is not taken: the node keeps STARTED, the status set by the
		// monitor.
		attributes[ServiceAttributes.STATUS] = "1";
		fileDatas[EnvFileAttributes.LOG] = "new.log";
		fileDatas[EnvFileAttributes.MYIPADDRESS] = "10.0.0.5";    // with no linger value stored
		broker.update(attributes, fileDatas);
		Assert.Equal("/srv/new", broker.attributes[ServiceAttributes.STARTDIR]);
		Assert.Equal("new.log", broker.fileDatas[EnvFileAttributes.LOG]);
		Assert.Equal(ServiceState.STARTED.ToString(), broker.attributes[ServiceAttributes.STATUS]);
		// update changes the existing entry and adds none.
		Assert.Single(config.serviceList);

		// In view mode OK is disabled and the fields show the node's current values.
		using (ServiceEditForm view = new ServiceEditForm(broker, true))
		{
			Assert.False(AMViewerTests.field<Button>(view, "cmdOk").Enabled);
			Assert.Equal("/srv/new", view.attributes[ServiceAttributes.STARTDIR]);
			view.Show();
			view.GetType().GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(view, new object[] { EventArgs.Empty });
			// The IP address shows in the view even though no linger value is stored beside it.
			Assert.Equal("10.0.0.5", AMViewerTests.field<TextBox>(view, "txtMyIPAddress").Text);
		}
		// Management is stopped before closing so the configuration does not stay loaded with the
		// monitor.
		config.stopManagement();
		config.close(false);
	}

	[Fact]
	public void DuplicateAndRemove()
	{
		AMConfig config = conn.newConfig(cfgPath("dup.cfg"));
		ServiceNode master = add(config, config, ServiceType.MASTER_BROKER, "hostA", "5000");
		ServiceNode sub = add(config, master, ServiceType.SUB_BROKER, "hostA", "5001");
		ServiceNode instance = add(config, sub, ServiceType.SERVER_INSTANCE, "hostA", "6000", "i.log");
		ServiceNode copy;
		using (ServiceDuplicateForm f = new ServiceDuplicateForm(instance))
		{
			AMViewerTests.field<TextBox>(f, "txtEnvFileName").Text = "copy.env";
			AMViewerTests.click(f, "cmdOk_Click");
			// The copy is added under the original's parent with the form's arrays and the
			// original's type.
			copy = config.addNewService(instance.Parent, f.attributes, f.fileDatas, instance.serviceType);
		}
		Assert.Same(sub, copy.Parent);
		// The copy gets its own UUID.
		Assert.NotEqual(instance.attributes[ServiceAttributes.UUID], copy.attributes[ServiceAttributes.UUID]);
		Assert.Equal("copy.env", copy.attributes[ServiceAttributes.DAPENVNAME]);

		// removeService returns the removed nodes; for a lone instance that is one node.
		Assert.Equal(2, config.removeService(instance).Count + 1);
		IList gone = config.removeService(master);     // a broker goes with what is placed under it
		// The master, the sub broker and the copy left under it make 3.
		Assert.Equal(3, gone.Count);
		Assert.Empty(config.serviceList);
		config.save();
		Assert.Empty(reopen(config).serviceList);
	}

	[Fact]
	public void StartStopPingAndTheLogs()
	{
		AMConfig config = conn.newConfig(cfgPath("cmd.cfg"));
		ServiceNode master = add(config, config, ServiceType.MASTER_BROKER, "hostA", "5000");
		ServiceNode instance = add(config, master, ServiceType.SERVER_INSTANCE, "hostA", "6000",
			Path.Combine(dir, "svc.log"));
		// The buffer capacity is ServerFile.MAXSIZE; before the service starts there is no log, so
		// NO_LOG_AVAIL.
		StringBuilder log = new StringBuilder(ServerFile.MAXSIZE);
		Assert.Equal(AMLibStatus.NO_LOG_AVAIL, errorOf(() => instance.getLog(log, ServerFile.LOG)));

		instance.start();
		config.updateServiceNodeTree();
		Assert.Equal(ServiceState.STARTED.ToString(), instance.attributes[ServiceAttributes.STATUS]);
		instance.ping();
		config.updateServiceNodeTree();
		Assert.Equal(ServiceState.PINGED.ToString(), instance.attributes[ServiceAttributes.STATUS]);
		Assert.NotEqual(string.Empty, instance.attributes[ServiceAttributes.TIMELASTPINGED]);
		instance.stop();
		config.updateServiceNodeTree();
		// After stop the status translates to STOPPING.
		Assert.Equal("STOPPING", ServiceState.translate(int.Parse(instance.attributes[ServiceAttributes.STATUS])));

		instance.getLog(log, ServerFile.LOG);
		string[] lines = log.ToString().Trim().Split('\n');
		// Start, ping and stop leave three lines in the log, the last ending in STOPPED.
		Assert.Equal(3, lines.Length);
		Assert.EndsWith("STOPPED", lines[2]);

		// The master has no error file set, so reading its error log gives NO_LOG_AVAIL.
		Assert.Equal(AMLibStatus.NO_LOG_AVAIL, errorOf(() => master.getLog(log, ServerFile.ERR)));
		string[] attributes = (string[])instance.attributes.Clone();
		attributes[ServiceAttributes.ERRFILEDIR] = dir;
		attributes[ServiceAttributes.ERRFILENAME] = "svc.err";
		instance.update(attributes, instance.fileDatas);
		// The error file is 40010 chars, more than the buffer holds. getLog must return its end:
		// ServerFile.MAXSIZE - 1 chars ending in "last error".
		File.WriteAllText(Path.Combine(dir, "svc.err"), new string('x', 40000) + "last error");
		// Empties the buffer left from the LOG read.
		log.Length = 0;
		instance.getLog(log, ServerFile.ERR);
		Assert.Equal(ServerFile.MAXSIZE - 1, log.Length);
		Assert.EndsWith("last error", log.ToString());
		config.close(false);
	}

	[Fact]
	public void UpdateDropsServicesDeletedBehindTheViewer()
	{
		AMConfig config = conn.newConfig(cfgPath("upd.cfg"));
		ServiceNode master = add(config, config, ServiceType.MASTER_BROKER, "hostA", "5000");
		add(config, master, ServiceType.SERVER_INSTANCE, "hostA", "6000");
		config.save();

		// A second connection opens the same file and loads its tree, then the first connection
		// removes the broker without the second one knowing.
		AMConnection other = AMConnection.open("localhost", 7000);
		AMConfig seen = other.openConfig(config.filePath);
		seen.loadServiceNodeTree();
		config.removeService(master);
		// The update must drop the removed services from both the list and the tree.
		seen.updateServiceNodeTree();
		Assert.Empty(seen.serviceList);
		Assert.Empty(seen.Nodes);

		// A broker added afterwards appears in the second connection at its next update.
		add(config, config, ServiceType.MASTER_BROKER, "hostB", "5001");
		seen.updateServiceNodeTree();
		Assert.Equal("hostB:5001", seen.Nodes[0].Text);
		other.close(false);
		config.close(false);
	}

	[Fact]
	public void BrowseTheMonitorHostsFolders()
	{
		Directory.CreateDirectory(Path.Combine(dir, "sub"));
		File.WriteAllText(Path.Combine(dir, "x.cfg"), string.Empty);
		File.WriteAllText(Path.Combine(dir, "y.txt"), string.Empty);
		// With an empty drive and the *.cfg filter, the folders include "..", the files list holds
		// only the matching name, and this host has the single drive "/".
		DriveDirInfo info = conn.getDriveDirInfo(string.Empty, dir, "*.cfg");
		Assert.Equal(dir, info.path);
		Assert.Equal(new[] { "..", "sub" }, info.dirList);
		Assert.Equal(new[] { "x.cfg" }, info.fileList);
		Assert.Equal(new[] { "/" }, info.driveList);

		// A path ending in "/.." is resolved, so up.path equals dir.
		DirInfo up = conn.getDirInfo(string.Empty, Path.Combine(dir, "sub") + "/..", "*");
		Assert.Equal(dir, up.path);
		Assert.Equal(AMLibStatus.FILE_NOEXIST, errorOf(() => conn.getDirInfo(string.Empty, Path.Combine(dir, "none"), "*")));
	}

	[Fact]
	public void StatusMessagesAndStartCommandOptions()
	{
		StringBuilder message = new StringBuilder(256, 2048);
		AMLib.getErrorMessage(AMLibStatus.FILE_NOEXIST, message);
		// The FILE_NOEXIST message still holds an unfilled %s placeholder.
		Assert.Contains("%s", message.ToString());
		// Every public AMLibStatus code must have a known message.
		foreach (FieldInfo code in typeof(AMLibStatus).GetFields())
		{
			message.Length = 0;
			AMLib.getErrorMessage((uint)code.GetValue(null), message);
			Assert.DoesNotContain("Unknown", message.ToString());
		}

		// findExtraArgs returns where extra arguments start. Index 21 is "-x", after "-e a.env -p
		// 5000"; for "broker -e " it is 10, the length; for "srv opt" it is 4, where "opt" starts.
		Assert.Equal(21, AMLib.findExtraArgs("srv -e a.env -p 5000 -x 1"));
		Assert.Equal(10, AMLib.findExtraArgs("broker -e "));
		Assert.Equal(4, AMLib.findExtraArgs("srv opt"));
	}

	[Fact]
	public void HeapLogGetsTheTotals()
	{
		string heapLog = Path.Combine(dir, "heap.log");
		// Writes the heap log every 50 ms.
		HeapTrackTimer timer = new HeapTrackTimer(heapLog, 50);
		timer.Start();
		// Waits up to 100 times 50 ms for the first write.
		for (int i = 0; i < 100 && !File.Exists(heapLog); i++)
			Thread.Sleep(50);
		timer.Stop(null, EventArgs.Empty);
		// Gives a write already under way time to finish before the file is read.
		Thread.Sleep(100);
		// The first line must hold a time, a pointer count and a heap total above zero.
		Assert.Matches(@"^\d\d:\d\d:\d\d : Memory tracking: Pointer count: \d+ Heap: [1-9]\d*", File.ReadAllLines(heapLog)[0]);
	}

	[Fact]
	public void SettingsSurviveARestart()
	{
		using (MonitorForm form = new MonitorForm())
		{
			form.Show();
			// Bounds are set after Show, and closing the form saves them; loading the file
			// afterwards gives left 30 and width 700, along with the connection's host and port.
			form.Bounds = new System.Drawing.Rectangle(30, 40, 700, 400);
			form.Close();
		}
		AMEnvironment env = AMEnvironment.load(Path.Combine(dir, "amviewer.ini"));
		Assert.Equal(30, env.screenLeft);
		Assert.Equal(700, env.screenWidth);
		Assert.Equal("localhost", env.defaultMonitorHost);
		Assert.Equal(7000, env.defaultMonitorPort);
		// A new main window must come back at the saved size of 700 by 400.
		using (MonitorForm form = new MonitorForm())
		{
			form.Show();
			Assert.Equal(new System.Drawing.Size(700, 400), form.Size);
			form.Close();
		}
	}
}
