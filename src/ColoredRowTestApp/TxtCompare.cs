/*
 * Compares two list files and shows, with their count, the names of the first that the second
 * lacks, and can save that result in the same list layout. readList is the shared parser that
 * FixFile and fxp also call. Save writes whatever resultList holds, so before any Compare it
 * writes a zero count and no names.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	/// <summary>
	/// Tools > Compare Miss Lists: the names of the first list that the second one lacks. A list
	/// is a *.txt as the Good tool writes it: a header line, a blank line, then a name a line.
	/// </summary>
	public class TxtCompare : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox list1Txt;
		private System.Windows.Forms.TextBox list2Txt;
		private System.Windows.Forms.Button list1Button;
		private System.Windows.Forms.Button list2Button;
		private System.Windows.Forms.Button compareButton;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.ListBox resultList;
		private System.Windows.Forms.Label countLabel;
		private System.Windows.Forms.OpenFileDialog ofd = new OpenFileDialog();
		private System.Windows.Forms.SaveFileDialog sfd = new SaveFileDialog();

		public TxtCompare()
		{
			InitializeComponent();
			ofd.Filter = sfd.Filter = "Lists (*.txt)|*.txt";
		}

		/// <summary>The names of a list file, less its header and blank line.</summary>
		public static string[] readList(string file)
		{
			ArrayList names = new ArrayList();
			string[] lines = File.ReadAllLines(file);
			// Starting at index 2 skips the header and the blank line, so a file of two lines or
			// fewer gives an empty array.
			for (int i = 2; i < lines.Length; i++)
			{
				// Names are trimmed, and blank lines anywhere after the header are dropped.
				if (lines[i].Trim() != "") names.Add(lines[i].Trim());
			}
			return (string[])names.ToArray(typeof(string));
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.list1Txt = new System.Windows.Forms.TextBox();
			this.list2Txt = new System.Windows.Forms.TextBox();
			this.list1Button = new System.Windows.Forms.Button();
			this.list2Button = new System.Windows.Forms.Button();
			this.compareButton = new System.Windows.Forms.Button();
			this.saveButton = new System.Windows.Forms.Button();
			this.resultList = new System.Windows.Forms.ListBox();
			this.countLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// list1Txt
			// 
			this.list1Txt.Location = new System.Drawing.Point(8, 8);
			this.list1Txt.Name = "list1Txt";
			this.list1Txt.Size = new System.Drawing.Size(320, 20);
			this.list1Txt.TabIndex = 0;
			// 
			// list1Button
			// 
			this.list1Button.Location = new System.Drawing.Point(336, 8);
			this.list1Button.Name = "list1Button";
			this.list1Button.Size = new System.Drawing.Size(32, 23);
			this.list1Button.TabIndex = 1;
			this.list1Button.Text = "....";
			this.list1Button.Click += new System.EventHandler(this.list1Button_Click);
			// 
			// list2Txt
			// 
			this.list2Txt.Location = new System.Drawing.Point(8, 40);
			this.list2Txt.Name = "list2Txt";
			this.list2Txt.Size = new System.Drawing.Size(320, 20);
			this.list2Txt.TabIndex = 2;
			// 
			// list2Button
			// 
			this.list2Button.Location = new System.Drawing.Point(336, 40);
			this.list2Button.Name = "list2Button";
			this.list2Button.Size = new System.Drawing.Size(32, 23);
			this.list2Button.TabIndex = 3;
			this.list2Button.Text = "....";
			this.list2Button.Click += new System.EventHandler(this.list2Button_Click);
			// 
			// compareButton
			// 
			this.compareButton.Location = new System.Drawing.Point(8, 72);
			this.compareButton.Name = "compareButton";
			this.compareButton.TabIndex = 4;
			this.compareButton.Text = "Compare";
			this.compareButton.Click += new System.EventHandler(this.compareButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.Location = new System.Drawing.Point(88, 72);
			this.saveButton.Name = "saveButton";
			this.saveButton.TabIndex = 5;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// countLabel
			// 
			this.countLabel.Location = new System.Drawing.Point(176, 76);
			this.countLabel.Name = "countLabel";
			this.countLabel.Size = new System.Drawing.Size(192, 16);
			this.countLabel.TabIndex = 6;
			// 
			// resultList
			// 
			this.resultList.Location = new System.Drawing.Point(8, 104);
			this.resultList.Name = "resultList";
			this.resultList.Size = new System.Drawing.Size(360, 212);
			this.resultList.TabIndex = 7;
			// 
			// TxtCompare
			// 
			this.ClientSize = new System.Drawing.Size(376, 328);
			this.Controls.Add(this.list1Txt);
			this.Controls.Add(this.list1Button);
			this.Controls.Add(this.list2Txt);
			this.Controls.Add(this.list2Button);
			this.Controls.Add(this.compareButton);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.countLabel);
			this.Controls.Add(this.resultList);
			this.Name = "TxtCompare";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Compare Miss Lists";
			this.ResumeLayout(false);
		}
		#endregion

		private void list1Button_Click(object sender, System.EventArgs e)
		{
			if (ofd.ShowDialog() == DialogResult.OK) list1Txt.Text = ofd.FileName;
		}

		private void list2Button_Click(object sender, System.EventArgs e)
		{
			if (ofd.ShowDialog() == DialogResult.OK) list2Txt.Text = ofd.FileName;
		}

		private void compareButton_Click(object sender, System.EventArgs e)
		{
			if (!File.Exists(list1Txt.Text) || !File.Exists(list2Txt.Text))
			{
				MessageBox.Show("Select two lists to compare","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			// ArrayList.Contains does a linear, case-sensitive string match, so "abc" and "ABC"
			// count as different names and the cost grows with both list sizes.
			ArrayList second = new ArrayList(readList(list2Txt.Text));
			resultList.Items.Clear();
			foreach (string name in readList(list1Txt.Text))
			{
				// Duplicates in the first list are kept, and each one missing from the second list
				// is listed again.
				if (!second.Contains(name)) resultList.Items.Add(name);
			}
			countLabel.Text = resultList.Items.Count + " names not in the second list";
		}

		private void saveButton_Click(object sender, System.EventArgs e)
		{
			if (sfd.ShowDialog() == DialogResult.OK) save(sfd.FileName);
		}

		private void save(string file)
		{
			StreamWriter sw = new StreamWriter(file);
			// This header line and the blank line after it are exactly what readList skips, so a
			// saved result can be read back as a list.
			sw.WriteLine(" " + resultList.Items.Count + " of " + Path.GetFileName(list1Txt.Text) + " not in " + Path.GetFileName(list2Txt.Text));
			sw.WriteLine();
			foreach (string name in resultList.Items) sw.WriteLine(name);
			sw.Close();
		}
	}
}
