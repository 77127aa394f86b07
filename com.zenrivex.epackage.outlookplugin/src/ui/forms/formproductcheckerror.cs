/*
 * Shows a product-check error message with a link that opens the given address in a new process.
 */
using System;
using System.Windows.Forms;

namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
    public partial class formproductcheckerror : Form
    {
        public formproductcheckerror()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ItemSend passes the message and Url of the caught product exception.
        /// </summary>
        public formproductcheckerror(string message, string url)
        {
            InitializeComponent();
            lblExceptionMessage.Text = message;
            lnkDownloadURL.Text = url;
        }

        /// <summary>
        /// Only absolute http or https addresses are opened; anything else, including an empty link
        /// text, makes the click do nothing.
        /// </summary>
        private void lnkDownloadURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Uri downloadUri;
            if (!Uri.TryCreate(lnkDownloadURL.Text, UriKind.Absolute, out downloadUri)
                || (downloadUri.Scheme != Uri.UriSchemeHttp && downloadUri.Scheme != Uri.UriSchemeHttps))
            {
                return;
            }

            System.Diagnostics.Process launchProcess = new System.Diagnostics.Process();
            launchProcess.StartInfo.FileName = downloadUri.AbsoluteUri;
            launchProcess.Start();
        }
    }
}
