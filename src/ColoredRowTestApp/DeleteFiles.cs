/*
 * Lets the user pick one system, list the files in its rom folder that match a wildcard, and then
 * delete that listed set after confirming. Find fills fileList from romDir and the pattern. Delete
 * works only from what fileList holds, so it acts on the files Find last showed and does not
 * search again.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	/// <summary>
	/// Tools > Delete Specified Roms: the files of a system's rom folder that match a pattern
	/// such as *(J)*; Find lists them, Delete removes them.
	/// </summary>
	public class DeleteFiles : System.Windows.Forms.Form
	{
		private SortedList romDir;
		private System.Windows.Forms.ComboBox systemBox;
		private System.Windows.Forms.TextBox patternTxt;
		private System.Windows.Forms.Button findButton;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.ListBox fileList;

		public DeleteFiles(string[] keys, SortedList romDir)
		{
			InitializeComponent();
			this.romDir = romDir;
			systemBox.Items.AddRange(keys);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.systemBox = new System.Windows.Forms.ComboBox();
			this.patternTxt = new System.Windows.Forms.TextBox();
			this.findButton = new System.Windows.Forms.Button();
			this.deleteButton = new System.Windows.Forms.Button();
			this.fileList = new System.Windows.Forms.ListBox();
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
			// patternTxt
			// 
			this.patternTxt.Location = new System.Drawing.Point(136, 8);
			this.patternTxt.Name = "patternTxt";
			this.patternTxt.Size = new System.Drawing.Size(120, 20);
			this.patternTxt.TabIndex = 1;
			this.patternTxt.Text = "*(J)*";
			// 
			// findButton
			// 
			this.findButton.Location = new System.Drawing.Point(264, 8);
			this.findButton.Name = "findButton";
			this.findButton.TabIndex = 2;
			this.findButton.Text = "Find";
			this.findButton.Click += new System.EventHandler(this.findButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point(344, 8);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.TabIndex = 3;
			this.deleteButton.Text = "Delete";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// fileList
			// 
			this.fileList.Location = new System.Drawing.Point(8, 40);
			this.fileList.Name = "fileList";
			this.fileList.Size = new System.Drawing.Size(412, 264);
			this.fileList.TabIndex = 4;
			// 
			// DeleteFiles
			// 
			this.ClientSize = new System.Drawing.Size(428, 312);
			this.Controls.Add(this.systemBox);
			this.Controls.Add(this.patternTxt);
			this.Controls.Add(this.findButton);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.fileList);
			this.Name = "DeleteFiles";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Delete Specified Roms";
			this.ResumeLayout(false);
		}
		#endregion

		private void findButton_Click(object sender, System.EventArgs e)
		{
			fileList.Items.Clear();
			if (systemBox.SelectedIndex < 0)
			{
				MessageBox.Show("No System Selected","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			string dir = romDir[systemBox.Text].ToString();
			if (!Directory.Exists(dir))
			{
				MessageBox.Show("Rom directory doesn't exist","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			// Only the top folder is searched, and the pattern uses file-system wildcards, so the
			// default *(J)* matches any name containing (J).
			fileList.Items.AddRange(Directory.GetFiles(dir, patternTxt.Text));
		}

		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			if (fileList.Items.Count == 0)
			{
				MessageBox.Show("No files found to delete","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			if (MessageBox.Show("Delete these " + fileList.Items.Count + " files?","Delete Specified Roms",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// The count is read after the deletes but before Clear, so the message gives the
				// number of listed entries.
				foreach (string f in fileList.Items) File.Delete(f);
				MessageBox.Show(fileList.Items.Count + " files deleted","Done");
				fileList.Items.Clear();
			}
		}
	}
}
