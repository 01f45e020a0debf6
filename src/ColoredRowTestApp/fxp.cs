/*
 * Writes a queue file with one line per list name: the typed FTP folder, a slash, the name and the
 * system's extension. The combo box shows each key followed by its systemName, and save splits
 * that text at the first space to get the key back for getExt. getExt is public and static, so
 * FixFile reads extensions the same way.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	/// <summary>
	/// Tools > *.txt to FTP Queue File: for each name of a list, a line naming the file on the
	/// FTP site: the site folder, "/", the name and the system's extension from Goodinfo.cfg.
	/// </summary>
	public class fxp : System.Windows.Forms.Form
	{
		private string cfgFile;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox systemBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox listTxt;
		private System.Windows.Forms.Button listButton;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox siteTxt;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.OpenFileDialog ofd = new OpenFileDialog();
		private System.Windows.Forms.SaveFileDialog sfd = new SaveFileDialog();

		public fxp(string[] keys, string cfgFile, SortedList systemName)
		{
			InitializeComponent();
			this.cfgFile = cfgFile;
			foreach (string key in keys)
			{
				// Entries are the key, a space, then the name, and save relies on the key holding
				// no space of its own.
				systemBox.Items.Add(key + " " + systemName[key]);
			}
			ofd.Filter = "Lists (*.txt)|*.txt";
			sfd.Filter = "Queue files (*.txt)|*.txt|All files (*.*)|*.*";
		}

		/// <summary>
		/// The ext= line of the key's section of Goodinfo.cfg ("[SNES]" ... "ext=.smc"), or ""
		/// when there is none; a cfgFile that is empty or missing is said, and gives "".
		/// </summary>
		public static string getExt(string cfgFile, string key)
		{
			if (cfgFile == null || cfgFile == "" || !File.Exists(cfgFile))
			{
				MessageBox.Show("Goodinfo.cfg Not Found: " + cfgFile + "\nNo extension is added.","Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return "";
			}
			bool inside = false;
			foreach (string line in File.ReadAllLines(cfgFile))
			{
				// Every header line sets inside afresh, true only for a trimmed match with key, so
				// ext= lines of other sections are ignored and the first ext= in the matching
				// section wins; "ext= .smc " gives ".smc".
				if (line.StartsWith("[")) inside = line.Trim() == key;
				else if (inside && line.StartsWith("ext=")) return line.Substring(4).Trim();
			}
			return "";
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.systemBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.listTxt = new System.Windows.Forms.TextBox();
			this.listButton = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.siteTxt = new System.Windows.Forms.TextBox();
			this.saveButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.Text = "System";
			// 
			// systemBox
			// 
			this.systemBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.systemBox.Location = new System.Drawing.Point(88, 8);
			this.systemBox.Name = "systemBox";
			this.systemBox.Size = new System.Drawing.Size(240, 21);
			this.systemBox.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.Text = "List";
			// 
			// listTxt
			// 
			this.listTxt.Location = new System.Drawing.Point(88, 40);
			this.listTxt.Name = "listTxt";
			this.listTxt.Size = new System.Drawing.Size(240, 20);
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
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 76);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.Text = "FTP folder";
			// 
			// siteTxt
			// 
			this.siteTxt.Location = new System.Drawing.Point(88, 72);
			this.siteTxt.Name = "siteTxt";
			this.siteTxt.Size = new System.Drawing.Size(240, 20);
			this.siteTxt.TabIndex = 3;
			// 
			// saveButton
			// 
			this.saveButton.Location = new System.Drawing.Point(293, 104);
			this.saveButton.Name = "saveButton";
			this.saveButton.TabIndex = 4;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// fxp
			// 
			this.ClientSize = new System.Drawing.Size(376, 136);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.systemBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.listTxt);
			this.Controls.Add(this.listButton);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.siteTxt);
			this.Controls.Add(this.saveButton);
			this.Name = "fxp";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "*.txt to FTP Queue File";
			this.ResumeLayout(false);
		}
		#endregion

		private void listButton_Click(object sender, System.EventArgs e)
		{
			if (ofd.ShowDialog() == DialogResult.OK) listTxt.Text = ofd.FileName;
		}

		private void saveButton_Click(object sender, System.EventArgs e)
		{
			if (systemBox.SelectedIndex < 0)
			{
				MessageBox.Show("No System Selected","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			else if (!File.Exists(listTxt.Text))
			{
				MessageBox.Show("No List Selected","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			else if (sfd.ShowDialog() == DialogResult.OK)
			{
				save(sfd.FileName);
			}
		}

		private void save(string file)
		{
			// Split(' ')[0] recovers the key from the combo text built in the constructor: "A Some
			// Name" gives "A".
			string ext = getExt(cfgFile, systemBox.Text.Split(' ')[0]);
			StreamWriter sw = new StreamWriter(file);
			foreach (string name in TxtCompare.readList(listTxt.Text))
			{
				// TrimEnd keeps one slash between folder and name: "dir/" and "dir" with name n
				// and ext .x both give "dir/n.x", and an empty folder gives "/n.x".
				sw.WriteLine(siteTxt.Text.TrimEnd('/') + "/" + name + ext);
			}
			sw.Close();
			MessageBox.Show(file + " written","Done");
		}
	}
}
