/*
 * Wraps one ListBox so callers reach its entries and selection through Items, SelectedIndex and
 * SelectedItem. OK and a double click share one handler, which closes with OK only when an entry
 * is selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Modal list picker: the caller fills Items and the starting SelectedIndex; OK (or a double
/// click) closes with the chosen entry in SelectedItem, Cancel closes with DialogResult.Cancel.
/// </summary>
public class SelectListForm : System.Windows.Forms.Form
{
	private System.Windows.Forms.ListBox lstItems;
	private System.Windows.Forms.Button cmdOk;
	private System.Windows.Forms.Button cmdCancel;

	private System.ComponentModel.Container components = null;

	public SelectListForm()
	{
		InitializeComponent();
		// A double click with nothing selected hits the same check as OK and leaves the dialog
		// open.
		this.lstItems.DoubleClick += new EventHandler(this.cmdOk_Click);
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
		this.lstItems = new System.Windows.Forms.ListBox();
		this.cmdOk = new System.Windows.Forms.Button();
		this.cmdCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		this.lstItems.Location = new System.Drawing.Point(8, 8);
		this.lstItems.Name = "lstItems";
		this.lstItems.Size = new System.Drawing.Size(272, 160);
		this.lstItems.TabIndex = 0;
		this.cmdOk.Location = new System.Drawing.Point(112, 176);
		this.cmdOk.Name = "cmdOk";
		this.cmdOk.Size = new System.Drawing.Size(80, 26);
		this.cmdOk.TabIndex = 1;
		this.cmdOk.Text = "OK";
		this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cmdCancel.Location = new System.Drawing.Point(200, 176);
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.Size = new System.Drawing.Size(80, 26);
		this.cmdCancel.TabIndex = 2;
		this.cmdCancel.Text = "Cancel";
		this.AcceptButton = this.cmdOk;
		this.CancelButton = this.cmdCancel;
		this.ClientSize = new System.Drawing.Size(288, 210);
		this.Controls.Add(this.lstItems);
		this.Controls.Add(this.cmdOk);
		this.Controls.Add(this.cmdCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "SelectListForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "SelectListForm";
		this.ResumeLayout(false);
	}

	public ListBox.ObjectCollection Items
	{
		get { return this.lstItems.Items; }
	}

	public int SelectedIndex
	{
		get { return this.lstItems.SelectedIndex; }
		// Setting -1 clears the selection; an index past the list's end makes the ListBox throw.
		set { this.lstItems.SelectedIndex = value; }
	}

	public object SelectedItem
	{
		get { return this.lstItems.SelectedItem; }
	}

	// Nothing chosen keeps the dialog open.
	private void cmdOk_Click(object sender, System.EventArgs e)
	{
		if (this.lstItems.SelectedIndex < 0)
		{
			this.lstItems.Focus();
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
