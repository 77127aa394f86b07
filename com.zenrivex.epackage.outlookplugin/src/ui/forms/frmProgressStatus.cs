/*
 * Shows each package in packagemanager.packageList as a list-view row with its subject, status and
 * progress bar, plus a status image or delete and resume buttons, and keeps these rows current
 * while the form is open. On load, PopulateListView builds every row, then a background thread
 * asks the form's thread to run UpdateListView every two seconds. UpdateListView rebuilds the view
 * when there are fewer rows than packages. While packagemanager.updatelistview is false it appends
 * new rows through AddingToList; otherwise it rewrites each row's status, bar and image in list
 * order. Rows reach their packages through Tag, and the build, update and delete steps all lock
 * the package list. Closing the form aborts the thread.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Imfinity.ControlLibrary.Windows.EXControls;
using Microsoft.Practices.EnterpriseLibrary.Configuration;
using com.zenrivex.epackage.outlookplugin.businesslayer.objects;
using com.zenrivex.epackage.outlookplugin.businesslayer;
using com.zenrivex.epackage.outlookplugin.ui.resources;
using com.zenrivex.epackage.outlookplugin.config;
using packagedata = com.zenrivex.epackage.outlookplugin.businesslayer.objects.packagemanager.packagedata;

namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
    /// <summary>
    /// Row layout by subitem index: 0 subject, 1 status text, 2 progress bar, 3 status image (empty
    /// text on a partly sent row), 4 delete button and 5 resume button on partly sent rows only.
    /// UpdateListView and the click handlers depend on these positions.
    /// </summary>
    public class frmProgressStatus : Form
    {
        #region Designer generated code
        private System.Windows.Forms.Button btnOk;
        private Imfinity.ControlLibrary.Windows.EXControls.EXListView lsttv;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Images are used by index, in the order InitializeComponent sets: 0 sending, 1 failed, 2
        /// completed, 3 delete button, 4 resume button.
        /// </summary>
        private ImageList images;
        ThreadStart ts = null;
        /// <summary>
        /// The refresh thread is created on load and aborted and cleared on closing.
        /// </summary>
        Thread th = null;
        /// <summary>
        /// Holds the delete button of the last partly sent row built. Each button's Tag is its row,
        /// and the row's Tag is its package. lsttv_MouseMove checks this field for null.
        /// </summary>
        private Button btnDeletePKG = null;
        private Button btnResumePKG = null;
        /// <summary>
        /// Index of a row, set by the mouse-move handler and by both button clicks and read by the
        /// delete click to remove that row; -1 means none.
        /// </summary>
        private int lstItemIndex = -1;
        
        /// <summary>
        /// Row cursor for UpdateListView's pass, reset to 0 at the start of each pass and on
        /// closing.
        /// </summary>
        int i = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public frmProgressStatus()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region EventHandlers
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Closing raises FormClosing, which stops the refresh thread.
            Close();
        }

        private void frmProgressStatus_Load(object sender, System.EventArgs e)
        {
            // Columns and rows are built before the thread starts, so its first pass works on a
            // filled view.
            PopulateListView();
            ts = new ThreadStart(CheckForSendingStatus);
            // The thread's loop has no exit, so FormClosing must abort it.
            th = new Thread(ts);
            th.Start();
        }

        /// <summary>
        /// Appends rows for packages added to the list after the last row's package, and only while
        /// packagemanager.updatelistview is false. These rows differ from PopulateListView's: a row
        /// that is not partly sent always shows the sending image, and every bar starts at zero.
        /// </summary>
        private void AddingToList()
        {
            if (packagemanager.updatelistview== false)
            {
                if (packagemanager.packageList.Count > 0)
                {
                    // The loop starts after the package of the last row, so each pass adds rows
                    // only for packages appended since the last pass; deleted ones get none.
                    int first = lsttv.Items.Count == 0 ? 0 : packagemanager.packageList.IndexOf(lsttv.Items[lsttv.Items.Count - 1].Tag) + 1;
                    // Example: if the last row holds the package at list index 4, k runs from 5 to
                    // Count - 1; with no rows, k starts at 0.
                    for (int k = first; k <= packagemanager.packageList.Count - 1; k++)
                    {
                        packagedata pack = (packagedata)packagemanager.packageList[k];
                        if (pack.status == globalizedstring.GetUIString("ZENRIVEX_DELETED_TEXT"))
                            continue;
                        EXListViewItem item = new EXListViewItem(pack.subject);
                        item.Tag = pack;
                        item.SubItems.Add(pack.status);
                        EXControlListViewSubItem subitem1 = new EXControlListViewSubItem();
                        ProgressBar p = new ProgressBar();
                        p.Minimum = 0;
                        p.Maximum = 100;
                        p.Value = pack.progressPercentage;
                        p.Step = 1;
                        p.Style = ProgressBarStyle.Continuous;
                        item.SubItems.Add(subitem1);
                        // AddControlToSubItem hosts the bar in the subitem, and UpdateListView
                        // reads it back later through MyControl.
                        lsttv.AddControlToSubItem(p, subitem1);
                        // Only a partly sent package gets the delete/resume buttons; others get the
                        // image column that UpdateListView sets.
                        if (pack.status != globalizedstring.GetUIString("ZENRIVEX_PARTIAL_SENT_TEXT"))
                            item.SubItems.Add(new EXImageListViewSubItem(images.Images[0]));
                        else
                        {
                        // Subitem 3 is plain text here, not an image subitem, which keeps the
                        // button positions at 4 and 5.
                        item.SubItems.Add("");
                        EXControlListViewSubItem subitem2 = new EXControlListViewSubItem();

                        btnDeletePKG = new Button();
                        btnDeletePKG.Text = "";
                        btnDeletePKG.FlatAppearance.BorderSize = 0;
                        btnDeletePKG.FlatStyle = FlatStyle.Flat;
                        btnDeletePKG.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.White);
                        // With the 30-pixel column that PopulateListView creates, each button is
                        // 15 pixels wide.
                        btnDeletePKG.Width = lsttv.Columns[3].Width / 2;
                        string tooltip = globalizedstring.GetUIString("ZENRIVEX_TOOLTIP_DELETE_PKG");
                        toolTip1.SetToolTip(btnDeletePKG, tooltip);
                        btnDeletePKG.Click += new System.EventHandler(this.btnDeletePKG_Click);
                        // The click handlers use this Tag to find the row index and, through the
                        // row's Tag, the package.
                        btnDeletePKG.Tag = item;

                        btnDeletePKG.BackColor = System.Drawing.Color.White;
                        btnDeletePKG.Image = images.Images[3];

                        btnDeletePKG.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
                        btnDeletePKG.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;

                        item.SubItems.Add(subitem2);
                        lsttv.AddControlToSubItem(btnDeletePKG, subitem2);

                        EXControlListViewSubItem subitem3 = new EXControlListViewSubItem();

                        btnResumePKG = new Button();
                        btnResumePKG.Text = "";
                        btnResumePKG.FlatAppearance.BorderSize = 0;
                        btnResumePKG.FlatStyle = FlatStyle.Flat;
                        btnResumePKG.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.White);
                        btnResumePKG.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
                        btnResumePKG.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
                        btnResumePKG.Width = lsttv.Columns[3].Width / 2;
                        string tooltip1 = globalizedstring.GetUIString("ZENRIVEX_TOOLTIP_RESUME_PKG");
                        toolTip1.SetToolTip(btnResumePKG, tooltip1);
                        btnResumePKG.Click += new System.EventHandler(this.btnResumePKG_Click);
                        btnResumePKG.Tag = item;

                        item.SubItems.Add(subitem3);
                        lsttv.AddControlToSubItem(btnResumePKG, subitem3);

                        btnResumePKG.Image = images.Images[4];
                        }
                        // Sets the bar back to zero after the percentage assigned above, so a row
                        // added here starts empty.
                        p.Value = 0;

                        // The tooltip is set before the row is added, so it is in place when the
                        // row first shows.
                        item.ToolTipText = pack.TOOLTIP_MESSAGE;
                        lsttv.Items.Add(item);
                    }
                }
            }
        }

        private void frmProgressStatus_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Clears the row state and aborts the thread. th must be non-null here, which is true
            // once Load has run.
            lstItemIndex = -1;
            i = 0;
            th.Abort();
            th = null;
            ts = null;
        }
        #endregion

        #region UDF
        /// <summary>
        /// Refreshes the rows every 2000 ms until the form closes and aborts the thread. The pass
        /// runs on the thread that owns the controls.
        /// </summary>
        private void CheckForSendingStatus()
        {
            // Has no exit condition; the loop ends only when FormClosing aborts the thread.
            while (true)
            {
                // Invoke blocks this thread until UpdateListView has finished on the form's
                // thread, so two passes never overlap.
                this.Invoke(new RefreshTreeView(UpdateListView));
                Thread.Sleep(2000);
            }    
        }

        private delegate void RefreshTreeView();

        /// <summary>
        /// Runs on the form's thread. Invoke calls made from here run their target at once on that
        /// same thread.
        /// </summary>
        private void UpdateListView()
        {
            try
            {                
                // Example: 2 rows and 3 packages force a full rebuild before the per-row update. A
                // deleted package still counts here, because the list keeps it even though it has
                // no row.
                if (lsttv.Items.Count < packagemanager.packageList.Count)
                    this.Invoke(new RefreshTreeView(PopulateListView));
                if(packagemanager.updatelistview == false)
                {
                    this.Invoke(new RefreshTreeView(AddingToList));
                }
                else
                {
                	// The i-th package that is not deleted matches the i-th row, because both
                	// build methods add rows in list order and skip deleted packages.
                	i = 0;
                    // Takes the same lock as PopulateListView and the delete click. Exit sits in
                    // finally, so the lock is released even if a row update throws.
                    System.Threading.Monitor.Enter(packagemanager.packageList);
                	try
                	{
	                    foreach (packagedata package in packagemanager.packageList)
	                    {
	                        // As in PopulateListView, a deleted package has no row.
	                        if (package.status == globalizedstring.GetUIString("ZENRIVEX_DELETED_TEXT"))
	                            continue;
	                        if (package.status == globalizedstring.GetUIString("ZENRIVEX_IN_PROGRESS_TEXT"))
	                        {
	                            // Subitem 2 holds the progress bar that the build methods added.
	                            ProgressBar controlp = (ProgressBar)((EXControlListViewSubItem)this.lsttv.Items[i].SubItems[2]).MyControl;
	                            lsttv.Items[i].SubItems[1].Text = globalizedstring.GetUIString("ZENRIVEX_IN_PROGRESS_TEXT");
	                            controlp.Value = package.progressPercentage;
	                            lsttv.Items[i].ToolTipText = package.TOOLTIP_MESSAGE;
	                        }
	                        else if (package.status == globalizedstring.GetUIString("ZENRIVEX_COMPLETED_TEXT"))
	                        {
	                            ProgressBar controlp1 = (ProgressBar)((EXControlListViewSubItem)this.lsttv.Items[i].SubItems[2]).MyControl;
	
	                            // Switches the status image to completed. Subitem 3 is cast as an
	                            // image subitem here.
	                            EXImageListViewSubItem item = (EXImageListViewSubItem)this.lsttv.Items[i].SubItems[3];
	                            item.MyImage = images.Images[2];
	
	                            lsttv.Items[i].SubItems[1].Text = globalizedstring.GetUIString("ZENRIVEX_COMPLETED_TEXT");
	                            // A completed package always shows a full bar, whatever its
	                            // percentage.
	                            controlp1.Value = 100;
	                            lsttv.Items[i].ToolTipText = package.TOOLTIP_MESSAGE;
	
	                        }
	                        else if (package.status == globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT"))
	                        {
	                            ProgressBar controlp2 = (ProgressBar)((EXControlListViewSubItem)this.lsttv.Items[i].SubItems[2]).MyControl;
	                            EXImageListViewSubItem item = (EXImageListViewSubItem)this.lsttv.Items[i].SubItems[3];
	                            // A failed package shows the failed image and an empty bar.
	                            item.MyImage = images.Images[1];
	                            controlp2.Value = 0;
	                            lsttv.Items[i].SubItems[1].Text = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
	                            lsttv.Items[i].ToolTipText = package.TOOLTIP_MESSAGE;
	                        }                        
	                        else
	                        {
	                            // Any other status, such as partly sent, shows its own text and
	                            // percentage and leaves subitem 3 unchanged.
	                            ProgressBar controlp3 = (ProgressBar)((EXControlListViewSubItem)this.lsttv.Items[i].SubItems[2]).MyControl;
	                            lsttv.Items[i].SubItems[1].Text = package.status;
	                            controlp3.Value = package.progressPercentage;
	                            lsttv.Items[i].ToolTipText = package.TOOLTIP_MESSAGE;
	                        }
	                       i++;
	                    }
                    }
                    finally
                    {
                       System.Threading.Monitor.Exit(packagemanager.packageList);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // A pass that throws is logged, and the next pass still runs two seconds later,
                // because the loop in CheckForSendingStatus continues.
                commons.logger.log.Error("Update List View in Progress Status", ex);     
            }
        }

        /// <summary>
        /// Rebuilds the columns and every row from the package list. Statuses are matched against
        /// GetUIString texts, so a package's status must hold that same localized text for a branch
        /// to apply.
        /// </summary>
        private void PopulateListView()
        {
            // Clear removes columns as well as items, which is why all six columns are added again
            // on every rebuild.
            lsttv.Clear();
            lsttv.SmallImageList = images;

            lsttv.Columns.Add(new Imfinity.ControlLibrary.Windows.EXControls.EXColumnHeader("Subject", 200));
            lsttv.Columns.Add(new Imfinity.ControlLibrary.Windows.EXControls.EXColumnHeader("Status", 80));
            lsttv.Columns.Add(new Imfinity.ControlLibrary.Windows.EXControls.EXColumnHeader("Progress", 150));
            lsttv.Columns.Add(new Imfinity.ControlLibrary.Windows.EXControls.EXColumnHeader("", 30));
            lsttv.Columns.Add(new Imfinity.ControlLibrary.Windows.EXControls.EXColumnHeader("", 30));
            lsttv.Columns.Add(new Imfinity.ControlLibrary.Windows.EXControls.EXColumnHeader("", 30));

            lsttv.SmallImageList = images;
            lsttv.FullRowSelect = false;
            ArrayList list = packagemanager.packageList;
            // Holds the list's lock during the loop, so code that takes the same lock cannot
            // change the list mid-iteration.
            lock (packagemanager.packageList)
            {
                foreach (packagedata package in list)
                {
                    // Deleted packages get no row. This means row indexes can differ from package
                    // indexes when such packages are present, so each row holds its package.
                    if (package.status == globalizedstring.GetUIString("ZENRIVEX_DELETED_TEXT"))
                    {
                        continue;
                    }

                    EXListViewItem item = new EXListViewItem(package.subject);
                    item.Tag = package;
                    item.SubItems.Add(package.status);                    

                    EXControlListViewSubItem subitem1 = new EXControlListViewSubItem();
                    ProgressBar p = new ProgressBar();
                    p.Minimum = 0;
                    p.Maximum = 100;
                    p.Value = package.progressPercentage;
                    p.Step = 1;
                    p.Style = ProgressBarStyle.Continuous;
                    item.SubItems.Add(subitem1);
                    lsttv.AddControlToSubItem(p, subitem1);

                    if (package.status == globalizedstring.GetUIString("ZENRIVEX_IN_PROGRESS_TEXT"))
                    {
                        item.SubItems.Add(new EXImageListViewSubItem(images.Images[0]));
                    }
                    else if (package.status == globalizedstring.GetUIString("ZENRIVEX_COMPLETED_TEXT"))
                    {
                        item.SubItems.Add(new EXImageListViewSubItem(images.Images[2]));
                        // A completed row always shows a full bar, and a failed row an empty one,
                        // whatever the stored percentage.
                        p.Value = 100;
                    }
                    else if (package.status == globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT"))
                    {
                        item.SubItems.Add(new EXImageListViewSubItem(images.Images[1]));
                        p.Value = 0;
                    }                    
                    else if (package.status == globalizedstring.GetUIString("ZENRIVEX_PARTIAL_SENT_TEXT"))
                    {
                        // A partly sent row gets empty text in subitem 3, a delete button in
                        // subitem 4 and a resume button in subitem 5.
                        item.SubItems.Add("");
                        EXControlListViewSubItem subitem2 = new EXControlListViewSubItem();

                        btnDeletePKG = new Button();
                        btnDeletePKG.Text = "";
                        btnDeletePKG.FlatAppearance.BorderSize = 0;
                        btnDeletePKG.FlatStyle = FlatStyle.Flat;
                        btnDeletePKG.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.White);
                        btnDeletePKG.Width = lsttv.Columns[3].Width / 2;
                        string tooltip = globalizedstring.GetUIString("ZENRIVEX_TOOLTIP_DELETE_PKG");
                        toolTip1.SetToolTip(btnDeletePKG, tooltip);
                        btnDeletePKG.Click += new System.EventHandler(this.btnDeletePKG_Click);
                        btnDeletePKG.Tag = item;

                        btnDeletePKG.BackColor = System.Drawing.Color.White;
                        btnDeletePKG.Image = images.Images[3];

                        btnDeletePKG.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
                        btnDeletePKG.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;

                        item.SubItems.Add(subitem2);
                        lsttv.AddControlToSubItem(btnDeletePKG, subitem2);

                        EXControlListViewSubItem subitem3 = new EXControlListViewSubItem();

                        btnResumePKG = new Button();
                        btnResumePKG.Text = "";
                        btnResumePKG.FlatAppearance.BorderSize = 0;
                        btnResumePKG.FlatStyle = FlatStyle.Flat;
                        btnResumePKG.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.White);
                        btnResumePKG.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
                        btnResumePKG.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
                        btnResumePKG.Width = lsttv.Columns[3].Width / 2;
                        string tooltip1 = globalizedstring.GetUIString("ZENRIVEX_TOOLTIP_RESUME_PKG");
                        toolTip1.SetToolTip(btnResumePKG, tooltip1);
                        btnResumePKG.Click += new System.EventHandler(this.btnResumePKG_Click);
                        btnResumePKG.Tag = item;

                        item.SubItems.Add(subitem3);
                        lsttv.AddControlToSubItem(btnResumePKG, subitem3);

                        btnResumePKG.Image = images.Images[4];
                        // The bar of a partly sent row starts empty.
                        p.Value = 0;
                    }
                    else
                    {
                        // Any other status shows its own text with the sending image.
                        item.SubItems[1].Text = package.status.ToString();
                        item.SubItems.Add(new EXImageListViewSubItem(images.Images[0]));
                    }
                    item.ToolTipText = package.TOOLTIP_MESSAGE;
                    lsttv.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Deletes a partly sent package on the server through sendpackage.DeletePartialPackage,
        /// built from the runtime configuration, and holds the package list's lock for the whole
        /// step.
        /// </summary>
        private void btnDeletePKG_Click(object sender, System.EventArgs e)
        {
            lock (packagemanager.packageList)
            {
                runtimeconfigdata config = (runtimeconfigdata)ConfigurationManager.GetConfiguration("LCOutlookPluginConfiguration");
                sendpackage snd = new sendpackage(ref config);
                // The row of the clicked button holds its package.
                this.lstItemIndex = ((ListViewItem)((Control)sender).Tag).Index;
                packagedata pack = (packagedata)((ListViewItem)((Control)sender).Tag).Tag;
            
                // The package is removed from the list and its row from the view. If the server
                // delete fails, both are left unchanged.
                if (snd.DeletePartialPackage(pack.PackageId) == true)
                {
                    (packagemanager.packageList).Remove(pack);
                    // Removes the row at the index read from the clicked button's row.
                    lsttv.Items.RemoveAt(this.lstItemIndex);
                }
                else
                {
                    // A failed server delete is only logged; the row and the package stay in
                    // place.
                    commons.logger.log.Error("Error While Deleting The Package");
                    snd = null;
                    config = null;
                    pack = null;
                }
            }
        }

        /// <summary>
        /// Marks the package as in progress, sets the matching tooltip and rebuilds the view, so
        /// its row loses its buttons and shows the sending image.
        /// </summary>
        private void btnResumePKG_Click(object sender, System.EventArgs e)
        {
            this.lstItemIndex = ((ListViewItem)((Control)sender).Tag).Index;
            packagedata pack = (packagedata)((ListViewItem)((Control)sender).Tag).Tag;
            pack.status = globalizedstring.GetUIString("ZENRIVEX_IN_PROGRESS_TEXT");
            pack.TOOLTIP_MESSAGE = globalizedstring.GetUIString("ZENRIVEX_TOOLTIP_IN_PROGRESS");
            // A full rebuild is needed because the row's buttons and empty subitem 3 cannot be
            // turned into the in-progress layout in place.
            PopulateListView();
        }

        /// <summary>
        /// Records the index of the row under the pointer, but only when the pointer is over a row
        /// and at least one delete button has been built.
        /// </summary>
        private void lsttv_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ListViewHitTestInfo info = lsttv.HitTest(e.X, e.Y);
            if(info.Item == null || btnDeletePKG == null)
                return;
            this.lstItemIndex = info.Item.Index;
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip and image list created in InitializeComponent, so
            // disposing it releases them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgressStatus));
            this.btnOk = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.lsttv = new Imfinity.ControlLibrary.Windows.EXControls.EXListView();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(438, 254);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "sending.png");
            this.images.Images.SetKeyName(1, "false.png");
            this.images.Images.SetKeyName(2, "true.png");
            this.images.Images.SetKeyName(3, "del_new.PNG");
            this.images.Images.SetKeyName(4, "ref_new.GIF");
            // 
            // lsttv
            // 
            this.lsttv.BackColor = System.Drawing.Color.White;
            this.lsttv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lsttv.ControlPadding = 4;
            this.lsttv.FullRowSelect = true;
            this.lsttv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lsttv.Location = new System.Drawing.Point(2, 2);
            this.lsttv.Margin = new System.Windows.Forms.Padding(4);
            this.lsttv.MultiSelect = false;
            this.lsttv.Name = "lsttv";
            this.lsttv.OwnerDraw = true;
            this.lsttv.ShowItemToolTips = true;
            this.lsttv.Size = new System.Drawing.Size(536, 248);
            this.lsttv.TabIndex = 0;
            this.lsttv.Tag = "";
            this.lsttv.UseCompatibleStateImageBehavior = false;
            this.lsttv.View = System.Windows.Forms.View.Details;
            this.lsttv.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lsttv_MouseMove);
            // 
            // frmProgressStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(539, 286);
            this.ControlBox = false;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lsttv);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgressStatus";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Packages via ZenriVex®";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProgressStatus_Closing);
            this.Load += new System.EventHandler(this.frmProgressStatus_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
