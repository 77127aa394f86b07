/*
 * Modal dialog that asks how to handle a file that already exists and hands the answer back
 * through public members. The constructor stores the warning, directory and choice texts, and the
 * Load handler copies them into the three labels. After the dialog closes, the caller reads
 * choice: 0 for overwrite, 1 for rename and 2 for cancel. On rename, GetNewFile holds the name
 * entered in frmRenameFile.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
    public class frmFileAlreadyExist : Form
    {
        private Label lblWarning;
        private Label lblDirectoryName;
        private Label lblChoice;
        private ErrorProvider errorProvider1;
        private Button btnCancel;
        private Button btnRename;
        private Button btnOverwrite;
        private string strWarning = "";
        private string strFileName = "";
        private string strDirectoryName = "";
        private string strChoice = "";
        /// <summary>
        /// Starts at 0, the same value the Overwrite button sets.
        /// </summary>
        public int choice = 0;
        private IContainer components = null;


        public frmFileAlreadyExist(string warning,string directoryname,string choice,string FileName)
       {
            strWarning = warning;
            strFileName = FileName ;
            strDirectoryName = directoryname;
            strChoice = choice;
           
            InitializeComponent();
       }

       public string GetNewFile
           {

           set
               {
                  strFileName = value ;
               }
           get
               {
                return strFileName ;
               }
           }
    
        private void frmFileAlreadyExist_Load(object sender, EventArgs e)
        {
            lblWarning.Text = strWarning;
            lblDirectoryName.Text = strDirectoryName;
            lblChoice.Text = strChoice;
        }

        private void btnOverwrite_Click(object sender, EventArgs e)
            {
                choice = 0;
                this.Close();
            }

        private void btnRename_Click(object sender, EventArgs e)
            {
            frmRenameFile objRFile = new frmRenameFile(strFileName);
            objRFile.ShowDialog();
            // An empty name from the rename dialog leaves this dialog open with choice unchanged,
            // so the user can pick again.
            if(objRFile.NewFileName != "")
                {
                choice = 1;
                GetNewFile = objRFile.NewFileName ;
                this.Close();
                }
            }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            choice = 2;
            this.Close();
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
            this.lblWarning = new Label();
            this.lblDirectoryName = new Label();
            this.lblChoice = new Label();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.btnOverwrite = new Button();
            this.btnRename = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Location = new Point(15, 11);
            this.lblWarning.Margin = new Padding(4, 0, 4, 0);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new Size(46, 17);
            this.lblWarning.TabIndex = 0;
            this.lblWarning.Text = "label1";
            // 
            // lblDirectoryName
            // 
            this.lblDirectoryName.AutoSize = true;
            this.lblDirectoryName.Location = new Point(15, 36);
            this.lblDirectoryName.Margin = new Padding(4, 0, 4, 0);
            this.lblDirectoryName.Name = "lblDirectoryName";
            this.lblDirectoryName.Size = new Size(46, 17);
            this.lblDirectoryName.TabIndex = 1;
            this.lblDirectoryName.Text = "label2";
            // 
            // lblChoice
            // 
            this.lblChoice.AutoSize = true;
            this.lblChoice.Location = new Point(15, 64);
            this.lblChoice.Margin = new Padding(4, 0, 4, 0);
            this.lblChoice.Name = "lblChoice";
            this.lblChoice.Size = new Size(46, 17);
            this.lblChoice.TabIndex = 2;
            this.lblChoice.Text = "label3";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // btnOverwrite
            // 
            this.btnOverwrite.FlatStyle = FlatStyle.Flat;
            this.btnOverwrite.ImeMode = ImeMode.NoControl;
            this.btnOverwrite.Location = new Point(56, 101);
            this.btnOverwrite.Margin = new Padding(4, 4, 4, 4);
            this.btnOverwrite.Name = "btnOverwrite";
            this.btnOverwrite.Size = new Size(94, 28);
            this.btnOverwrite.TabIndex = 3;
            this.btnOverwrite.Text = "&Overwrite";
            this.btnOverwrite.Click += new EventHandler(this.btnOverwrite_Click);
            // 
            // btnRename
            // 
            this.btnRename.FlatStyle = FlatStyle.Flat;
            this.btnRename.ImeMode = ImeMode.NoControl;
            this.btnRename.Location = new Point(158, 101);
            this.btnRename.Margin = new Padding(4, 4, 4, 4);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new Size(89, 28);
            this.btnRename.TabIndex = 4;
            this.btnRename.Text = "&Rename";
            this.btnRename.Click += new EventHandler(this.btnRename_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ImeMode = ImeMode.NoControl;
            this.btnCancel.Location = new Point(254, 101);
            this.btnCancel.Margin = new Padding(4, 4, 4, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(99, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmFileAlreadyExist
            // 
            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new Size(425, 149);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.btnOverwrite);
            this.Controls.Add(this.lblChoice);
            this.Controls.Add(this.lblDirectoryName);
            this.Controls.Add(this.lblWarning);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.Name = "frmFileAlreadyExist";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "File Already Exists";
            this.Load += new EventHandler(this.frmFileAlreadyExist_Load);
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
