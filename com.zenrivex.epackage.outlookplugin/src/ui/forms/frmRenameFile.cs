/*
 * Asks for a replacement file name, starting from the current one, and keeps it only when it
 * passes a check. OK has no DialogResult of its own, so btnOk_Click decides whether the dialog
 * closes. Cancel closes with DialogResult.Cancel and leaves NewFileName as it started. When a name
 * is refused, the ErrorProvider marks the box and the dialog stays open for another try.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using com.zenrivex.epackage.outlookplugin.ui.resources;

namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
    /// <summary>
    /// Modal prompt for the new name of a file that already exists. After it closes, the caller
    /// reads NewFileName: the new name, or "" when cancelled.
    /// </summary>
    public class frmRenameFile : Form
    {
        private Label lblFileName;
        private TextBox txtFileName;
        private ErrorProvider errorProvider1;
        private Button btnOk;
        private Button btnCancel;
        private string strNewFileName = "";
        private IContainer components = null;

        /// <summary>
        /// The box starts with the current name.
        /// </summary>
        public frmRenameFile(string FileName)
        {
            InitializeComponent();
            txtFileName.Text = FileName;
        }

        public string NewFileName
        {
            get
            {
                return strNewFileName;
            }
        }

        /// <summary>
        /// An empty name, or one with a character the file system does not allow, keeps the
        /// dialog open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Trimmed before the check, so "  a.txt " is stored as "a.txt" and a name made only of
            // spaces counts as empty.
            string strName = txtFileName.Text.Trim();
            if (strName.Length == 0 || strName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
            {
                errorProvider1.SetError(txtFileName, globalizedstring.GetUIMessageString("FRMRENAMEFILE_INVALID_NAME_MSG"));
                return;
            }
            strNewFileName = strName;
            // Setting DialogResult closes the modal dialog; the return above skips this, so a
            // refused name never closes it.
            this.DialogResult = DialogResult.OK;
        }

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
            this.components = new Container();
            this.lblFileName = new Label();
            this.txtFileName = new TextBox();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.btnOk = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new Point(12, 16);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new Size(85, 13);
            this.lblFileName.TabIndex = 2;
            this.lblFileName.Text = "New file name :";
            // 
            // txtFileName
            // 
            this.txtFileName.BorderStyle = BorderStyle.FixedSingle;
            this.txtFileName.Location = new Point(103, 13);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new Size(220, 20);
            this.txtFileName.TabIndex = 0;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.Location = new Point(198, 48);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(56, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(260, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(59, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // frmRenameFile
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(345, 82);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblFileName);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRenameFile";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Rename File";
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
