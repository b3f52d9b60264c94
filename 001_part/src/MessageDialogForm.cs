/*
 * An abstract base for modal wait dialogs that show MessageText under a wait cursor. On first
 * activation it runs the subclass's execute and sets DialogResult to OK, or to Abort after showing
 * an AMException. Then it closes itself, so ShowDialog returns once the work is done.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public abstract class MessageDialogForm : System.Windows.Forms.Form
{
	private System.Windows.Forms.Label lblMsg;
	private System.ComponentModel.IContainer components;
	private bool executed;

    protected abstract void execute();

    public MessageDialogForm()
	{
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.lblMsg = new System.Windows.Forms.Label();
		this.SuspendLayout();
		// 
		// lblMsg
		// 
		this.lblMsg.BackColor = System.Drawing.SystemColors.ControlLight;
		this.lblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lblMsg.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		this.lblMsg.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblMsg.Location = new System.Drawing.Point(0, 0);
		this.lblMsg.Name = "lblMsg";
		this.lblMsg.Size = new System.Drawing.Size(528, 54);
		this.lblMsg.TabIndex = 0;
		this.lblMsg.Text = "lblMsg";
		this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// MessageDialogForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
		this.BackColor = System.Drawing.SystemColors.Control;
		this.ClientSize = new System.Drawing.Size(528, 54);
		this.ControlBox = false;
		this.Controls.Add(this.lblMsg);
		this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
		this.Name = "MessageDialogForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "MessageDialogForm";
		this.ResumeLayout(false);
	}

    protected override void OnActivated(EventArgs e)
    {
        base.OnActivated(e);
        // The work runs once: closing its error message activates the dialog again.
        if (executed)
            return;
        executed = true;
        // Lets the dialog and its message paint before execute blocks the UI thread.
        System.Windows.Forms.Application.DoEvents();
        try
        {
            execute();
            this.DialogResult = DialogResult.OK;
        }
        catch (AMException x)
        {
            x.showErrorMessage();
            this.DialogResult = DialogResult.Abort;
        }
        Close();
    }

    public string MessageText
	{
        get
        {
            return lblMsg.Text;
        }
        set
        {
            lblMsg.Text = value;
        }
    }
}
