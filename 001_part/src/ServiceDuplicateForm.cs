/*
 * Lets the user edit copies of a service node's env file name and log settings in a fixed modal
 * dialog. The constructor copies the node's arrays and fills the text boxes. It checks the disable
 * box when the stored log name is empty. OK validates the boxes, writes them into the copies and
 * closes with DialogResult.OK, after which the caller reads the attributes and fileDatas
 * properties. Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

	public class ServiceDuplicateForm : System.Windows.Forms.Form {
		private System.Windows.Forms.Label lblEnvFile;
		private System.Windows.Forms.TextBox txtEnvFileName;
		private System.Windows.Forms.TextBox txtLogFileName;
		private System.Windows.Forms.Label lblLogFileName;
		private System.Windows.Forms.CheckBox chkLogDisable;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.ComponentModel.Container components;
		private string[] _attributes;
		private string[] _fileDatas;

		/**************************/
		/*		初期化			  */
		/**************************/
		public ServiceDuplicateForm(ServiceNode node) {
			InitializeComponent();

			// Attached before the constructor sets Checked, so a blank stored log name makes the
			// log box read-only at once.
			this.chkLogDisable.CheckedChanged += new EventHandler(this.chkLogDisable_CheckedChanged);
			this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
			this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);

			// Edit copies, so Cancel leaves the node's arrays unchanged. The node needs at least
			// DAPENVNAME + 1 attributes and MSGBUF + 1 file data entries.
			_attributes = new string[node.attributes.Length];
			_fileDatas = new string[node.fileDatas.Length];
			node.attributes.CopyTo(_attributes, 0);
			node.fileDatas.CopyTo(_fileDatas, 0);

			this.txtEnvFileName.Text = _attributes[ServiceAttributes.DAPENVNAME];
			if (_fileDatas[EnvFileAttributes.LOG].Length == 0) {
				this.chkLogDisable.Checked = true;
			} else {
				this.txtLogFileName.Text = _fileDatas[EnvFileAttributes.LOG];
			}
		}
		
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.lblEnvFile = new System.Windows.Forms.Label();
			this.txtEnvFileName = new System.Windows.Forms.TextBox();
			this.txtLogFileName = new System.Windows.Forms.TextBox();
			this.lblLogFileName = new System.Windows.Forms.Label();
			this.chkLogDisable = new System.Windows.Forms.CheckBox();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
		
			
			this.lblEnvFile.Location = new System.Drawing.Point(8, 8);
			this.lblEnvFile.Name = "lblEnvFile";
			this.lblEnvFile.Size = new System.Drawing.Size(88, 24);
			this.lblEnvFile.TabIndex = 0;
			this.lblEnvFile.Text = "Env File Name:";
			this.lblEnvFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.txtEnvFileName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.txtEnvFileName.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtEnvFileName.Location = new System.Drawing.Point(96, 8);
			this.txtEnvFileName.Name = "txtEnvFileName";
			this.txtEnvFileName.Size = new System.Drawing.Size(152, 20);
			this.txtEnvFileName.TabIndex = 1;
			this.txtEnvFileName.Text = "";

			this.txtLogFileName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.txtLogFileName.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtLogFileName.Location = new System.Drawing.Point(96, 36);
			this.txtLogFileName.Name = "txtLogFileName";
			this.txtLogFileName.Size = new System.Drawing.Size(152, 20);
			this.txtLogFileName.TabIndex = 3;
			this.txtLogFileName.Text = "";

			this.lblLogFileName.Location = new System.Drawing.Point(9, 36);
			this.lblLogFileName.Name = "lblLogFileName";
			this.lblLogFileName.Size = new System.Drawing.Size(87, 24);
			this.lblLogFileName.TabIndex = 2;
			this.lblLogFileName.Text = "Log File Name:";
			this.lblLogFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			this.chkLogDisable.Location = new System.Drawing.Point(8, 64);
			this.chkLogDisable.Name = "chkLogDisable";
			this.chkLogDisable.Size = new System.Drawing.Size(112, 24);
			this.chkLogDisable.TabIndex = 4;
			this.chkLogDisable.Text = "Disable Logging";

			this.cmdOk.Location = new System.Drawing.Point(128, 64);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(56, 24);
			this.cmdOk.TabIndex = 5;
			this.cmdOk.Text = "OK";

			this.cmdCancel.Location = new System.Drawing.Point(192, 64);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(56, 24);
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "Cancel";

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(258, 96);
			this.ControlBox = false;
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.chkLogDisable);
			this.Controls.Add(this.txtLogFileName);
			this.Controls.Add(this.lblLogFileName);
			this.Controls.Add(this.txtEnvFileName);
			this.Controls.Add(this.lblEnvFile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServiceDuplicateForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ServiceDuplicateForm";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Returns the edited array itself, which holds the user's changes only after OK.
		/// </summary>
		public string[] attributes {
			get { return _attributes; }
		}

		public string[] fileDatas {
			get { return _fileDatas; }
		}

		private void chkLogDisable_CheckedChanged(object sender, System.EventArgs e) {
			// The box keeps any typed name visible but uneditable while logging is off.
			this.txtLogFileName.ReadOnly = this.chkLogDisable.Checked;
		}

		private void cmdOk_Click(object sender, System.EventArgs e) {
			// An empty env name keeps the dialog open and writes nothing to the copies.
			if (this.txtEnvFileName.TextLength == 0) {
				this.txtEnvFileName.Focus();
				return;
			}
			// Disabling clears the log, its size and the debug levels and sets no message buffers. A
			// log name left in the box is ignored.
			if (this.chkLogDisable.Checked) {
				_fileDatas[EnvFileAttributes.LOG] = string.Empty;
				_fileDatas[EnvFileAttributes.LOGMAXSIZE] = string.Empty;
				_fileDatas[EnvFileAttributes.DEBUGLEVEL] = string.Empty;
				_fileDatas[EnvFileAttributes.MSGBUF] = "0";
			} else {
				// With logging on, an empty log name returns before any field is written.
				if (this.txtLogFileName.TextLength == 0) {
					this.txtLogFileName.Focus();
					return;
				}
				_fileDatas[EnvFileAttributes.LOG] = this.txtLogFileName.Text;
			}
			_attributes[ServiceAttributes.DAPENVNAME] = this.txtEnvFileName.Text;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e) {
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
	}
