/*
 * Fills its lists on the Load event from one getDriveDirInfo call, then replaces them through
 * getDirInfo and show whenever the drive changes or a folder is double-clicked; show also records
 * currentPath, the folder every later name is joined to. Picking a listed file copies its name
 * into the name box, and OK builds the result from currentPath plus that typed name. An
 * AMException from the connection is shown as a message and leaves the lists and currentPath as
 * they were, since show runs only after a reply arrives.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Picks a configuration file on the monitor host's disk, through AMConnection.getDriveDirInfo
/// and getDirInfo: a drive list, the folders (opened with a double click) and the files of the
/// current folder, and a file name box. OK gives filePath, and exists tells whether that file was
/// listed.
/// </summary>
public class RemoteFileForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Sent as the filter argument of every directory request.
	/// </summary>
	private const string FILE_FILTER = "*";

	private AMConnection conn;
	/// <summary>
	/// Null until the first listing arrives; cmdOk_Click will not close while it is null, and
	/// pathOf depends on it.
	/// </summary>
	private string currentPath;
	private FilePath _filePath;
	private bool _exists;

	private System.Windows.Forms.Label lblPath;
	private System.Windows.Forms.ComboBox cmbDrives;
	private System.Windows.Forms.ListBox lstFolders;
	private System.Windows.Forms.ListBox lstFiles;
	private System.Windows.Forms.Label lblFileName;
	private System.Windows.Forms.TextBox txtFileName;
	private System.Windows.Forms.Button cmdOk;
	private System.Windows.Forms.Button cmdCancel;

	private System.ComponentModel.Container components = null;

	public RemoteFileForm(AMConnection conn, string title)
	{
		InitializeComponent();
		this.conn = conn;
		this.Text = title;

		this.Load += new EventHandler(this.RemoteFileForm_Load);
		this.cmbDrives.SelectionChangeCommitted += new EventHandler(this.cmbDrives_SelectionChangeCommitted);
		this.lstFolders.DoubleClick += new EventHandler(this.lstFolders_DoubleClick);
		this.lstFiles.SelectedIndexChanged += new EventHandler(this.lstFiles_SelectedIndexChanged);
		// A double click on a file goes through the same checks as the OK button.
		this.lstFiles.DoubleClick += new EventHandler(this.cmdOk_Click);
		this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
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
		this.lblPath = new System.Windows.Forms.Label();
		this.cmbDrives = new System.Windows.Forms.ComboBox();
		this.lstFolders = new System.Windows.Forms.ListBox();
		this.lstFiles = new System.Windows.Forms.ListBox();
		this.lblFileName = new System.Windows.Forms.Label();
		this.txtFileName = new System.Windows.Forms.TextBox();
		this.cmdOk = new System.Windows.Forms.Button();
		this.cmdCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		this.lblPath.Location = new System.Drawing.Point(8, 8);
		this.lblPath.Name = "lblPath";
		this.lblPath.Size = new System.Drawing.Size(328, 20);
		this.cmbDrives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbDrives.Location = new System.Drawing.Point(344, 6);
		this.cmbDrives.Name = "cmbDrives";
		this.cmbDrives.Size = new System.Drawing.Size(64, 20);
		this.cmbDrives.TabIndex = 0;
		this.lstFolders.Location = new System.Drawing.Point(8, 36);
		this.lstFolders.Name = "lstFolders";
		this.lstFolders.Size = new System.Drawing.Size(196, 212);
		this.lstFolders.TabIndex = 1;
		this.lstFiles.Location = new System.Drawing.Point(212, 36);
		this.lstFiles.Name = "lstFiles";
		this.lstFiles.Size = new System.Drawing.Size(196, 212);
		this.lstFiles.TabIndex = 2;
		this.lblFileName.Location = new System.Drawing.Point(8, 258);
		this.lblFileName.Name = "lblFileName";
		this.lblFileName.Size = new System.Drawing.Size(72, 20);
		this.lblFileName.Text = "File Name:";
		this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.txtFileName.Location = new System.Drawing.Point(80, 258);
		this.txtFileName.MaxLength = 256;
		this.txtFileName.Name = "txtFileName";
		this.txtFileName.Size = new System.Drawing.Size(328, 20);
		this.txtFileName.TabIndex = 3;
		this.cmdOk.Location = new System.Drawing.Point(240, 290);
		this.cmdOk.Name = "cmdOk";
		this.cmdOk.Size = new System.Drawing.Size(80, 26);
		this.cmdOk.TabIndex = 4;
		this.cmdOk.Text = "OK";
		this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cmdCancel.Location = new System.Drawing.Point(328, 290);
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.Size = new System.Drawing.Size(80, 26);
		this.cmdCancel.TabIndex = 5;
		this.cmdCancel.Text = "Cancel";
		this.AcceptButton = this.cmdOk;
		this.CancelButton = this.cmdCancel;
		this.ClientSize = new System.Drawing.Size(416, 324);
		this.Controls.Add(this.lblPath);
		this.Controls.Add(this.cmbDrives);
		this.Controls.Add(this.lstFolders);
		this.Controls.Add(this.lstFiles);
		this.Controls.Add(this.lblFileName);
		this.Controls.Add(this.txtFileName);
		this.Controls.Add(this.cmdOk);
		this.Controls.Add(this.cmdCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "RemoteFileForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.ResumeLayout(false);
	}

	public FilePath filePath
	{
		get { return _filePath; }
	}

	public bool exists
	{
		get { return _exists; }
	}

	private void show(DirInfo info)
	{
		currentPath = info.path;
		this.lblPath.Text = info.path;
		this.lstFolders.Items.Clear();
		this.lstFolders.Items.AddRange(info.dirList);
		this.lstFiles.Items.Clear();
		this.lstFiles.Items.AddRange(info.fileList);
	}

	/// <summary>
	/// A name joined to the current folder with the separator that folder's path uses.
	/// </summary>
	private string pathOf(string name)
	{
		// Example: for "C:\cfg", which has a backslash, "a.ini" gives "C:\cfg\a.ini"; for "/etc/",
		// which has none and already ends with "/", it gives "/etc/a.ini".
		string sep = currentPath.IndexOf('\\') >= 0 ? "\\" : "/";
		return currentPath.EndsWith(sep) ? currentPath + name : currentPath + sep + name;
	}

	private void RemoteFileForm_Load(object sender, System.EventArgs e)
	{
		try
		{
			// Empty drive and path are sent; whatever folder the reply names becomes currentPath.
			DriveDirInfo info = conn.getDriveDirInfo(string.Empty, string.Empty, FILE_FILTER);
			this.cmbDrives.Items.AddRange(info.driveList);
			// An empty drive list leaves the box unselected rather than failing on index 0.
			this.cmbDrives.SelectedIndex = info.driveList.Length > 0 ? 0 : -1;
			show(info);
		}
		catch (AMException x)
		{
			x.showErrorMessage();
		}
	}

	private void cmbDrives_SelectionChangeCommitted(object sender, System.EventArgs e)
	{
		try
		{
			show(conn.getDirInfo((string)this.cmbDrives.SelectedItem, string.Empty, FILE_FILTER));
		}
		catch (AMException x)
		{
			x.showErrorMessage();
		}
	}

	private void lstFolders_DoubleClick(object sender, System.EventArgs e)
	{
		if (this.lstFolders.SelectedItem == null)
			return;
		try
		{
			// The folder name is joined to currentPath, so the request carries a full path and an
			// empty drive.
			show(conn.getDirInfo(string.Empty, pathOf((string)this.lstFolders.SelectedItem), FILE_FILTER));
		}
		catch (AMException x)
		{
			x.showErrorMessage();
		}
	}

	private void lstFiles_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		if (this.lstFiles.SelectedItem != null)
			this.txtFileName.Text = (string)this.lstFiles.SelectedItem;
	}

	private void cmdOk_Click(object sender, System.EventArgs e)
	{
		// An empty name, or no folder listed yet, puts focus back in the box and keeps the dialog
		// open.
		if (this.txtFileName.TextLength == 0 || currentPath == null)
		{
			this.txtFileName.Focus();
			return;
		}
		// True only when the typed text equals one of the current folder's listed file names
		// exactly; a new name typed by hand gives false.
		_exists = this.lstFiles.Items.Contains(this.txtFileName.Text);
		_filePath = FilePath.Parse(pathOf(this.txtFileName.Text));
		this.DialogResult = DialogResult.OK;
		Close();
	}

	private void cmdCancel_Click(object sender, System.EventArgs e)
	{
		this.DialogResult = DialogResult.Cancel;
		Close();
	}
}
