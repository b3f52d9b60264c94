/*
 * Collects a password, masked with asterisks, in a modal dialog whose caption the caller sets. OK
 * accepts any text, even an empty one. A caller therefore tells cancel from an empty password only
 * by ShowDialog's result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks for a configuration's lock password.
/// </summary>
public class PasswordForm : System.Windows.Forms.Form
{
	private System.Windows.Forms.Label lblPassword;
	private System.Windows.Forms.TextBox txtPassword;
	private System.Windows.Forms.Button cmdOk;
	private System.Windows.Forms.Button cmdCancel;

	private System.ComponentModel.Container components = null;

	public PasswordForm()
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
		this.lblPassword = new System.Windows.Forms.Label();
		this.txtPassword = new System.Windows.Forms.TextBox();
		this.cmdOk = new System.Windows.Forms.Button();
		this.cmdCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		this.lblPassword.Location = new System.Drawing.Point(8, 8);
		this.lblPassword.Name = "lblPassword";
		this.lblPassword.Size = new System.Drawing.Size(64, 24);
		this.lblPassword.Text = "Password:";
		this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.txtPassword.Location = new System.Drawing.Point(72, 10);
		this.txtPassword.Name = "txtPassword";
		this.txtPassword.PasswordChar = '*';
		this.txtPassword.Size = new System.Drawing.Size(152, 20);
		this.txtPassword.TabIndex = 0;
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
		this.Controls.Add(this.lblPassword);
		this.Controls.Add(this.txtPassword);
		this.Controls.Add(this.cmdOk);
		this.Controls.Add(this.cmdCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Name = "PasswordForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.ResumeLayout(false);
	}

	public string password
	{
		// The text as typed; askPassword turns cancel into null, so an empty string here still
		// means OK was pressed.
		get { return this.txtPassword.Text; }
	}

	private void cmdOk_Click(object sender, System.EventArgs e)
	{
		this.DialogResult = DialogResult.OK;
		Close();
	}

	private void cmdCancel_Click(object sender, System.EventArgs e)
	{
		this.DialogResult = DialogResult.Cancel;
		Close();
	}
}
