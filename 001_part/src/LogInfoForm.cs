/*
 * A read-only, resizable window that shows log text. Callers fill the text box exposed by logBox,
 * and the Close button, docked along the bottom, closes the form.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

public class LogInfoForm : System.Windows.Forms.Form
{
	private System.Windows.Forms.Button cmdClose;
	private System.Windows.Forms.TextBox txtLog;

	private System.ComponentModel.Container components = null;

    public LogInfoForm()
	{
		InitializeComponent();
        this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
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
		ResourceManager resources = new ResourceManager(typeof(LogInfoForm));
		this.cmdClose = new System.Windows.Forms.Button();
		this.txtLog = new System.Windows.Forms.TextBox();
		this.SuspendLayout();
		// 
		// cmdClose
		// 
		this.cmdClose.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.cmdClose.Location = new System.Drawing.Point(0, 534);
		this.cmdClose.Name = "cmdClose";
		this.cmdClose.Size = new System.Drawing.Size(632, 24);
		this.cmdClose.TabIndex = 1;
		this.cmdClose.Text = "Close";
		// 
		// txtLog
		// 
		this.txtLog.BackColor = System.Drawing.Color.White;
		this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
		this.txtLog.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.txtLog.Location = new System.Drawing.Point(0, 0);
		this.txtLog.Multiline = true;
		this.txtLog.Name = "txtLog";
		this.txtLog.ReadOnly = true;
		this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.txtLog.Size = new System.Drawing.Size(632, 534);
		this.txtLog.TabIndex = 2;
		this.txtLog.Text = "";
		// 
		// LogInfoForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
		this.ClientSize = new System.Drawing.Size(632, 558);
		this.Controls.Add(this.txtLog);
		this.Controls.Add(this.cmdClose);
        this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		this.Name = "LogInfoForm";
		this.Text = "LogInfoForm";
		this.ResumeLayout(false);
	}

	private void cmdClose_Click(object sender, System.EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Returns the control itself rather than its text, so callers can append to or replace the log
	/// directly.
	/// </summary>
	public System.Windows.Forms.TextBox logBox
	{
		get { return this.txtLog; }
	}
}
