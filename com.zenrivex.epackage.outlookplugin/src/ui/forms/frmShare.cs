/*
 * Creates a share for the folder in ShareMain.CurrentFS, or edits its existing share once populate
 * has loaded it, through the owner's Storage object. GetShare, ShareItem and EditShare take no
 * arguments, so populate and btnOk_Click rebuild the static Storage.arrlstParameters list before
 * each call. shareId decides which call OK makes. Afterwards the owner's tree selection is moved
 * to the parent folder when needed, and the tree node and list view are refreshed. ParseRecipients
 * is also used by the send dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.zenrivex.common.entity.share.dto;
using com.zenrivex.epackage.outlookplugin.businesslayer;

namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
    /// <summary>
    /// Dialog that shares the folder in ShareMain.CurrentFS (name, writable flag, recipient
    /// e-mails), or edits its share once populate has been called, and then refreshes the owner.
    /// </summary>
    public class frmShare : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblShareName;
        private System.Windows.Forms.Label lblRecipients;
        private System.Windows.Forms.CheckBox chkWritable;
        private System.Windows.Forms.TextBox txtRecipients;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.TextBox txtShareName;

        /// <summary>
        /// The storage control that opened the dialog; its objStorage does the work, and its tree
        /// and list view are updated after OK.
        /// </summary>
        private uctlStorage owner = null;

        /// <summary>
        /// Id of the share being edited; 0 while a new share is being added.
        /// </summary>
        private long shareId = 0;

        public frmShare(uctlStorage owner)
        {
            InitializeComponent();
            this.owner = owner;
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
            this.txtShareName = new System.Windows.Forms.TextBox();
            this.chkWritable = new System.Windows.Forms.CheckBox();
            this.txtRecipients = new System.Windows.Forms.TextBox();
            this.lblShareName = new System.Windows.Forms.Label();
            this.lblRecipients = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtShareName
            // 
            this.txtShareName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShareName.Location = new System.Drawing.Point(112, 13);
            this.txtShareName.Name = "txtShareName";
            this.txtShareName.Size = new System.Drawing.Size(236, 20);
            this.txtShareName.TabIndex = 0;
            // 
            // chkWritable
            // 
            this.chkWritable.AutoSize = true;
            this.chkWritable.Location = new System.Drawing.Point(112, 42);
            this.chkWritable.Name = "chkWritable";
            this.chkWritable.Size = new System.Drawing.Size(200, 17);
            this.chkWritable.TabIndex = 1;
            this.chkWritable.Text = "Recipients may change the contents";
            this.chkWritable.UseVisualStyleBackColor = true;
            // 
            // txtRecipients
            // 
            this.txtRecipients.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecipients.Location = new System.Drawing.Point(112, 68);
            this.txtRecipients.Multiline = true;
            this.txtRecipients.Name = "txtRecipients";
            this.txtRecipients.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRecipients.Size = new System.Drawing.Size(236, 90);
            this.txtRecipients.TabIndex = 2;
            // 
            // lblShareName
            // 
            this.lblShareName.AutoSize = true;
            this.lblShareName.Location = new System.Drawing.Point(33, 13);
            this.lblShareName.Name = "lblShareName";
            this.lblShareName.Size = new System.Drawing.Size(70, 13);
            this.lblShareName.TabIndex = 5;
            this.lblShareName.Text = "Share Name :";
            // 
            // lblRecipients
            // 
            this.lblRecipients.Location = new System.Drawing.Point(6, 68);
            this.lblRecipients.Name = "lblRecipients";
            this.lblRecipients.Size = new System.Drawing.Size(100, 60);
            this.lblRecipients.TabIndex = 6;
            this.lblRecipients.Text = "Recipients (e-mail addresses, one per line) :";
            this.lblRecipients.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(222, 168);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(56, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(284, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(59, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmShare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(355, 200);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblRecipients);
            this.Controls.Add(this.lblShareName);
            this.Controls.Add(this.txtRecipients);
            this.Controls.Add(this.chkWritable);
            this.Controls.Add(this.txtShareName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "frmShare";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Share";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Fills the dialog from the share of ShareMain.CurrentFS, so that OK edits that share.
        /// </summary>
        public void populate()
        {
            // A fresh list holding only the share id is set up before GetShare, and the loaded
            // share is then read from owner.objStorage.share.
            Storage.arrlstParameters = new ArrayList();
            Storage.arrlstParameters.Add(ShareMain.CurrentFS.ShareId);
            owner.objStorage.GetShare();

            ShareDTO share = owner.objStorage.share;
            // A non-zero id makes a later OK call EditShare instead of ShareItem.
            shareId = share.ShareId;
            this.Text = "Edit Share-" + share.Name;
            txtShareName.Text = share.Name;
            chkWritable.Checked = share.Writeable;
            foreach (object participant in share.ShareParticipants)
            {
                // One participant per line, the format ParseRecipients reads back; AppendText adds
                // to whatever the box already holds.
                txtRecipients.AppendText(participant + Environment.NewLine);
            }
        }

        /// <summary>
        /// The e-mails of a recipients box: one per line, or separated by ';' or ','.
        /// </summary>
        internal static ArrayList ParseRecipients(string text)
        {
            ArrayList recipients = new ArrayList();
            foreach (string recipient in text.Split(new char[] { '\r', '\n', ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (recipient.Trim() != "")
                {
                    recipients.Add(recipient.Trim());
                }
            }
            return recipients;
        }

        /// <summary>
        /// Adds or edits the share with the parameter layout ShareItem/EditShare read, then shows
        /// the refreshed children of ShareMain.CurrentFSParent in the owner.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty box gives an empty list, which is passed on as is.
            ArrayList recipients = ParseRecipients(txtRecipients.Text);

            Storage.arrlstParameters = new ArrayList();
            // The first entry is the share id when editing and the folder's FsoId when adding; the
            // other four follow in a fixed order.
            Storage.arrlstParameters.Add(shareId > 0 ? shareId : ShareMain.CurrentFS.FsoId);
            Storage.arrlstParameters.Add(txtShareName.Text.Trim());
            Storage.arrlstParameters.Add(chkWritable.Checked);
            Storage.arrlstParameters.Add(recipients);
            Storage.arrlstParameters.Add(ShareMain.CurrentFSParent);
            if (shareId > 0)
            {
                owner.objStorage.EditShare();
            }
            else
            {
                owner.objStorage.ShareItem();
            }

            // Storage.arrlstNodecollection now holds the parent folder's children.
            if (owner.tvStorage.SelectedNode.Tag != ShareMain.CurrentFSParent)
            {
                owner.tvStorage.SelectedNode = owner.tvStorage.SelectedNode.Parent;
            }
            // The tree node is refreshed first and the list view filled after it.
            owner.RefreshSelectedNode();
            owner.ListViewPopulate();
        }
    }
}
