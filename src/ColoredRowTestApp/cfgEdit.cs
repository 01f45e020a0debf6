/*
 * Edits one section of a config file. Choosing a system loads the lines under its header into the
 * text box. Save replaces those lines in the file, adding the header at the end when it is
 * missing. Both handlers reread the file and locate the section through section, so lines outside
 * that section are written back as read at save time.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	/// <summary>
	/// Tools > Goodinfo.cfg Swipe: a system's [KEY] section of Goodinfo.cfg in a text box; Save
	/// writes it back in place and leaves the other sections as they were.
	/// </summary>
	public class cfgEdit : System.Windows.Forms.Form
	{
		private string cfgFile;
		private System.Windows.Forms.ComboBox systemBox;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.TextBox sectionTxt;

		public cfgEdit(string cfgFile, string[] keys)
		{
			InitializeComponent();
			this.cfgFile = cfgFile;
			systemBox.Items.AddRange(keys);
			if (!hasCfg())
			{
				MessageBox.Show("Goodinfo.cfg Not Found: " + cfgFile,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private bool hasCfg()
		{
			return cfgFile != null && cfgFile != "" && File.Exists(cfgFile);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.systemBox = new System.Windows.Forms.ComboBox();
			this.saveButton = new System.Windows.Forms.Button();
			this.sectionTxt = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// systemBox
			// 
			this.systemBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.systemBox.Location = new System.Drawing.Point(8, 8);
			this.systemBox.Name = "systemBox";
			this.systemBox.Size = new System.Drawing.Size(120, 21);
			this.systemBox.TabIndex = 0;
			this.systemBox.SelectedIndexChanged += new System.EventHandler(this.systemBox_SelectedIndexChanged);
			// 
			// saveButton
			// 
			this.saveButton.Location = new System.Drawing.Point(344, 8);
			this.saveButton.Name = "saveButton";
			this.saveButton.TabIndex = 1;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// sectionTxt
			// 
			this.sectionTxt.AcceptsReturn = true;
			this.sectionTxt.Location = new System.Drawing.Point(8, 40);
			this.sectionTxt.Multiline = true;
			this.sectionTxt.Name = "sectionTxt";
			this.sectionTxt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.sectionTxt.Size = new System.Drawing.Size(412, 264);
			this.sectionTxt.TabIndex = 2;
			// 
			// cfgEdit
			// 
			this.ClientSize = new System.Drawing.Size(428, 312);
			this.Controls.Add(this.systemBox);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.sectionTxt);
			this.Name = "cfgEdit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Goodinfo.cfg Swipe";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>The index of the key's "[KEY]" line and of the line after its section, the
		/// blank lines before the next section left out.</summary>
		private int[] section(string[] lines)
		{
			// The header must equal the selected text as a whole line; when it is absent, start is
			// -1 and the first loop never runs. Lines [A],x,y,"",[B] with [A] selected stop end at
			// 4, then the trailing blank is trimmed, giving {0,3}.
			int start = Array.IndexOf(lines, systemBox.Text), end = start + 1;
			while (start >= 0 && end < lines.Length && !lines[end].StartsWith("[")) end++;
			while (end - 1 > start && lines[end - 1].Trim() == "") end--;
			return new int[] { start, end };
		}

		private void systemBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!hasCfg()) return;
			string[] lines = File.ReadAllLines(cfgFile);
			int[] s = section(lines);
			// The lines strictly between header and end are loaded: for {0,3} that is x and y.
			// With no header the box is emptied.
			sectionTxt.Lines = s[0] < 0 ? new string[0] : (string[])new ArrayList(lines).GetRange(s[0] + 1, s[1] - s[0] - 1).ToArray(typeof(string));
		}

		private void saveButton_Click(object sender, System.EventArgs e)
		{
			if (!hasCfg() || systemBox.SelectedIndex < 0)
			{
				MessageBox.Show(hasCfg() ? "No System Selected" : "Goodinfo.cfg Not Found: " + cfgFile + "\nNothing saved.","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			ArrayList lines = new ArrayList(File.ReadAllLines(cfgFile));
			int[] s = section((string[])lines.ToArray(typeof(string)));
			if (s[0] < 0)
			{
				// A missing header is appended with an empty range right after it, so the edited
				// lines land at the end of the file.
				lines.Add(systemBox.Text);
				s = new int[] { lines.Count - 1, lines.Count };
			}
			// Removing then inserting at start+1 replaces only the section body, so the header,
			// the trimmed blank lines and later sections stay in place.
			lines.RemoveRange(s[0] + 1, s[1] - s[0] - 1);
			lines.InsertRange(s[0] + 1, sectionTxt.Lines);
			File.WriteAllLines(cfgFile, (string[])lines.ToArray(typeof(string)));
			MessageBox.Show(systemBox.Text + " saved","Done");
		}
	}
}
