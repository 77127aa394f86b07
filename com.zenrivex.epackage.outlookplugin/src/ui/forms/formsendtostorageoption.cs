/*
 * Shows a fixed Yes/No question whose buttons close it with DialogResult.Yes or No, Enter picking
 * Yes, for the caller to act on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
	/// <summary>
	/// Send To Storage Option Form: Yes copies the package to storage, No does not.
	/// </summary>
	public class formsendtostorageoption : System.Windows.Forms.Form
	{
		#region controls variable declaration

		private System.Windows.Forms.Label lblQuestion;
		private System.Windows.Forms.Button btnYes;
		private System.Windows.Forms.Button btnNo;
		/// <summary>
		/// Holds the label and both buttons; it is the only control added to the form itself.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		#endregion


		#region constructor
		public formsendtostorageoption()
		{
			InitializeComponent();
		}
		#endregion constructor

		private void InitializeComponent()
		{
			this.lblQuestion = new System.Windows.Forms.Label();
			this.btnYes = new System.Windows.Forms.Button();
			this.btnNo = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblQuestion
			// 
			this.lblQuestion.Location = new System.Drawing.Point(12, 10);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.Size = new System.Drawing.Size(250, 40);
			this.lblQuestion.Text = "Copy the attachments to ZenriVex® Storage?";
			// 
			// btnYes
			// 
			this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnYes.Location = new System.Drawing.Point(105, 60);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new System.Drawing.Size(75, 28);
			this.btnYes.TabIndex = 0;
			this.btnYes.Text = "Yes";
			// 
			// btnNo
			// 
			this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNo.Location = new System.Drawing.Point(188, 60);
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new System.Drawing.Size(75, 28);
			this.btnNo.TabIndex = 1;
			this.btnNo.Text = "No";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblQuestion);
			this.panel1.Controls.Add(this.btnYes);
			this.panel1.Controls.Add(this.btnNo);
			this.panel1.Location = new System.Drawing.Point(1, 2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(278, 100);
			// 
			// formsendtostorageoption
			// 
			this.AcceptButton = this.btnYes;
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(280, 104);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formsendtostorageoption";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Send Options";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
