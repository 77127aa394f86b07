/*
 * Sends the objects gathered in the static Storage.arrLstSendStorage as one package. Send parses
 * the recipients, fetches the runtime configuration and hands name, recipients, comment and the
 * list to Storage.SendStoragePackage, then reports the outcome in a message box and closes. Cancel
 * closes through its DialogResult. Every close raises FormClosed, which empties the list, so the
 * gathered objects are dropped whether the send succeeded, failed or was cancelled.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Configuration;
using com.zenrivex.epackage.outlookplugin.businesslayer;
using com.zenrivex.epackage.outlookplugin.ui.resources;
using com.zenrivex.epackage.outlookplugin.config;

namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
    /// <summary>
    /// Dialog that sends the storage objects in Storage.arrLstSendStorage as a package (name,
    /// recipient e-mails, comment). The list is cleared when the dialog closes, so a later send
    /// starts from an empty list.
    /// </summary>
    public class frmSendPackageStorage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPackageName;
        private System.Windows.Forms.Label lblRecipients;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TextBox txtPackageName;
        private System.Windows.Forms.TextBox txtRecipients;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;

        public frmSendPackageStorage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPackageName = new System.Windows.Forms.TextBox();
            this.txtRecipients = new System.Windows.Forms.TextBox();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.lblPackageName = new System.Windows.Forms.Label();
            this.lblRecipients = new System.Windows.Forms.Label();
            this.lblComment = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtPackageName
            // 
            this.txtPackageName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPackageName.Location = new System.Drawing.Point(112, 13);
            this.txtPackageName.Name = "txtPackageName";
            this.txtPackageName.Size = new System.Drawing.Size(236, 20);
            this.txtPackageName.TabIndex = 0;
            // 
            // txtRecipients
            // 
            this.txtRecipients.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecipients.Location = new System.Drawing.Point(112, 45);
            this.txtRecipients.Multiline = true;
            this.txtRecipients.Name = "txtRecipients";
            this.txtRecipients.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRecipients.Size = new System.Drawing.Size(236, 60);
            this.txtRecipients.TabIndex = 1;
            // 
            // txtComment
            // 
            this.txtComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtComment.Location = new System.Drawing.Point(112, 115);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComment.Size = new System.Drawing.Size(236, 60);
            this.txtComment.TabIndex = 2;
            // 
            // lblPackageName
            // 
            this.lblPackageName.AutoSize = true;
            this.lblPackageName.Location = new System.Drawing.Point(18, 13);
            this.lblPackageName.Name = "lblPackageName";
            this.lblPackageName.Size = new System.Drawing.Size(87, 13);
            this.lblPackageName.TabIndex = 5;
            this.lblPackageName.Text = "Package Name :";
            // 
            // lblRecipients
            // 
            this.lblRecipients.Location = new System.Drawing.Point(6, 45);
            this.lblRecipients.Name = "lblRecipients";
            this.lblRecipients.Size = new System.Drawing.Size(100, 60);
            this.lblRecipients.TabIndex = 6;
            this.lblRecipients.Text = "Recipients (e-mail addresses, one per line) :";
            this.lblRecipients.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(45, 115);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(57, 13);
            this.lblComment.TabIndex = 7;
            this.lblComment.Text = "Comment :";
            // 
            // btnSend
            // 
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSend.Location = new System.Drawing.Point(222, 185);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(56, 23);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(284, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(59, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSendPackageStorage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(355, 217);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.lblRecipients);
            this.Controls.Add(this.lblPackageName);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.txtRecipients);
            this.Controls.Add(this.txtPackageName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "frmSendPackageStorage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Send from Storage";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSendPackageStorage_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void btnSend_Click(object sender, EventArgs e)
        {
            ArrayList recipients = frmShare.ParseRecipients(txtRecipients.Text);
            // Refused as a mail without recipients is; the form stays open.
            if (recipients.Count == 0)
            {
                MessageBox.Show(globalizedstring.GetUIMessageString("ERROR_NO_RECIPIENT_MSG"), globalizedstring.GetUIMessageString("ERROR_NO_RECIPIENT_CAPTION"));
                return;
            }

            // The configuration is fetched again on each send and passed by ref to the Storage
            // constructor.
            runtimeconfigdata configData = (runtimeconfigdata)ConfigurationManager.GetConfiguration("LCOutlookPluginConfiguration");
            // Only the package name is trimmed; the comment goes as typed. The static list itself
            // is passed, so it must still be filled at this point.
            if (new Storage(ref configData).SendStoragePackage(txtPackageName.Text.Trim(), recipients, txtComment.Text, Storage.arrLstSendStorage))
            {
                MessageBox.Show(globalizedstring.GetUIMessageString("SUCCESS_SEND_PACKAGE_MSG"), globalizedstring.GetUIMessageString("SUCCESS_SEND_PACKAGE_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_MSG"), globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Closed only now, so the list is not cleared before it is sent.
            this.Close();
        }

        /// <summary>
        /// Runs on every way the form closes, so the list never carries over into the next dialog.
        /// </summary>
        private void frmSendPackageStorage_FormClosed(object sender, FormClosedEventArgs e)
        {
            Storage.arrLstSendStorage.Clear();
        }
    }
}
