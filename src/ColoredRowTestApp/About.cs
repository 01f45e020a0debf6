/*
 * Shows a fixed-size box naming the entry program with its version and an OK button, which is also
 * the Enter key, that closes it with DialogResult.OK.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	/// <summary>
	/// Help > About: the running program's name and version.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button okButton;

		public About()
		{
			InitializeComponent();
			AssemblyName a = Assembly.GetEntryAssembly().GetName();
			this.label1.Text = "GoodGUI version " + a.Version.ToString(2);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(264, 32);
			this.label1.TabIndex = 0;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(102, 56);
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			// 
			// About
			// 
			this.AcceptButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(280, 88);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.okButton);
			this.Name = "About";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About GoodGUI";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
