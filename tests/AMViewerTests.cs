/*
 * Exercises the viewer's settings file, path parsing and several forms directly, calling form
 * handlers and reading private controls through reflection instead of user input. The two helpers
 * click and field find non-public members by name. Renaming a handler or control in a form
 * therefore breaks these tests at run time, not at compile time. Settings are reloaded in place by
 * several tests, which is why the assembly attribute makes the tests run one at a time.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The viewer keeps its settings, connection and open configuration in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AMViewerTests
{
	/// <summary>
	/// Calls a non-public instance handler with a null sender and empty EventArgs. A misspelled
	/// name makes GetMethod return null, so Invoke throws NullReferenceException instead of a clear
	/// error.
	/// </summary>
	internal static void click(Form form, string handler)
	{
		form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
			.Invoke(form, new object[] { null, EventArgs.Empty });
	}

	/// <summary>
	/// Reads a non-public instance field and casts it to T. A wrong name gives null from GetField
	/// and so a NullReferenceException, and a wrong T gives an InvalidCastException.
	/// </summary>
	internal static T field<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
	}

	[Fact]
	public void SettingsAreReadAndSavedBackKeepingOtherLines()
	{
		string path = Path.GetTempFileName();
		// One file covers several cases: a key with spaces around '=', a bad number, a value that
		// itself holds '=', a line with no '=' and a last line with no newline.
		File.WriteAllText(path, "MonitorHost = hostA\nMonitorPort=7000\nScreenWidth=abc\nEnvFile=/tmp/x.env\nCustom=a=b\nno separator here\nUpdateTime=5");
		AMEnvironment env = AMEnvironment.load(path);
		Assert.Equal("hostA", env.defaultMonitorHost);
		Assert.Equal(7000, env.defaultMonitorPort);
		Assert.Equal(870, env.screenWidth);          // a bad number keeps the default
		Assert.Equal("/tmp/x.env", env.envFile);
		Assert.Equal(5, env.updateTime);

		// After changing two values, save must keep unknown keys such as Custom, drop the
		// separator-less line, and write MonitorHost once even though it was read with spaces.
		env.screenLeft = 12;
		env.isScreenMaximized = true;
		env.save();
		string[] lines = File.ReadAllLines(path);
		Assert.Contains("EnvFile=/tmp/x.env", lines);
		Assert.Contains("Custom=a=b", lines);
		Assert.DoesNotContain("no separator here", lines);
		Assert.Single(lines, l => l.StartsWith("MonitorHost="));

		// Loading the saved file again shows the changed values round-trip, the boolean maximized
		// flag included.
		AMEnvironment again = AMEnvironment.load(path);
		Assert.Equal(12, again.screenLeft);
		Assert.True(again.isScreenMaximized);
		Assert.Equal("hostA", again.defaultMonitorHost);
		File.Delete(path);
	}

	[Fact]
	public void FilePathParseSplitsDirectoryNameAndExtension()
	{
		// The extension starts at the first '.' of the file name, so "main.b.env" splits into
		// "main" and ".b.env", and the directory keeps its trailing separator.
		FilePath p = FilePath.Parse(@"C:\cfg\main.b.env");
		Assert.Equal(@"C:\cfg\", p.directory);
		Assert.Equal("main", p.fileName);
		Assert.Equal(".b.env", p.ext);
		Assert.Equal('\\', p.directorySeparatorChar);

		// A name that begins with '.' counts wholly as the file name with no extension, and a path
		// with no directory gets "./".
		FilePath bare = FilePath.Parse(".cfg");
		Assert.Equal("./", bare.directory);
		Assert.Equal(".cfg", bare.fileName);
		Assert.Equal(string.Empty, bare.ext);
		// Two parses of the same text compare equal; the viewer tests rely on this when they look
		// a path up in the active list.
		Assert.Equal(FilePath.Parse("/a/b.env"), FilePath.Parse("/a/b.env"));
		Assert.Throws<ArgumentNullException>(() => FilePath.Parse(null));
	}

	/// <summary>
	/// Every attribute and file data entry is set to empty so none is null, then only the env file
	/// name and the log file are filled, the values the duplicate form's rules turn on.
	/// </summary>
	private static ServiceNode nodeWithLog(string log)
	{
		ServiceNode node = new ServiceNode(null, "ENV");
		for (int i = 0; i < node.attributes.Length; i++) node.attributes[i] = string.Empty;
		for (int i = 0; i < node.fileDatas.Length; i++) node.fileDatas[i] = string.Empty;
		node.attributes[ServiceAttributes.DAPENVNAME] = "a.env";
		node.fileDatas[EnvFileAttributes.LOG] = log;
		return node;
	}

	[Fact]
	public void DuplicateFormOkRules()
	{
		ServiceNode node = nodeWithLog("svc.log");
		using (ServiceDuplicateForm f = new ServiceDuplicateForm(node))
		{
			// With an empty env file name, OK must not close the dialog.
			field<TextBox>(f, "txtEnvFileName").Text = string.Empty;
			click(f, "cmdOk_Click");
			Assert.NotEqual(DialogResult.OK, f.DialogResult);   // an env file name is needed

			field<TextBox>(f, "txtEnvFileName").Text = "copy.env";
			field<TextBox>(f, "txtLogFileName").Text = "copy.log";
			click(f, "cmdOk_Click");
			Assert.Equal(DialogResult.OK, f.DialogResult);
			// The form's arrays hold the edited values while the source node still has "a.env", so
			// the form edits copies.
			Assert.Equal("copy.env", f.attributes[ServiceAttributes.DAPENVNAME]);
			Assert.Equal("copy.log", f.fileDatas[EnvFileAttributes.LOG]);
			Assert.Equal("a.env", node.attributes[ServiceAttributes.DAPENVNAME]);   // the node is untouched
		}
		using (ServiceDuplicateForm f = new ServiceDuplicateForm(nodeWithLog(string.Empty)))
		{
			// no log file: logging starts disabled, and OK clears the log entries
			Assert.True(field<CheckBox>(f, "chkLogDisable").Checked);
			click(f, "cmdOk_Click");
			Assert.Equal(DialogResult.OK, f.DialogResult);
			Assert.Equal("0", f.fileDatas[EnvFileAttributes.MSGBUF]);
		}
	}

	[Fact]
	public void SelectListFormGivesTheChosenItem()
	{
		// Items and SelectedIndex are set straight on the form, and OK must give back the item at
		// that index as SelectedItem.
		using (SelectListForm f = new SelectListForm())
		{
			f.Items.Add("a");
			f.Items.Add("b");
			f.SelectedIndex = 1;
			click(f, "cmdOk_Click");
			Assert.Equal(DialogResult.OK, f.DialogResult);
			Assert.Equal("b", f.SelectedItem);
		}
	}

	/// <summary>
	/// Wait dialog whose work counts its runs and always fails, so the test can see how many times
	/// activation started the work.
	/// </summary>
	private class Work : MessageDialogForm
	{
		public int runs;

		protected override void execute()
		{
			runs++;
			throw new Failure(this);
		}

		public void activate()
		{
			OnActivated(EventArgs.Empty);
		}
	}

	/// <summary>
	/// Takes the place of the error box. If activating the dialog started the work again, this
	/// would reactivate it until runs reaches 3, and the test would see more than one run.
	/// </summary>
	private class Failure : AMException
	{
		private readonly Work work;

		public Failure(Work work)
		{
			this.work = work;
		}

		// in place of the error box, whose closing activates the dialog again
		public override void showErrorMessage()
		{
			// The limit of 3 ends the recursion in the case where every activation reruns the
			// work.
			if (work.runs < 3)
				work.activate();
		}
	}

	/// <summary>
	/// One activation must run the work once, even though the failure handler activates the dialog
	/// again. The failure must also leave the dialog result at Abort.
	/// </summary>
	[Fact]
	public void AWaitDialogRunsItsFailingWorkOnce()
	{
		using (Work f = new Work())
		{
			f.activate();
			Assert.Equal(1, f.runs);
			Assert.Equal(DialogResult.Abort, f.DialogResult);
		}
	}

	[Fact]
	public void MainWindowAndDialogsOpen()
	{
		// Settings are loaded from a temp path before any form is built.
		AMEnvironment.load(Path.Combine(Path.GetTempPath(), "none.ini"));
		foreach (Form f in new Form[] { new MonitorForm(), new AddBrokerForm(), new AddInterfaceForm(),
			new PasswordForm(), new LogInfoForm(), new ConnectDialogForm(null, null) })
		{
			f.Show();
			Assert.True(f.Visible);
			f.Dispose();
		}
		// A new main window with no connection must report an empty master broker address.
		Assert.Equal(string.Empty, new MonitorForm().getMasterBrokerIPV());
	}
}
