/*
 * Collects a broker host and port in a modal dialog whose only exits are OK, Cancel and Escape,
 * since the control box is hidden. OK is the accept button but has no DialogResult of its own. Its
 * handler sets DialogResult.OK only after both fields pass, so Enter on bad input keeps the dialog
 * open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks for a broker's host and port; OK closes only when the host is given and the port is a
/// number from 1 to 65535.
/// </summary>
public class AddBrokerForm : System.Windows.Forms.Form
{
	private System.Windows.Forms.Label lblHost;
	private System.Windows.Forms.TextBox txtHost;
	private System.Windows.Forms.Label lblPort;
	private System.Windows.Forms.TextBox txtPort;
	private System.Windows.Forms.Button cmdOk;
	private System.Windows.Forms.Button cmdCancel;

	private System.ComponentModel.Container components = null;

	public AddBrokerForm()
	{
		InitializeComponent();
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
		this.lblHost = new System.Windows.Forms.Label();
		this.txtHost = new System.Windows.Forms.TextBox();
		this.lblPort = new System.Windows.Forms.Label();
		this.txtPort = new System.Windows.Forms.TextBox();
		this.cmdOk = new System.Windows.Forms.Button();
		this.cmdCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		this.lblHost.Location = new System.Drawing.Point(8, 8);
		this.lblHost.Name = "lblHost";
		this.lblHost.Size = new System.Drawing.Size(40, 24);
		this.lblHost.Text = "Host:";
		this.lblHost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.txtHost.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtHost.Location = new System.Drawing.Point(48, 10);
		this.txtHost.MaxLength = 256;
		this.txtHost.Name = "txtHost";
		this.txtHost.Size = new System.Drawing.Size(176, 20);
		this.txtHost.TabIndex = 0;
		this.lblPort.Location = new System.Drawing.Point(8, 40);
		this.lblPort.Name = "lblPort";
		this.lblPort.Size = new System.Drawing.Size(40, 24);
		this.lblPort.Text = "Port:";
		this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.txtPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtPort.Location = new System.Drawing.Point(48, 42);
		this.txtPort.MaxLength = 5;
		this.txtPort.Name = "txtPort";
		this.txtPort.Size = new System.Drawing.Size(88, 20);
		this.txtPort.TabIndex = 1;
		this.cmdOk.Location = new System.Drawing.Point(56, 76);
		this.cmdOk.Name = "cmdOk";
		this.cmdOk.Size = new System.Drawing.Size(80, 26);
		this.cmdOk.TabIndex = 2;
		this.cmdOk.Text = "OK";
		this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cmdCancel.Location = new System.Drawing.Point(144, 76);
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.Size = new System.Drawing.Size(80, 26);
		this.cmdCancel.TabIndex = 3;
		this.cmdCancel.Text = "Cancel";
		this.AcceptButton = this.cmdOk;
		this.CancelButton = this.cmdCancel;
		this.ClientSize = new System.Drawing.Size(234, 110);
		this.ControlBox = false;
		this.Controls.Add(this.lblHost);
		this.Controls.Add(this.txtHost);
		this.Controls.Add(this.lblPort);
		this.Controls.Add(this.txtPort);
		this.Controls.Add(this.cmdOk);
		this.Controls.Add(this.cmdCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Name = "AddBrokerForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Add Broker";
		this.ResumeLayout(false);
	}

	public string host
	{
		get { return this.txtHost.Text; }
	}

	/// <summary>
	/// Gives the text as typed, not the parsed number.
	/// </summary>
	public string port
	{
		get { return this.txtPort.Text; }
	}

	private void cmdOk_Click(object sender, System.EventArgs e)
	{
		// Only an empty box is refused; a host made only of spaces has a nonzero length and
		// passes.
		if (this.txtHost.TextLength == 0)
		{
			AMMessage.showError(AMMessage.INVALID_HOST);
			this.txtHost.Focus();
			return;
		}
		ushort port;
		// TryParse fails on "abc", "-1" or "70000", and "0" parses but is refused, so "8080"
		// passes while 0 and anything over 65535 do not.
		if (!UInt16.TryParse(this.txtPort.Text, out port) || port == 0)
		{
			AMMessage.showError(AMLibStatus.INVALID_PORT);
			this.txtPort.Focus();
			return;
		}
		this.DialogResult = DialogResult.OK;
		Close();
	}

	private void cmdCancel_Click(object sender, System.EventArgs e)
	{
		this.DialogResult = DialogResult.Cancel;
		Close();
	}
}
