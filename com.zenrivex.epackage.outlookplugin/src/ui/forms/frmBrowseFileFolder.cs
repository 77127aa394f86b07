/*
 * Asks whether to browse for a folder or a file and stores the choice in Storage.folderFileOption:
 * 1 for folder, 0 for file, -1 for neither. Folder is preselected on load.
 */
using System;
using System.Windows.Forms;

using static com.commons.logger;
using com.zenrivex.epackage.outlookplugin.businesslayer;

namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
    public partial class frmBrowseFileFolder : Form
    {
        public frmBrowseFileFolder()
        {
            InitializeComponent();
        }

        private void frmBrowseFileFolder_Load(object sender, EventArgs e)
        {
            rdoFolder.Checked = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the Ok button writes the option, so Cancel leaves the previous value in place.
            if (rdoFolder.Checked)
            {
               com.zenrivex.epackage.outlookplugin.businesslayer.Storage.folderFileOption = 1;
            }
            else if (rdoFile.Checked)
            {
                com.zenrivex.epackage.outlookplugin.businesslayer.Storage.folderFileOption = 0;
            }
            else
                com.zenrivex.epackage.outlookplugin.businesslayer.Storage.folderFileOption = -1;
        }
    }
}
