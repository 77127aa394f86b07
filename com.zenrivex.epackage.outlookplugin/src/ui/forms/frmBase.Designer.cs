using System;
using System.Windows.Forms;

using static com.commons.logger;
using com.zenrivex.epackage.outlookplugin.businesslayer;

namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
    partial class frmBase : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnReceived;
        private System.Windows.Forms.Button btnStorage;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnSupport;
        private System.Windows.Forms.Panel panelFunction;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;

        private com.zenrivex.epackage.outlookplugin.ui.forms.uctlInbox uctlInBox1 = null;


        private com.zenrivex.epackage.outlookplugin.ui.forms.uctlStorage uctlStorage1 = null;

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
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSupport = new System.Windows.Forms.Button();
            this.btnStorage = new System.Windows.Forms.Button();
            this.btnReceived = new System.Windows.Forms.Button();
            this.panelFunction = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel3.SuspendLayout();
            this.panelFunction.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.btnSupport);
            this.panel3.Controls.Add(this.btnStorage);
            this.panel3.Controls.Add(this.btnReceived);
            this.panel3.Location = new System.Drawing.Point(-8, -1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(709, 70);
            this.panel3.TabIndex = 3;
            // 
            // btnSupport
            // 
            this.btnSupport.BackColor = System.Drawing.SystemColors.Control;
            this.btnSupport.FlatAppearance.BorderSize = 0;
            this.btnSupport.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnSupport.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnSupport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSupport.ForeColor = System.Drawing.Color.Black;
            this.btnSupport.Image = com.zenrivex.epackage.outlookplugin.Properties.Resources.settings_support;
            this.btnSupport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSupport.Location = new System.Drawing.Point(145, 6);
            this.btnSupport.Name = "btnSupport";
            this.btnSupport.Size = new System.Drawing.Size(59, 50);
            this.btnSupport.TabIndex = 6;
            this.btnSupport.Text = "Support";
            this.btnSupport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSupport.UseVisualStyleBackColor = false;
            this.btnSupport.Click += new System.EventHandler(this.btnSupport_Click);
            // 
            // btnStorage
            // 
            this.btnStorage.BackColor = System.Drawing.SystemColors.Control;
            this.btnStorage.FlatAppearance.BorderSize = 0;
            this.btnStorage.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnStorage.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnStorage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStorage.ForeColor = System.Drawing.Color.Black;
            this.btnStorage.Image = com.zenrivex.epackage.outlookplugin.Properties.Resources.settings_storage;
            this.btnStorage.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnStorage.Location = new System.Drawing.Point(80, 2);
            this.btnStorage.Name = "btnStorage";
            this.btnStorage.Size = new System.Drawing.Size(59, 54);
            this.btnStorage.TabIndex = 1;
            this.btnStorage.Text = "Storage";
            this.btnStorage.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStorage.UseVisualStyleBackColor = false;
            this.btnStorage.Click += new System.EventHandler(this.btnStorage_Click);
            // 
            // btnReceived
            // 
            this.btnReceived.BackColor = System.Drawing.SystemColors.Control;
            this.btnReceived.FlatAppearance.BorderSize = 0;
            this.btnReceived.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnReceived.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnReceived.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReceived.ForeColor = System.Drawing.Color.Black;
            this.btnReceived.Image = com.zenrivex.epackage.outlookplugin.Properties.Resources.main_receive;
            this.btnReceived.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReceived.Location = new System.Drawing.Point(12, 3);
            this.btnReceived.Name = "btnReceived";
            this.btnReceived.Size = new System.Drawing.Size(62, 53);
            this.btnReceived.TabIndex = 0;
            this.btnReceived.Text = "Receive";
            this.btnReceived.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReceived.UseVisualStyleBackColor = false;
            this.btnReceived.Click += new System.EventHandler(this.btnReceived_Click);
            // 
            // panelFunction
            // 
            this.panelFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFunction.Controls.Add(this.label1);
            this.panelFunction.Controls.Add(this.groupBox1);
            this.panelFunction.Location = new System.Drawing.Point(-1, 69);
            this.panelFunction.Name = "panelFunction";
            this.panelFunction.Size = new System.Drawing.Size(702, 445);
            this.panelFunction.TabIndex = 4;
            this.panelFunction.Paint += new System.Windows.Forms.PaintEventHandler(this.panelFunction_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(270, 428);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "powered by ZenriVex - v 1.3";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 412);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(797, 7);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // frmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(700, 511);
            this.Controls.Add(this.panelFunction);
            this.Controls.Add(this.panel3);
            this.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBase_FormClosed);
            this.Load += new System.EventHandler(this.frmBase_Load);
            this.panel3.ResumeLayout(false);
            this.panelFunction.ResumeLayout(false);
            this.panelFunction.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public frmBase()
        {
            InitializeComponent();
            LoadUserControl();
        }
   

        private void LoadUserControl()
        {
            try
            {

                //Storage Control
                uctlStorage1 = new com.zenrivex.epackage.outlookplugin.ui.forms.uctlStorage();

                btnStorage.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                btnReceived.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                btnSupport.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);

                this.uctlStorage1.BackColor = System.Drawing.SystemColors.Control;
                this.uctlStorage1.Size = new System.Drawing.Size(621, 381);
                this.uctlStorage1.TabIndex = 7;
                panelFunction.Controls.Add(this.uctlStorage1);



                //Inbox Control
                btnReceived.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                btnSupport.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                btnStorage.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);


                this.uctlInBox1 = new com.zenrivex.epackage.outlookplugin.ui.forms.uctlInbox();
                this.uctlInBox1.BackColor = System.Drawing.SystemColors.Control;
                this.uctlInBox1.Name = "uctlInBox1";
                this.uctlInBox1.Size = new System.Drawing.Size(621, 381);
                this.uctlInBox1.TabIndex = 6;
                this.uctlInBox1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.uctlInBox1.Size = this.panelFunction.Size;
                panelFunction.Controls.Add(this.uctlInBox1);
                this.uctlInBox1.Visible = false;
                uctlStorage1.Visible = false;
            }
            catch (Exception exp)
            {
                com.commons.logger.log.Error("frmBase LoadUserControl", exp);
            }
        }
        private void SetButtonStyle(ref Button objButton)
        {
            try
            {
                if (objButton.Text.ToUpper() == btnReceived.Text.ToUpper())
                {
                    objButton.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlDark);
                    objButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlDark);
                    objButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlDark);
                    objButton.ForeColor = System.Drawing.Color.White;

                    btnStorage.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                    btnStorage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                    btnStorage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                    btnStorage.ForeColor = System.Drawing.Color.Black;
                }
                else if (objButton.Text.ToUpper() == btnStorage.Text.ToUpper())
                {
                    objButton.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlDark);
                    objButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlDark);
                    objButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlDark);
                    objButton.ForeColor = System.Drawing.Color.White;

                    btnReceived.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                    btnReceived.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                    btnReceived.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                    btnReceived.ForeColor = System.Drawing.Color.Black;
                }
            }
            catch (Exception exp)
            {
                com.commons.logger.log.Error("frmBase SetButtonStyle", exp);
            }




        }


        private void btnReceived_Click(object sender, EventArgs e)
        {
            try
            {
                SetButtonStyle(ref btnReceived);
                this.Text = "Inbox";
                if (uctlStorage1.Visible)
                {
                    uctlStorage1.Visible = false;
                }

                uctlInBox1.Visible = true;
                uctlInBox1.GetInboxItem();
            }
            catch (Exception exp)
            {
                com.commons.logger.log.Error("frmBase btnReceived_CLick()", exp);
            }

        }

        private void btnStorage_Click(object sender, EventArgs e)
        {
            try
            {
                SetButtonStyle(ref btnStorage);
                this.Text = "Storage";
                if (uctlInBox1.Visible)
                {
                    uctlInBox1.Visible = false;
                }

                uctlStorage1.Visible = true;
            }
            catch (Exception exp)
            {
                com.commons.logger.log.Error("frmBase btnStorage_Click", exp);
            }
        }

        private void btnSupport_Click(object sender, EventArgs e)
        {

            System.Diagnostics.Process.Start("http://www.filetransfer.example/support/index/appsupport/topic/APPSUPPORT");
        }

        private void frmBase_Load(object sender, EventArgs e)
        {
            try
            {
                if (Connect.formoption == 0)
                {
                    SetButtonStyle(ref btnReceived);
                    this.Text = "Inbox";
                    uctlInBox1.Visible = true;
                }
                else if (Connect.formoption == 1)
                {

                    SetButtonStyle(ref btnStorage);
                    this.Text = "Storage";
                    uctlStorage1.Visible = true;

                }

            }
            catch (Exception exp)
            {
                com.commons.logger.log.Error("frmBase frmBase_Load()", exp);
            }

        }

        private void panelFunction_Paint(object sender, PaintEventArgs e)
        {

        }

        private void frmBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (Storage.objThrdUpdateProgressbarlstView != null)
                {
                    Storage.objThrdUpdateProgressbarlstView.Abort();
                }
                if (ReceivePackage.objThrdRefreshListView != null)
                {
                    ReceivePackage.objThrdRefreshListView.Abort();
                }
            }
            catch (Exception exp)
            {
                log.Error("frmBase frmBase_Closed()", exp);
            }
            finally
            {
                ReceivePackage.objThrdRefreshListView = null;
                ReceivePackage.objThrdStartRefreshListView = null;
                Storage.objThrdUpdateProgressbarlstView = null;
                Storage.objThrdStartUpdateProgresslstView = null;

            }
        }

    }
}
