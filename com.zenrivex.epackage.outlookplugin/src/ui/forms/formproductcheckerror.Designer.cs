namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
    partial class formproductcheckerror
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formproductcheckerror));
            this.lnkDownloadURL = new System.Windows.Forms.LinkLabel();
            this.lblExceptionMessage = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lnkDownloadURL
            // 
            this.lnkDownloadURL.AutoSize = true;
            this.lnkDownloadURL.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkDownloadURL.Location = new System.Drawing.Point(122, 61);
            this.lnkDownloadURL.MaximumSize = new System.Drawing.Size(300, 0);
            this.lnkDownloadURL.MinimumSize = new System.Drawing.Size(300, 0);
            this.lnkDownloadURL.Name = "lnkDownloadURL";
            this.lnkDownloadURL.Size = new System.Drawing.Size(300, 13);
            this.lnkDownloadURL.TabIndex = 0;
            this.lnkDownloadURL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkDownloadURL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDownloadURL_LinkClicked);
            // 
            // lblExceptionMessage
            // 
            this.lblExceptionMessage.AutoSize = true;
            this.lblExceptionMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExceptionMessage.Location = new System.Drawing.Point(122, 15);
            this.lblExceptionMessage.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblExceptionMessage.MinimumSize = new System.Drawing.Size(300, 0);
            this.lblExceptionMessage.Name = "lblExceptionMessage";
            this.lblExceptionMessage.Size = new System.Drawing.Size(300, 13);
            this.lblExceptionMessage.TabIndex = 1;
            this.lblExceptionMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(12, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 50);
            this.pictureBox1.TabIndex = 38;
            this.pictureBox1.TabStop = false;
            // 
            // formproductcheckerror
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(437, 91);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblExceptionMessage);
            this.Controls.Add(this.lnkDownloadURL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formproductcheckerror";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Software Upgrade";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel lnkDownloadURL;
        private System.Windows.Forms.Label lblExceptionMessage;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
