/*
 * Progress window for one package send. In its first Shown event it hands itself to the
 * sendpackage object through FrmProgress. The public Set* methods report progress, success and
 * failure. SetProgressBarPercentage and CloseForm move themselves onto the form's thread with
 * Invoke. The result is written to the mail helper's sendSuccessful before the form closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using com.zenrivex.api.transfer;
using com.commons;
using com.zenrivex.epackage.outlookplugin.businesslayer;
using com.zenrivex.epackage.outlookplugin.ui.resources;
using com.zenrivex.epackage.outlookplugin.businesslayer.objects;
using com.zenrivex.epackage.outlookplugin.businesslayer.exceptions;

namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
    public partial class formprogress : Form
    {
        private ProgressBar sendProgress;
        /// <summary>
        /// Receives this form through FrmProgress once the window has been shown.
        /// </summary>
        private sendpackage sendPkg;
        private Label lblProgress;
        /// <summary>
        /// Interrupted when the form closes if it is still running.
        /// </summary>
        private Thread sendThread = null;
        /// <summary>
        /// Receives the outcome of the send in sendSuccessful.
        /// </summary>
        private OutlookAppEventHelper mailItem = null;
        private System.ComponentModel.Container components = null;
        public formprogress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Shown handler and the result methods use sendPkg and mailItem, so a real send needs
        /// this overload.
        /// </summary>
        public formprogress(sendpackage pkg, OutlookAppEventHelper parentMailItem)
        {
            InitializeComponent();
            this.sendPkg = pkg;
            this.mailItem = parentMailItem;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formprogress));
            this.sendProgress = new ProgressBar();
            this.lblProgress = new Label();
            this.SuspendLayout();
            // 
            // sendProgress
            // 
            resources.ApplyResources(this.sendProgress, "sendProgress");
            this.sendProgress.Name = "sendProgress";
            this.sendProgress.Style = ProgressBarStyle.Continuous;
            // 
            // lblProgress
            // 
            resources.ApplyResources(this.lblProgress, "lblProgress");

            this.lblProgress.Name = "lblProgress";
            // 
            // FormProgress
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.sendProgress);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formprogress";

            this.Shown += new EventHandler(this.formprogress_Shown);

            this.Activated += new EventHandler(this.formprogress_Activated);
            this.FormClosing += new FormClosingEventHandler(this.formprogress_FormClosing);

            this.Load += new System.EventHandler(this.FormProgress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void FormProgress_Load(object sender, System.EventArgs e)
        {
            // Brings the window to the front as it loads.
            Activate();
           
        }
        /// <summary>
        /// This method makes this form as delegate and is called in sendpackage.
        /// </summary>
        /// <param name="totalPercentage"></param>
        /// 
        delegate void SetProgressBarPercentageCallback(int totalPercentage);
        public void SetProgressBarPercentage(int totalPercentage)
        {
            // Invoke is synchronous, so a calling worker thread waits until the bar and label have
            // been updated.
            if (this.sendProgress.InvokeRequired)
            {
                SetProgressBarPercentageCallback d = new SetProgressBarPercentageCallback(SetProgressBarPercentage);
                this.Invoke(d, new object[] { totalPercentage });
            }
            else
            {
                // The form is made visible by the first progress report; for example, 42 shows
                // "42%" and moves the bar to 42.
                this.Visible = true;
                this.lblProgress.Text = totalPercentage.ToString() + "%";
                this.sendProgress.Value = totalPercentage;
            }
        }
        /// <summary>
        /// This method makes this form as delegate and is called in sendpackage.
        /// </summary>
        /// <param name="exce"></param>
        /// 
        public void SetException(OLSendPackageException exce)
        {
            
            // A message that is empty or only whitespace is replaced by the generic localized
            // error text.
            if (exce.Message.Trim() != "")
                MessageBox.Show(exce.Message, globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_CAPTION"));

            else
                MessageBox.Show(globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_MSG"), globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_CAPTION"));


            // Failure is recorded before closing, so whoever reads sendSuccessful after the form
            // closes sees false.
            mailItem.sendSuccessful = false;
            
            CloseForm();

        }
        /// <summary>
        /// Shows the same dialog as SetException but leaves sendSuccessful and the form unchanged,
        /// so the window stays open.
        /// </summary>
        public void SetExceptionWithoutSendingFailed(OLSendPackageException exce)
        {
            if (exce.Message.Trim() != "")
                MessageBox.Show(exce.Message, globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_CAPTION"));

            else
                MessageBox.Show(globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_MSG"), globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_CAPTION"));

        }

        /// <summary>
        /// This method makes this form as delegate and is called in sendpackage.
        /// </summary>
        public void SetComplete()
        {
            // MessageBox.Show blocks until the user dismisses it, so success is recorded and the
            // form closes only after that.
            MessageBox.Show(this, globalizedstring.GetUIMessageString("SUCCESS_SEND_PACKAGE_MSG"), globalizedstring.GetUIMessageString("SUCCESS_SEND_PACKAGE_CAPTION"));
            mailItem.sendSuccessful = true;

            CloseForm();
        }
        delegate void CloseFormCallback();
        public void CloseForm()
        {
            // Invoke re-enters this method on the form's thread, where Close is allowed.
            if (this.InvokeRequired)
            {
                CloseFormCallback d = new CloseFormCallback(CloseForm);
                this.Invoke(d, new object[] { });
            }
            else
                Close();
        }
        /// <summary>
        /// This method is called when the progress form is closing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void formprogress_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Thread.Interrupt only takes effect when the thread blocks in a wait, sleep or join;
            // closing the form is not cancelled here.
            if (sendThread != null && sendThread.IsAlive)
                sendThread.Interrupt();
        }

        private bool isFirstTime = true;
        private void formprogress_Activated(object sender, EventArgs e)
        {

        }

        private void formprogress_Shown(object sender, EventArgs e)
        {
            if (isFirstTime)
            {
                // Registering after the form is shown ensures its window handle exists before
                // sendPkg holds a reference to it, and Invoke needs that handle.
                sendPkg.FrmProgress = this;
                isFirstTime = false;
            }
        }
    }
}
