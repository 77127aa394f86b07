/*
 * Modal dialog that lets the user choose between sending as plain email and sending through the
 * service, with an optional copy-to-storage checkbox. The choice comes back as the dialog result,
 * Yes for the service and No for email, because the radio handlers switch the Send button's
 * DialogResult. CopyToStorage reports the checkbox state after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
	/// <summary>
	/// Send Options Form
	/// </summary>
	public class formsendoption : System.Windows.Forms.Form
	{
		#region controls variable declaration
	
		private System.Windows.Forms.RadioButton radioLC;
		private System.Windows.Forms.RadioButton radioEmail;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox chkCopyToZenrivexStorage;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.ComponentModel.IContainer components = null;
		#endregion


		#region constructor
		public formsendoption()
		{			
			//
			// Required for Windows Form Designer support
			//and Initialize UI labels
			InitializeComponent();
		}
		#endregion constructor


		
		#region Public Properties  and Methods
		public bool CopyToStorage 
		{
			get 
			{  
				return chkCopyToZenrivexStorage.Checked;
			}
		}

		
		/// <summary>
		/// Can hide the checkbox, but selecting a radio button afterwards resets its visibility;
		/// CopyToStorage still reads Checked while the box is hidden.
		/// </summary>
		public void showCheckBox(bool show, bool copyToStorage)
		{
			chkCopyToZenrivexStorage.Visible = show;
			chkCopyToZenrivexStorage.Checked = copyToStorage;
		}
		#endregion
		#region Event Handling Methods
		private void btnSend_Click(object sender, System.EventArgs e)
		{
			Close();
        }

		private void radioEmail_CheckedChanged(object sender, System.EventArgs e)		
		{
			// Both radio handlers apply the same rule, so whichever of the pair's events fires,
			// the button result and the checkbox visibility match the current selection.
			if (radioEmail.Checked)
			{
				btnSend.DialogResult = DialogResult.No;
				chkCopyToZenrivexStorage.Visible = false;
			}
			if (radioLC.Checked)
			{
				btnSend.DialogResult = DialogResult.Yes;
				chkCopyToZenrivexStorage.Visible = true;
			}
		
		}

		private void radioLC_CheckedChanged(object sender, System.EventArgs e)			
		{
			if (radioEmail.Checked)
			{
				btnSend.DialogResult = DialogResult.No;
				chkCopyToZenrivexStorage.Visible = false;
			}
			if (radioLC.Checked)
			{
				btnSend.DialogResult = DialogResult.Yes;
				chkCopyToZenrivexStorage.Visible = true;
			}
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formsendoption));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSend = new System.Windows.Forms.Button();
			this.radioLC = new System.Windows.Forms.RadioButton();
			this.radioEmail = new System.Windows.Forms.RadioButton();
			this.chkCopyToZenrivexStorage = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = new System.Drawing.Point(188, 109);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 28);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSend
			// 
			this.btnSend.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSend.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSend.Location = new System.Drawing.Point(105, 109);
			this.btnSend.Margin = new System.Windows.Forms.Padding(4);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(75, 28);
			this.btnSend.TabIndex = 0;
			this.btnSend.Text = "Send";
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// radioLC
			// 
			this.radioLC.AutoSize = true;
			this.radioLC.Checked = true;
			this.radioLC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioLC.Location = new System.Drawing.Point(12, 38);
			this.radioLC.Margin = new System.Windows.Forms.Padding(4);
			this.radioLC.Name = "radioLC";
			this.radioLC.Size = new System.Drawing.Size(158, 21);
			this.radioLC.TabIndex = 1;
			this.radioLC.TabStop = true;
			this.radioLC.Text = "Send via ZenriVex®";
			this.radioLC.UseVisualStyleBackColor = true;
			this.radioLC.CheckedChanged += new System.EventHandler(this.radioLC_CheckedChanged);
			// 
			// radioEmail
			// 
			this.radioEmail.AutoSize = true;
			this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEmail.Location = new System.Drawing.Point(12, 10);
			this.radioEmail.Margin = new System.Windows.Forms.Padding(4);
			this.radioEmail.Name = "radioEmail";
			this.radioEmail.Size = new System.Drawing.Size(114, 21);
			this.radioEmail.TabIndex = 0;
			this.radioEmail.Text = "Send as email";
			this.radioEmail.UseVisualStyleBackColor = true;
			this.radioEmail.CheckedChanged += new System.EventHandler(this.radioEmail_CheckedChanged);
			// 
			// chkCopyToZenrivexStorage
			// 
			this.chkCopyToZenrivexStorage.AutoSize = true;
			this.chkCopyToZenrivexStorage.Location = new System.Drawing.Point(12, 69);
			this.chkCopyToZenrivexStorage.Margin = new System.Windows.Forms.Padding(4);
			this.chkCopyToZenrivexStorage.Name = "chkCopyToZenrivexStorage";
			this.chkCopyToZenrivexStorage.Size = new System.Drawing.Size(207, 21);
			this.chkCopyToZenrivexStorage.TabIndex = 3;
			this.chkCopyToZenrivexStorage.Text = "Copy to ZenriVex® Storage";
			this.chkCopyToZenrivexStorage.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.radioLC);
			this.panel1.Controls.Add(this.chkCopyToZenrivexStorage);
			this.panel1.Controls.Add(this.radioEmail);
			this.panel1.Controls.Add(this.btnSend);
			this.panel1.Location = new System.Drawing.Point(1, 2);
			this.panel1.Margin = new System.Windows.Forms.Padding(2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(278, 150);
			this.panel1.TabIndex = 4;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox1.Location = new System.Drawing.Point(161, 5);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(113, 36);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 38;
			this.pictureBox1.TabStop = false;
			// 
			// formsendoption
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(280, 154);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formsendoption";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Send Options";
			this.Load += new System.EventHandler(this.formsendoption_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}

		private void formsendoption_Load(object sender, System.EventArgs e)
		{
			// Brings the dialog to the foreground when it first loads.
			Activate();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
