/*
 * Deletes the list and db files of every checked system after a confirmation, and logs each
 * removed path in the result box. The constructor takes the system keys and two SortedLists keyed
 * by them, romDir and fileName. The Delete handler derives a stem from each key's file name and
 * passes folder and wildcard pairs to remove. The txtDir pass is skipped when no folder is given.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	/// <summary>
	/// Tools > Delete Lists and db Files: for each checked system, its &lt;X&gt;*.txt lists in
	/// its rom folder (and in the txt Directory, when one is given) and its Good&lt;X&gt;.db
	/// beside the tool, where X is the tool's file name less "Good" and ".exe".
	/// </summary>
	public class CleanLists : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must hold an entry for every key shown in systemList, as must fileName, because the
		/// handler calls ToString on the looked-up value.
		/// </summary>
		private SortedList romDir;
		private SortedList fileName;
		private bool sameAsRomDir;
		private string goodExeDir;
		private string txtDir;
		private System.Windows.Forms.CheckedListBox systemList;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.TextBox resultTxt;

		public CleanLists(string[] keys, SortedList romDir, bool sameAsRomDir, string goodExeDir, SortedList fileName)
			: this(keys, romDir, sameAsRomDir, goodExeDir, fileName, "")
		{
		}

		public CleanLists(string[] keys, SortedList romDir, bool sameAsRomDir, string goodExeDir, SortedList fileName, string txtDir)
		{
			InitializeComponent();
			this.romDir = romDir;
			this.fileName = fileName;
			this.sameAsRomDir = sameAsRomDir;
			this.goodExeDir = goodExeDir;
			this.txtDir = txtDir;
			systemList.Items.AddRange(keys);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.systemList = new System.Windows.Forms.CheckedListBox();
			this.deleteButton = new System.Windows.Forms.Button();
			this.resultTxt = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// systemList
			// 
			this.systemList.CheckOnClick = true;
			this.systemList.Location = new System.Drawing.Point(8, 8);
			this.systemList.Name = "systemList";
			this.systemList.Size = new System.Drawing.Size(120, 244);
			this.systemList.TabIndex = 0;
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point(8, 264);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.TabIndex = 1;
			this.deleteButton.Text = "Delete";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// resultTxt
			// 
			this.resultTxt.Location = new System.Drawing.Point(136, 8);
			this.resultTxt.Multiline = true;
			this.resultTxt.Name = "resultTxt";
			this.resultTxt.ReadOnly = true;
			this.resultTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.resultTxt.Size = new System.Drawing.Size(312, 280);
			this.resultTxt.TabIndex = 2;
			// 
			// CleanLists
			// 
			this.ClientSize = new System.Drawing.Size(456, 296);
			this.Controls.Add(this.systemList);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.resultTxt);
			this.Name = "CleanLists";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Delete Lists and db Files";
			this.ResumeLayout(false);
		}
		#endregion

		private void remove(string dir, string pattern)
		{
			// A null, empty or missing folder is skipped without a message, so the empty txtDir
			// from the five-argument constructor does nothing.
			if (dir == null || dir == "" || !Directory.Exists(dir)) return;
			foreach (string f in Directory.GetFiles(dir, pattern))
			{
				File.Delete(f);
				resultTxt.AppendText("removed " + f + "\r\n");
			}
		}

		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			if (systemList.CheckedItems.Count == 0)
			{
				MessageBox.Show("No System Selected","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			if (MessageBox.Show("Are you sure?","Delete Lists and db Files",MessageBoxButtons.YesNo,MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			resultTxt.Text = "";
			foreach (string key in systemList.CheckedItems)
			{
				// Backslashes become slashes so GetFileName splits either form, then every "Good"
				// and ".exe" is cut out: C:\tools\GoodSNES.exe gives SNES, so SNES*.txt and
				// GoodSNES.db are removed.
				string x = Path.GetFileName(fileName[key].ToString().Replace("\\", "/")).Replace("Good", "").Replace(".exe", "");
				remove(romDir[key].ToString(), x + "*.txt");
				remove(txtDir, x + "*.txt");
				// The db file is looked for in the rom folder when sameAsRomDir is set, and
				// otherwise in goodExeDir.
				remove(sameAsRomDir ? romDir[key].ToString() : goodExeDir, "Good" + x + ".db");
			}
			resultTxt.AppendText("done\r\n");
		}
	}
}
