/*
 * Copies the files named in a list to a chosen folder. Each name, with the system's extension from
 * the config file added, is searched for in the list's own folder tree. The two browse buttons
 * only fill the path boxes. Copy checks them, gets the extension through fxp.getExt and the names
 * through TxtCompare.readList, then logs each copy or miss.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	/// <summary>
	/// Tools > Copy Files From *.txt to a Directory: each name of a list, with the system's
	/// extension, found in the list's folder or below it, is copied to the target folder.
	/// </summary>
	public class FixFile : System.Windows.Forms.Form
	{
		private string cfgFile;
		private System.Windows.Forms.ComboBox systemBox;
		private System.Windows.Forms.TextBox listTxt;
		private System.Windows.Forms.Button listButton;
		private System.Windows.Forms.TextBox targetTxt;
		private System.Windows.Forms.Button targetButton;
		private System.Windows.Forms.Button copyButton;
		private System.Windows.Forms.TextBox resultTxt;
		private System.Windows.Forms.OpenFileDialog ofd = new OpenFileDialog();
		private System.Windows.Forms.FolderBrowserDialog fb = new FolderBrowserDialog();

		public FixFile(string[] keys, string cfgFile)
		{
			InitializeComponent();
			this.cfgFile = cfgFile;
			systemBox.Items.AddRange(keys);
			ofd.Filter = "Lists (*.txt)|*.txt";
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.systemBox = new System.Windows.Forms.ComboBox();
			this.listTxt = new System.Windows.Forms.TextBox();
			this.listButton = new System.Windows.Forms.Button();
			this.targetTxt = new System.Windows.Forms.TextBox();
			this.targetButton = new System.Windows.Forms.Button();
			this.copyButton = new System.Windows.Forms.Button();
			this.resultTxt = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// systemBox
			// 
			this.systemBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.systemBox.Location = new System.Drawing.Point(8, 8);
			this.systemBox.Name = "systemBox";
			this.systemBox.Size = new System.Drawing.Size(120, 21);
			this.systemBox.TabIndex = 0;
			// 
			// listTxt
			// 
			this.listTxt.Location = new System.Drawing.Point(8, 40);
			this.listTxt.Name = "listTxt";
			this.listTxt.Size = new System.Drawing.Size(320, 20);
			this.listTxt.TabIndex = 1;
			// 
			// listButton
			// 
			this.listButton.Location = new System.Drawing.Point(336, 40);
			this.listButton.Name = "listButton";
			this.listButton.Size = new System.Drawing.Size(32, 23);
			this.listButton.TabIndex = 2;
			this.listButton.Text = "....";
			this.listButton.Click += new System.EventHandler(this.listButton_Click);
			// 
			// targetTxt
			// 
			this.targetTxt.Location = new System.Drawing.Point(8, 72);
			this.targetTxt.Name = "targetTxt";
			this.targetTxt.Size = new System.Drawing.Size(320, 20);
			this.targetTxt.TabIndex = 3;
			// 
			// targetButton
			// 
			this.targetButton.Location = new System.Drawing.Point(336, 72);
			this.targetButton.Name = "targetButton";
			this.targetButton.Size = new System.Drawing.Size(32, 23);
			this.targetButton.TabIndex = 4;
			this.targetButton.Text = "....";
			this.targetButton.Click += new System.EventHandler(this.targetButton_Click);
			// 
			// copyButton
			// 
			this.copyButton.Location = new System.Drawing.Point(293, 104);
			this.copyButton.Name = "copyButton";
			this.copyButton.TabIndex = 5;
			this.copyButton.Text = "Copy";
			this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
			// 
			// resultTxt
			// 
			this.resultTxt.Location = new System.Drawing.Point(8, 136);
			this.resultTxt.Multiline = true;
			this.resultTxt.Name = "resultTxt";
			this.resultTxt.ReadOnly = true;
			this.resultTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.resultTxt.Size = new System.Drawing.Size(360, 184);
			this.resultTxt.TabIndex = 6;
			// 
			// FixFile
			// 
			this.ClientSize = new System.Drawing.Size(376, 328);
			this.Controls.Add(this.systemBox);
			this.Controls.Add(this.listTxt);
			this.Controls.Add(this.listButton);
			this.Controls.Add(this.targetTxt);
			this.Controls.Add(this.targetButton);
			this.Controls.Add(this.copyButton);
			this.Controls.Add(this.resultTxt);
			this.Name = "FixFile";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Copy Files From *.txt to a Directory";
			this.ResumeLayout(false);
		}
		#endregion

		private void listButton_Click(object sender, System.EventArgs e)
		{
			if (ofd.ShowDialog() == DialogResult.OK) listTxt.Text = ofd.FileName;
		}

		private void targetButton_Click(object sender, System.EventArgs e)
		{
			fb.Description = "Select the folder to copy to";
			if (fb.ShowDialog() == DialogResult.OK) targetTxt.Text = fb.SelectedPath;
		}

		private void copyButton_Click(object sender, System.EventArgs e)
		{
			if (systemBox.SelectedIndex < 0)
			{
				MessageBox.Show("No System Selected","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			if (!File.Exists(listTxt.Text) || !Directory.Exists(targetTxt.Text))
			{
				MessageBox.Show("Select a list and the folder to copy to","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			// The result is empty when the config file is missing or its section has no ext= line,
			// so names are then searched and copied as they stand.
			string ext = fxp.getExt(cfgFile, systemBox.Text);
			// GetFullPath first, so a relative list path still yields the folder to search from.
			string from = Path.GetDirectoryName(Path.GetFullPath(listTxt.Text));
			resultTxt.Text = "";
			foreach (string name in TxtCompare.readList(listTxt.Text))
			{
				// All subfolders are searched, and when several files match, only the first one
				// returned is copied.
				string[] found = Directory.GetFiles(from, name + ext, SearchOption.AllDirectories);
				if (found.Length > 0)
				{
					// The copy keeps the listed name plus ext and overwrites any file of that name
					// in the target folder.
					File.Copy(found[0], Path.Combine(targetTxt.Text, name + ext), true);
					resultTxt.AppendText("copied " + found[0] + "\r\n");
				}
				else
				{
					resultTxt.AppendText("not found " + name + ext + "\r\n");
				}
			}
		}
	}
}
