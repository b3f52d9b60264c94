/*
 * Collects one interface name in a modal dialog with no control box. OK is the accept button, so
 * Enter runs the same check. The handler sets DialogResult.OK only when the box holds text, so a
 * caller reads interfaceName after checking ShowDialog's result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks for one interface name; OK closes only when the box is not empty.
/// </summary>
public class AddInterfaceForm : System.Windows.Forms.Form
{
	private System.Windows.Forms.Label lblInterface;
	private System.Windows.Forms.TextBox txtInterface;
	private System.Windows.Forms.Button cmdOk;
	private System.Windows.Forms.Button cmdCancel;

	private System.ComponentModel.Container components = null;

	public AddInterfaceForm()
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
		this.lblInterface = new System.Windows.Forms.Label();
		this.txtInterface = new System.Windows.Forms.TextBox();
		this.cmdOk = new System.Windows.Forms.Button();
		this.cmdCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		this.lblInterface.Location = new System.Drawing.Point(8, 8);
		this.lblInterface.Name = "lblInterface";
		this.lblInterface.Size = new System.Drawing.Size(64, 24);
		this.lblInterface.Text = "Interface:";
		this.lblInterface.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.txtInterface.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtInterface.Location = new System.Drawing.Point(72, 10);
		this.txtInterface.MaxLength = 256;
		this.txtInterface.Name = "txtInterface";
		this.txtInterface.Size = new System.Drawing.Size(152, 20);
		this.txtInterface.TabIndex = 0;
		this.cmdOk.Location = new System.Drawing.Point(56, 44);
		this.cmdOk.Name = "cmdOk";
		this.cmdOk.Size = new System.Drawing.Size(80, 26);
		this.cmdOk.TabIndex = 1;
		this.cmdOk.Text = "OK";
		this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cmdCancel.Location = new System.Drawing.Point(144, 44);
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.Size = new System.Drawing.Size(80, 26);
		this.cmdCancel.TabIndex = 2;
		this.cmdCancel.Text = "Cancel";
		this.AcceptButton = this.cmdOk;
		this.CancelButton = this.cmdCancel;
		this.ClientSize = new System.Drawing.Size(234, 78);
		this.ControlBox = false;
		this.Controls.Add(this.lblInterface);
		this.Controls.Add(this.txtInterface);
		this.Controls.Add(this.cmdOk);
		this.Controls.Add(this.cmdCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Name = "AddInterfaceForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Add Interface";
		this.ResumeLayout(false);
	}

	public string interfaceName
	{
		// The raw text, untrimmed.
		get { return this.txtInterface.Text; }
	}

	private void cmdOk_Click(object sender, System.EventArgs e)
	{
		// An empty box just takes focus back, with no message; a name of only spaces has a nonzero
		// length and is accepted.
		if (this.txtInterface.TextLength == 0)
		{
			this.txtInterface.Focus();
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
