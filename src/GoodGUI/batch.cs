/*
 * Lets the user build a list of extra folders for one system key. On OK the folders are appended
 * to the ArrayList the caller passed in, so the caller sees them after the dialog closes. The
 * delete choice is kept in the static d, which every instance shares. Because of that, each new
 * dialog's check box starts from the last choice made.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace GoodGUI
{
	/// <summary>
	/// Lists the extra folders that a "multi dir" run goes through for one system. OK adds them
	/// to the caller's list; the check box sets d, which has Go delete the merged lists there.
	/// </summary>
	public class batch : System.Windows.Forms.Form
	{
		public static bool d;
		private ArrayList dirs;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.CheckBox deleteCB;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.FolderBrowserDialog fb = new FolderBrowserDialog();

		public batch(ref ArrayList dirs, string key)
		{
			InitializeComponent();
			// Keeps a reference to the caller's list object, so OK adds to that same list and not
			// to a separate one.
			this.dirs = dirs;
			this.label1.Text = "Extra folders for " + key;
			this.deleteCB.Checked = d;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.addButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.deleteCB = new System.Windows.Forms.CheckBox();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(352, 16);
			this.label1.TabIndex = 0;
			// 
			// listBox1
			// 
			this.listBox1.Location = new System.Drawing.Point(8, 32);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(352, 160);
			this.listBox1.TabIndex = 1;
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(368, 32);
			this.addButton.Name = "addButton";
			this.addButton.TabIndex = 2;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.Location = new System.Drawing.Point(368, 64);
			this.removeButton.Name = "removeButton";
			this.removeButton.TabIndex = 3;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// deleteCB
			// 
			this.deleteCB.Location = new System.Drawing.Point(8, 200);
			this.deleteCB.Name = "deleteCB";
			this.deleteCB.Size = new System.Drawing.Size(352, 24);
			this.deleteCB.TabIndex = 4;
			this.deleteCB.Text = "Delete the lists in these folders once merged";
			this.deleteCB.CheckedChanged += new System.EventHandler(this.deleteCB_CheckedChanged);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(368, 200);
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 5;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// batch
			// 
			this.AcceptButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(452, 232);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.deleteCB);
			this.Controls.Add(this.okButton);
			this.Name = "batch";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "multi dir";
			this.ResumeLayout(false);
		}
		#endregion

		private void addButton_Click(object sender, System.EventArgs e)
		{
			fb.Description = "Select a folder to add";
			// A cancelled picker adds nothing, and a folder that is already listed is not added a
			// second time.
			if (fb.ShowDialog() == DialogResult.OK && !listBox1.Items.Contains(fb.SelectedPath))
			{
				listBox1.Items.Add(fb.SelectedPath);
			}
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			if (listBox1.SelectedIndex >= 0)
			{
				listBox1.Items.RemoveAt(listBox1.SelectedIndex);
			}
		}

		private void deleteCB_CheckedChanged(object sender, System.EventArgs e)
		{
			d = deleteCB.Checked;
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Appends to whatever the caller's list already holds. Setting DialogResult then
			// closes the dialog when it is shown modally.
			dirs.AddRange(listBox1.Items);
			this.DialogResult = DialogResult.OK;
		}
	}
}
