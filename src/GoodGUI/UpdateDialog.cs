/*
 * Shows which version is available, using the string passed to the constructor, and offers a link
 * and a Close button. Clicking the link hands the link label's own text to Process.Start. Close is
 * also the form's accept button, so Enter closes it as well.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace GoodGUI
{
	/// <summary>
	/// Tells that a newer GoodGUI is out and links to its download.
	/// </summary>
	public class UpdateDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Button closeButton;

		public UpdateDialog(string version)
		{
			InitializeComponent();
			this.label1.Text = "GoodGUI version " + version + " is available at";
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(296, 16);
			this.label1.TabIndex = 0;
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(8, 40);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(296, 16);
			this.linkLabel1.TabIndex = 1;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "http://updates.example/GoodGUI.rar";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(120, 72);
			this.closeButton.Name = "closeButton";
			this.closeButton.TabIndex = 2;
			this.closeButton.Text = "Close";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// UpdateDialog
			// 
			this.AcceptButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(312, 104);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.closeButton);
			this.Name = "UpdateDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New Version";
			this.ResumeLayout(false);
		}
		#endregion

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The link label's text is the target, so changing that text changes what opens.
			Process.Start(this.linkLabel1.Text);
		}

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
