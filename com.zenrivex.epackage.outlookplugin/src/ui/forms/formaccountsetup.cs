/*
 * Lets the user edit account credentials, package options and two send policies for the add-in,
 * then saves them. The constructor keeps a reference to the caller's runtimeconfigdata, builds the
 * controls and copies the stored values into them; the object's fields are not changed until Done
 * is clicked. btnDone_Click runs ValidateConfiguration, then SaveConfiguration copies the controls
 * back into the same object and writes it under the LCOutlookPluginConfiguration section, and then
 * the dialog closes. The expiry scroll bar and the read-only expiry text box are kept in step by
 * an inverted mapping that the load path and the scroll handler share.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.zenrivex.epackage.outlookplugin.config;
using com.zenrivex.epackage.outlookplugin.ui.resources;
using static com.commons.logger;
using Microsoft.Practices.EnterpriseLibrary.Configuration;

namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
	/// <summary>
	/// Settings dialog that edits the runtimeconfigdata it was given in place and writes it to the
	/// configuration store when Done passes validation.
	/// </summary>
	public class formaccountsetup : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabAccountOptions;
		private System.Windows.Forms.TabPage tabSendOptions;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Minimum stays at its default of 0 and LargeChange is 1, so the user can reach values 0
		/// to 14, which the scroll handler shows as 15 down to 1 days.
		/// </summary>
		private System.Windows.Forms.VScrollBar expiresInVScroll;
		private System.Windows.Forms.TextBox txtExpiresIn;
		private System.Windows.Forms.TextBox txtSecurityPhrase;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox chkEncrypt;
		private System.Windows.Forms.CheckBox chkCompress;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		
		private System.Windows.Forms.Button btnSignup;
		/// <summary>
		/// These three buttons sit together in panel2, so they form one exclusive group that is
		/// separate from the send-option buttons in panel1.
		/// </summary>
		private System.Windows.Forms.RadioButton radioNever;
		private System.Windows.Forms.RadioButton radioAskFirst2;
		private System.Windows.Forms.RadioButton radioAlways2;
		private System.Windows.Forms.Label lblHeader2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioAlways;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtSize;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.RadioButton radioSize;
		private System.Windows.Forms.RadioButton radioAskFirst;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.TextBox txtOrgKey;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set once in the constructor and dereferenced by every load and save, so a null argument
		/// fails as soon as LoadDataFromConfiguration runs.
		/// </summary>
		private runtimeconfigdata configData = null;

		/// <summary>
		/// The caller's configuration object is kept and edited directly, so changes are visible to
		/// the caller even if writing the store fails.
		/// </summary>
		public formaccountsetup(ref runtimeconfigdata lcConfig)
		{
			// The reference is stored before InitializeComponent runs; the designer code never
			// reads configData, so this order is harmless.
			configData = lcConfig;

			// Controls must exist before LoadDataFromConfiguration fills them, so this order
			// matters.
			InitializeComponent();
			LoadDataFromConfiguration();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formaccountsetup));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabAccountOptions = new System.Windows.Forms.TabPage();
			this.txtOrgKey = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnSignup = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.expiresInVScroll = new System.Windows.Forms.VScrollBar();
			this.txtExpiresIn = new System.Windows.Forms.TextBox();
			this.txtSecurityPhrase = new System.Windows.Forms.TextBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.chkEncrypt = new System.Windows.Forms.CheckBox();
			this.chkCompress = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabSendOptions = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblHeader2 = new System.Windows.Forms.Label();
			this.radioAlways2 = new System.Windows.Forms.RadioButton();
			this.radioNever = new System.Windows.Forms.RadioButton();
			this.radioAskFirst2 = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioAlways = new System.Windows.Forms.RadioButton();
			this.label10 = new System.Windows.Forms.Label();
			this.txtSize = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.radioSize = new System.Windows.Forms.RadioButton();
			this.radioAskFirst = new System.Windows.Forms.RadioButton();
			this.lblHeader = new System.Windows.Forms.Label();
			this.btnDone = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabAccountOptions.SuspendLayout();
			this.tabSendOptions.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabAccountOptions);
			this.tabControl1.Controls.Add(this.tabSendOptions);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabAccountOptions
			// 
			this.tabAccountOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabAccountOptions.Controls.Add(this.txtOrgKey);
			this.tabAccountOptions.Controls.Add(this.label3);
			this.tabAccountOptions.Controls.Add(this.btnSignup);
			this.tabAccountOptions.Controls.Add(this.label7);
			this.tabAccountOptions.Controls.Add(this.expiresInVScroll);
			this.tabAccountOptions.Controls.Add(this.txtExpiresIn);
			this.tabAccountOptions.Controls.Add(this.txtSecurityPhrase);
			this.tabAccountOptions.Controls.Add(this.txtPassword);
			this.tabAccountOptions.Controls.Add(this.txtUserName);
			this.tabAccountOptions.Controls.Add(this.label6);
			this.tabAccountOptions.Controls.Add(this.label5);
			this.tabAccountOptions.Controls.Add(this.chkEncrypt);
			this.tabAccountOptions.Controls.Add(this.chkCompress);
			this.tabAccountOptions.Controls.Add(this.label2);
			this.tabAccountOptions.Controls.Add(this.label1);
			resources.ApplyResources(this.tabAccountOptions, "tabAccountOptions");
			this.tabAccountOptions.Name = "tabAccountOptions";
			this.tabAccountOptions.UseVisualStyleBackColor = true;
			// 
			// txtOrgKey
			// 
			this.txtOrgKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtOrgKey, "txtOrgKey");
			this.txtOrgKey.Name = "txtOrgKey";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// btnSignup
			// 
			resources.ApplyResources(this.btnSignup, "btnSignup");
			this.btnSignup.Name = "btnSignup";
			this.btnSignup.Click += new System.EventHandler(this.btnSignup_Click);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// expiresInVScroll
			// 
			resources.ApplyResources(this.expiresInVScroll, "expiresInVScroll");
			this.expiresInVScroll.LargeChange = 1;
			this.expiresInVScroll.Maximum = 14;
			this.expiresInVScroll.Name = "expiresInVScroll";
			this.expiresInVScroll.Value = 1;
			this.expiresInVScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.expiresInVScroll_Scroll);
			// 
			// txtExpiresIn
			// 
			this.txtExpiresIn.BackColor = System.Drawing.Color.White;
			this.txtExpiresIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtExpiresIn, "txtExpiresIn");
			this.txtExpiresIn.Name = "txtExpiresIn";
			this.txtExpiresIn.ReadOnly = true;
			// 
			// txtSecurityPhrase
			// 
			this.txtSecurityPhrase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtSecurityPhrase, "txtSecurityPhrase");
			this.txtSecurityPhrase.Name = "txtSecurityPhrase";
			// 
			// txtPassword
			// 
			this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.Name = "txtPassword";
			// 
			// txtUserName
			// 
			this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtUserName, "txtUserName");
			this.txtUserName.Name = "txtUserName";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// chkEncrypt
			// 
			this.chkEncrypt.Checked = true;
			this.chkEncrypt.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.chkEncrypt, "chkEncrypt");
			this.chkEncrypt.Name = "chkEncrypt";
			// 
			// chkCompress
			// 
			this.chkCompress.Checked = true;
			this.chkCompress.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.chkCompress, "chkCompress");
			this.chkCompress.Name = "chkCompress";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// tabSendOptions
			// 
			this.tabSendOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabSendOptions.Controls.Add(this.panel2);
			this.tabSendOptions.Controls.Add(this.panel1);
			resources.ApplyResources(this.tabSendOptions, "tabSendOptions");
			this.tabSendOptions.Name = "tabSendOptions";
			this.tabSendOptions.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblHeader2);
			this.panel2.Controls.Add(this.radioAlways2);
			this.panel2.Controls.Add(this.radioNever);
			this.panel2.Controls.Add(this.radioAskFirst2);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// lblHeader2
			// 
			resources.ApplyResources(this.lblHeader2, "lblHeader2");
			this.lblHeader2.Name = "lblHeader2";
			// 
			// radioAlways2
			// 
			resources.ApplyResources(this.radioAlways2, "radioAlways2");
			this.radioAlways2.Checked = true;
			this.radioAlways2.Name = "radioAlways2";
			this.radioAlways2.TabStop = true;
			this.radioAlways2.UseVisualStyleBackColor = true;
			// 
			// radioNever
			// 
			resources.ApplyResources(this.radioNever, "radioNever");
			this.radioNever.Name = "radioNever";
			this.radioNever.UseVisualStyleBackColor = true;
			// 
			// radioAskFirst2
			// 
			resources.ApplyResources(this.radioAskFirst2, "radioAskFirst2");
			this.radioAskFirst2.Name = "radioAskFirst2";
			this.radioAskFirst2.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioAlways);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.txtSize);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.radioSize);
			this.panel1.Controls.Add(this.radioAskFirst);
			this.panel1.Controls.Add(this.lblHeader);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// radioAlways
			// 
			resources.ApplyResources(this.radioAlways, "radioAlways");
			this.radioAlways.Checked = true;
			this.radioAlways.Name = "radioAlways";
			this.radioAlways.TabStop = true;
			this.radioAlways.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// txtSize
			// 
			resources.ApplyResources(this.txtSize, "txtSize");
			this.txtSize.Name = "txtSize";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// radioSize
			// 
			resources.ApplyResources(this.radioSize, "radioSize");
			this.radioSize.Name = "radioSize";
			this.radioSize.UseVisualStyleBackColor = true;
			// 
			// radioAskFirst
			// 
			resources.ApplyResources(this.radioAskFirst, "radioAskFirst");
			this.radioAskFirst.Name = "radioAskFirst";
			this.radioAskFirst.UseVisualStyleBackColor = true;
			// 
			// lblHeader
			// 
			resources.ApplyResources(this.lblHeader, "lblHeader");
			this.lblHeader.Name = "lblHeader";
			// 
			// btnDone
			// 
			resources.ApplyResources(this.btnDone, "btnDone");
			this.btnDone.Name = "btnDone";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// formaccountsetup
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnDone);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formaccountsetup";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.formaccountsetup_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabAccountOptions.ResumeLayout(false);
			this.tabAccountOptions.PerformLayout();
			this.tabSendOptions.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region formaccountsetup event handlers
		/// <summary>
		/// Empty because all initial values are already loaded in the constructor, before the form
		/// is shown.
		/// </summary>
		private void formaccountsetup_Load(object sender, System.EventArgs e)
		{
		}

		private void btnDone_Click(object sender, System.EventArgs e)
		{
			// The dialog stays open on invalid input; nothing is saved until validation succeeds.
			if(ValidateConfiguration(true))
			{
				SaveConfiguration();
				// Close is reached even when the configuration write fails, because
				// SaveConfiguration catches and logs that exception instead of throwing.
				this.Close();
			}
		}

		private void expiresInVScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// The scroll bar runs top to bottom, so the value is inverted to give days counting
			// up: with Maximum 14, scroll value 1 shows 14 and value 14 shows 1.
			txtExpiresIn.Text = (expiresInVScroll.Maximum + 1 - e.NewValue).ToString();
		}
		#endregion
		
		#region Configuration Handling
		private void LoadDataFromConfiguration()
		{
			// Stored strings are copied into the text boxes unchanged; trimming happens only when
			// saving.
			txtUserName.Text = configData.UserName;
			txtPassword.Text = configData.EncryptDecryptPassword;
			txtOrgKey.Text = configData.OrgKey;
			txtSecurityPhrase.Text = configData.SecurityPhrase;
			txtExpiresIn.Text = configData.ExpiresIn.ToString();
			// Inverse of the scroll mapping: ExpiresIn 3 gives scroll value 12. An ExpiresIn
			// outside 1 to 15 gives a value outside the bar's range, which the ScrollBar.Value
			// setter rejects.
			expiresInVScroll.Value = expiresInVScroll.Maximum + 1 - configData.ExpiresIn;

			// These assignments override the designer's default of both boxes being checked.
			chkCompress.Checked = configData.CompressFiles;
			chkEncrypt.Checked = configData.EncryptFiles;

			// Loaded even when SendOption is not SIZE, although saving clears it for the other
			// options.
			txtSize.Text = configData.AttachmentSize;

			// If SendOption matches none of these, the designer default radioAlways stays checked.
			if(configData.SendOption == runtimeconfigdata.SendOptions.ALWAYS)
				radioAlways.Checked = true;
			else if(configData.SendOption == runtimeconfigdata.SendOptions.ASK)
				radioAskFirst.Checked = true;
			else if(configData.SendOption == runtimeconfigdata.SendOptions.SIZE)
				radioSize.Checked = true;

            // If SendToStorageOption matches none of these, the designer default radioAlways2
            // stays checked.
            if (configData.SendToStorageOption == runtimeconfigdata.SendToStorageOptions.ALWAYS)
                radioAlways2.Checked = true;
            else if (configData.SendToStorageOption == runtimeconfigdata.SendToStorageOptions.ASK)
                radioAskFirst2.Checked = true;
            else if (configData.SendToStorageOption == runtimeconfigdata.SendToStorageOptions.NEVER)
                radioNever.Checked = true;
		}

		private void SaveConfiguration()
		{
			// Free-text fields are trimmed, so spaces typed before or after a value are not
			// stored.
			configData.UserName = txtUserName.Text.Trim();
			configData.EncryptDecryptPassword = txtPassword.Text.Trim();
			configData.OrgKey = txtOrgKey.Text.Trim();
			configData.SecurityPhrase = txtSecurityPhrase.Text.Trim();
			// The text box is read-only and only set from an integer, so parsing it succeeds as
			// long as the load and the scroll handler are the only writers.
			configData.ExpiresIn = Int32.Parse(txtExpiresIn.Text.Trim());
			configData.CompressFiles = chkCompress.Checked;
			configData.EncryptFiles = chkEncrypt.Checked;

			if(radioAlways.Checked)
			{
				configData.SendOption = runtimeconfigdata.SendOptions.ALWAYS;
				// The size threshold only applies to the SIZE option, so it is cleared for the
				// other choices.
				configData.AttachmentSize = "";
			}
			else if(radioAskFirst.Checked)
			{
				configData.SendOption = runtimeconfigdata.SendOptions.ASK;
				configData.AttachmentSize = "";
			}
			else if(radioSize.Checked)
			{
				configData.SendOption = runtimeconfigdata.SendOptions.SIZE;
				// Stored untrimmed, while validation trims before parsing.
				configData.AttachmentSize = txtSize.Text;
			}

            // Each branch assigns only on a match, so if no storage button is checked, the stored
            // SendToStorageOption stays as it was.
            if (radioAlways2.Checked)
            {
                configData.SendToStorageOption = runtimeconfigdata.SendToStorageOptions.ALWAYS;
            }
            else if (radioAskFirst2.Checked)
            {
                configData.SendToStorageOption = runtimeconfigdata.SendToStorageOptions.ASK;
            }
            else if (radioNever.Checked)
            {
                configData.SendToStorageOption = runtimeconfigdata.SendToStorageOptions.NEVER;
            }
           
			// A failed write is only logged; the dialog still closes and the in-memory settings
			// keep the new values.
			try 
			{
				ConfigurationManager.WriteConfiguration("LCOutlookPluginConfiguration", configData);
			}
			catch(Exception ex) 
			{
				log.Error(ex);
			}
		}

		/// <summary>
		/// Only the attachment size is checked, and only when the size option is chosen; it must
		/// parse as a positive integer.
		/// </summary>
		private bool ValidateConfiguration(bool displayPopups)
		{
			try
			{
				// For the other send options no parsing is done, so txtSize may hold any text when
				// ALWAYS or ASK is selected.
				if(radioSize.Checked)
				{
					// Trimming lets surrounding spaces through: " 250 " parses to 250 and passes
					// validation.
					int temp = Int32.Parse(txtSize.Text.Trim());
					// Zero and negative sizes are routed to the same error path as unparsable
					// text.
					if(temp <= 0)
						throw new Exception("");
				}
			}
			catch
			{
				// displayPopups lets a caller validate without showing a message; btnDone_Click
				// passes true.
				if(displayPopups)
				{
					MessageBox.Show(globalizedstring.GetUIMessageString("ERROR_INVALID_ATTACHMENT_SIZE_MSG"), globalizedstring.GetUIMessageString("ERROR_INVALID_ATTACHMENT_SIZE_CAPTION"));
				}

				// Every failure ends here, including an overflow past Int32.MaxValue: "0", "-5"
				// and "abc" all return false and leave the dialog open.
				return false;
			}
			
			return true;
		}
		#endregion

		private void btnSignup_Click(object sender, System.EventArgs e)
		{
			// Only FileName is set before Start; neither the result of the call nor the started
			// process is checked afterwards.
			System.Diagnostics.Process proc = new System.Diagnostics.Process();
			proc.StartInfo.FileName = "www.signup-portal.example/signup";
			proc.Start(); 
		}
	}
}
