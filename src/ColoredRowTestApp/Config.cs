/*
 * Shows and saves the program's settings: fixed fields for the tools directory, a true/false
 * choice, a config file or txt directory and two startup options, plus one bordered panel per
 * system built from three sorted lists that share the same keys. The "...." buttons fill fields
 * from folder or file pickers, and each row button finds its own panel through the index number at
 * the end of the control names. save() writes every field as label=value lines to a new file,
 * swaps it in for GoodGUI.ini and closes the form. Closing the form any other way runs save()
 * first, and the closing flag keeps it to one pass.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace ColoredRowTestApp
{
	public class Config : System.Windows.Forms.Form
	{
		
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.Panel mainPanel;
		private System.Windows.Forms.Label cfgLabel;
		private System.Windows.Forms.Label RomPathLabel;
		private System.Windows.Forms.Panel pathPanel;
		private System.Windows.Forms.Label GoodLabel;
		private System.Windows.Forms.TextBox cfgTxt;
		private System.Windows.Forms.TextBox goodTxt;
		private System.Windows.Forms.Button cfgButton;
		private System.Windows.Forms.Button goodButton;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		/// <summary>
		/// The three lists are keyed alike: fName gives the keys and row order, and for each key
		/// sName gives the system name and rPath the rom path.
		/// </summary>
		private System.Collections.SortedList rPath = new SortedList();
		private System.Collections.SortedList fName = new SortedList();
		private System.Collections.SortedList sName = new SortedList();
		/// <summary>
		/// One folder dialog serves all folder buttons, so each handler sets its own Description
		/// before showing it.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog fb = new FolderBrowserDialog();
		private System.Windows.Forms.OpenFileDialog ofd = new OpenFileDialog();
		// Set once a close has begun, so that save() and Config_Closing save and close only once.
		private bool closing = false;


		public Config()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		public Config(SortedList romDir, SortedList fileName, SortedList sysName, string goodExeDir, string cfgFile, string sameAsRomDir, string checkVer, string loadSum)
		{
			rPath =romDir;
			fName = fileName;
			sName = sysName;
			InitializeComponent();
			// These controls exist only after InitializeComponent, so the passed values are set
			// here and not before it.
			this.goodTxt.Text = goodExeDir;
			this.comboBox1.Text = sameAsRomDir;
			this.cfgTxt.Text = cfgFile;
			// Convert.ToBoolean accepts "true" or "false" in any case and maps null to false; any
			// other string throws FormatException, which is not caught here.
			this.checkBox2.Checked=Convert.ToBoolean(checkVer);
			this.checkBox1.Checked=Convert.ToBoolean(loadSum);

			// SortedList enumerates keys in sorted order, so i is the row's position. Every key of
			// fName must also be a key of sName and rPath, since a missing key yields null and
			// ToString throws.
			ICollection keys = fName.Keys;
			int i = 0;
			// Row pitch: a panel is 88 high, so 96 leaves an 8-pixel gap; row 2 starts at y = 5 +
			// 2*96 = 197.
			int diff=96;
			foreach (string key in keys)
			{
				TextBox tb1 = new TextBox();
				tb1.Location = new System.Drawing.Point(0,0);	
				// The index suffix ties controls to their panel: bArr_Click matches "button2" to
				// "panel2" and then to "textBoxThree2", and save() picks values by the
				// One/Two/Three/Four part.
				tb1.Name = "textBoxOne"+i.ToString();  
				tb1.Size = new System.Drawing.Size(56, 20);
				tb1.Text = key;

				TextBox tb2 = new TextBox();
				tb2.Location = new System.Drawing.Point(88,0);	
				tb2.Name = "textBoxTwo"+i.ToString();  
				tb2.Size = new System.Drawing.Size(240, 20);
				tb2.Text = sName[key].ToString();

				TextBox tb3 = new TextBox();
				tb3.Location = new System.Drawing.Point(88,32);	
				tb3.Name = "textBoxThree"+i.ToString();  
				tb3.Size = new System.Drawing.Size(240, 20);
				tb3.Text= rPath[key].ToString();

				TextBox tb4 = new TextBox();
				tb4.Location = new System.Drawing.Point(88,64);	
				tb4.Name = "textBoxFour"+i.ToString();  
				tb4.Size = new System.Drawing.Size(240, 20);
				tb4.Text= fName[key].ToString();

				Button b = new System.Windows.Forms.Button();
				b.Name="button"+i.ToString();
				b.BackColor=System.Drawing.SystemColors.ControlLightLight;
				b.Location = new System.Drawing.Point(336, 32);	
				b.Size = new System.Drawing.Size(32, 23);
				b.Text = "...."; 
				b.Click += new System.EventHandler(this.bArr_Click);

				Label lb1 = new System.Windows.Forms.Label();
				lb1.Name="labelOne"+i.ToString();  
				lb1.Text="Rom Path";
				lb1.Size = new System.Drawing.Size(56, 23);
				lb1.Location = new System.Drawing.Point(0,32);	

				Label lb2 = new Label();
				lb2.Name="labelTwo" + i.ToString();  
				lb2.Text="File Name";
				lb2.Size = new System.Drawing.Size(56, 23);
				lb2.Location = new System.Drawing.Point(0,64);	

				Panel p = new System.Windows.Forms.Panel();
				p.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				p.Location = new System.Drawing.Point(5,5+(i*diff));	
				p.Name = "panel"+i.ToString();  
				p.Size = new System.Drawing.Size(376, 88);
				p.Controls.Add(tb1);
				p.Controls.Add(tb2);
				p.Controls.Add(tb3);
				p.Controls.Add(tb4);
				p.Controls.Add(b);
				p.Controls.Add(lb1);
				p.Controls.Add(lb2);
				this.mainPanel.Controls.Add(p);

				i++;
			}
			
			this.Controls.Add(mainPanel);
			// The file dialog lists only files named Goodinfo.cfg.
			this.ofd.Filter = "Goodinfo.cfg (Goodinfo.cfg)|Goodinfo.cfg";
			this.ofd.FilterIndex = 1 ;
			this.ofd.RestoreDirectory = true ;
		}

		/// <summary>
		/// GoodGUI 1.4's form: the third row holds the txt Directory instead of Goodinfo.cfg, so
		/// save() writes it under that key and its "...." button picks a folder.
		/// </summary>
		public Config(SortedList romDir, SortedList fileName, SortedList sysName, string goodExeDir, string sameAsRomDir, string checkVer, bool loadSum, string txtDir)
			: this(romDir, fileName, sysName, goodExeDir, txtDir, sameAsRomDir, checkVer, loadSum.ToString())
		{
			this.cfgLabel.Text = "txt Directory";
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Config));
			this.mainPanel = new System.Windows.Forms.Panel();
			this.saveButton = new System.Windows.Forms.Button();
			this.cfgLabel = new System.Windows.Forms.Label();
			this.cfgTxt = new System.Windows.Forms.TextBox();
			this.RomPathLabel = new System.Windows.Forms.Label();
			this.goodTxt = new System.Windows.Forms.TextBox();
			this.pathPanel = new System.Windows.Forms.Panel();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.goodButton = new System.Windows.Forms.Button();
			this.cfgButton = new System.Windows.Forms.Button();
			this.GoodLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.pathPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.mainPanel.AutoScroll = true;
			this.mainPanel.BackColor = System.Drawing.SystemColors.Control;
			this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mainPanel.Location = new System.Drawing.Point(152, 160);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(405, 248);
			this.mainPanel.TabIndex = 0;
			// 
			// saveButton
			// 
			this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.saveButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.saveButton.Location = new System.Drawing.Point(480, 424);
			this.saveButton.Name = "saveButton";
			this.saveButton.TabIndex = 9;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// cfgLabel
			// 
			this.cfgLabel.Location = new System.Drawing.Point(8, 104);
			this.cfgLabel.Name = "cfgLabel";
			this.cfgLabel.Size = new System.Drawing.Size(72, 23);
			this.cfgLabel.TabIndex = 6;
			this.cfgLabel.Text = "Goodinfo.cfg";
			// 
			// cfgTxt
			// 
			this.cfgTxt.Location = new System.Drawing.Point(88, 96);
			this.cfgTxt.Name = "cfgTxt";
			this.cfgTxt.Size = new System.Drawing.Size(240, 20);
			this.cfgTxt.TabIndex = 3;
			this.cfgTxt.Text = "";
			// 
			// RomPathLabel
			// 
			this.RomPathLabel.Location = new System.Drawing.Point(8, 56);
			this.RomPathLabel.Name = "RomPathLabel";
			this.RomPathLabel.Size = new System.Drawing.Size(72, 32);
			this.RomPathLabel.TabIndex = 5;
			this.RomPathLabel.Text = "Same as Rom Path";
			// 
			// goodTxt
			// 
			this.goodTxt.Location = new System.Drawing.Point(88, 16);
			this.goodTxt.Name = "goodTxt";
			this.goodTxt.Size = new System.Drawing.Size(240, 20);
			this.goodTxt.TabIndex = 1;
			this.goodTxt.Text = "";
			// 
			// pathPanel
			// 
			this.pathPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pathPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pathPanel.Controls.Add(this.comboBox1);
			this.pathPanel.Controls.Add(this.goodButton);
			this.pathPanel.Controls.Add(this.cfgButton);
			this.pathPanel.Controls.Add(this.cfgLabel);
			this.pathPanel.Controls.Add(this.cfgTxt);
			this.pathPanel.Controls.Add(this.RomPathLabel);
			this.pathPanel.Controls.Add(this.goodTxt);
			this.pathPanel.Controls.Add(this.GoodLabel);
			this.pathPanel.Location = new System.Drawing.Point(152, 16);
			this.pathPanel.Name = "pathPanel";
			this.pathPanel.Size = new System.Drawing.Size(405, 136);
			this.pathPanel.TabIndex = 10;
			// 
			// comboBox1
			// 
			this.comboBox1.Items.AddRange(new object[] {
															"true",
															"false"});
			this.comboBox1.Location = new System.Drawing.Point(88, 56);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(240, 21);
			this.comboBox1.TabIndex = 14;
			// 
			// goodButton
			// 
			this.goodButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.goodButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.goodButton.Location = new System.Drawing.Point(336, 16);
			this.goodButton.Name = "goodButton";
			this.goodButton.Size = new System.Drawing.Size(32, 23);
			this.goodButton.TabIndex = 13;
			this.goodButton.Text = "....";
			this.goodButton.Click += new System.EventHandler(this.goodButton_Click);
			// 
			// cfgButton
			// 
			this.cfgButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.cfgButton.Location = new System.Drawing.Point(336, 96);
			this.cfgButton.Name = "cfgButton";
			this.cfgButton.Size = new System.Drawing.Size(32, 23);
			this.cfgButton.TabIndex = 12;
			this.cfgButton.Text = "....";
			this.cfgButton.Click += new System.EventHandler(this.cfgButton_Click);
			// 
			// GoodLabel
			// 
			this.GoodLabel.Location = new System.Drawing.Point(8, 16);
			this.GoodLabel.Name = "GoodLabel";
			this.GoodLabel.Size = new System.Drawing.Size(64, 32);
			this.GoodLabel.TabIndex = 11;
			this.GoodLabel.Text = "Good*.exe Directory";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(0, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 24);
			this.label2.TabIndex = 11;
			this.label2.Text = "Options";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.checkBox2);
			this.panel1.Controls.Add(this.checkBox1);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Location = new System.Drawing.Point(8, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(128, 392);
			this.panel1.TabIndex = 12;
			// 
			// checkBox2
			// 
			this.checkBox2.Location = new System.Drawing.Point(8, 56);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(104, 32);
			this.checkBox2.TabIndex = 13;
			this.checkBox2.Text = "Check Version At Startup";
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(8, 96);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(112, 32);
			this.checkBox1.TabIndex = 12;
			this.checkBox1.Text = "Load Summary At Startup";
			// 
			// Config
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(576, 470);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.mainPanel);
			this.Controls.Add(this.pathPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Config";
			this.Text = "GoodGUI Config";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Config_Closing);
			this.pathPanel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		private void bArr_Click(object sender, System.EventArgs e)
		{
			// Stripping "button" gives the row index, e.g. "button3" gives "3", which selects
			// "panel3" and its "textBoxThree3", the rom path box. Cancelling the dialog changes
			// nothing.
			string bName = ((Button) sender).Name;
			bName = bName.Replace("button","");
			fb.Description="Select your rom path";
			if (fb.ShowDialog() == DialogResult.OK)
			{
				foreach (System.Windows.Forms.Control c in mainPanel.Controls)
				{	
					if (c is Panel)
					{
						Panel t = (Panel) c;
						if (t.Name.Replace("panel","") == bName)
						{
							foreach (System.Windows.Forms.Control p in t.Controls)
							{
								if (p is TextBox)
								{
									TextBox tx = (TextBox) p;
									if (tx.Name.EndsWith("Three" + bName))
									{
										tx.Text = fb.SelectedPath;
									}
								}
							}
						}
					}
				}
			}
		}
		

		
		private void cfgButton_Click(object sender, System.EventArgs e)
		{
			// This label text, set by the txt-directory constructor, turns the button from a file
			// picker into a folder picker.
			if (this.cfgLabel.Text == "txt Directory")
			{
				fb.Description="Select your txt directory";
				if (fb.ShowDialog() == DialogResult.OK)
				{
					this.cfgTxt.Text=fb.SelectedPath;
				}
				return;
			}
			ofd.Multiselect = false;
			if (ofd.ShowDialog()==DialogResult.OK)
			{
				this.cfgTxt.Text = ofd.FileName;
			}
		}


		private void goodButton_Click(object sender, System.EventArgs e)
		{
			fb.Description="Select your Good tools directory";
			if (fb.ShowDialog() == DialogResult.OK)
			{
				this.goodTxt.Text=fb.SelectedPath;
			} 
		}


		private void save()
		{
			try 
			{
				// s holds one row's six pieces in write order, so a row comes out as "key=system
				// name", "Rom Path=path", "File Name=file" and a blank line.
				string[] s = new string[6];
				int x=0;
				string iniFile = "GoodGUI.ini";
				// A side file is written first, so GoodGUI.ini is replaced only after the whole
				// file is written. Header keys are the label texts, so the txt-directory form
				// writes "txt Directory=" where the other writes "Goodinfo.cfg=".
				StreamWriter sw = new StreamWriter("GoodGUI_NEW.ini");
				sw.WriteLine(GoodLabel.Text + "=" + goodTxt.Text);
				sw.WriteLine(RomPathLabel.Text + "=" + this.comboBox1.Text);
				sw.WriteLine(cfgLabel.Text + "=" + cfgTxt.Text);
				sw.WriteLine(this.checkBox2.Text + "=" + this.checkBox2.Checked);
				sw.WriteLine(this.checkBox1.Text + "=" + this.checkBox1.Checked);
				sw.WriteLine();
				sw.WriteLine();
				foreach (System.Windows.Forms.Control c in mainPanel.Controls)
				{	
					if (c is Panel)
					{
						Panel t = (Panel) c;
						foreach (System.Windows.Forms.Control p in t.Controls)
						{
							if (p is TextBox)
							{
								TextBox tx = (TextBox) p;
								// Names begin with "textBox" or "label", so a part name is never
								// at index 0 and a result above 0 means it was found.
								if (tx.Name.IndexOf("One")>0)
								{
									s[0] = tx.Text + "=";
								} 
								if (tx.Name.IndexOf("Two")>0)
								{
									s[1] = tx.Text + "\r\n" ;
								}
								if (tx.Name.IndexOf("Three")>0)
								{
									s[3] = tx.Text + "\r\n" ;
								}
								if (tx.Name.IndexOf("Four")>0)
								{
									s[5] = tx.Text + "\r\n" ;
								}
								// x counts text boxes and labels, four plus two per panel. The row
								// is therefore written once, after lb2, the last control added,
								// and x resets for the next panel.
								x++;
							}
							if (p is Label)
							{
								Label l =(Label) p;
								if (l.Name.IndexOf("One")>0)
								{
									s[2] = l.Text + "=";
								}
								if (l.Name.IndexOf("Two")>0)
								{
									s[4] = l.Text + "=";
								}
								x++;
							}
							if (x==6)
							{
								for (int w = 0;w<s.Length;w++)
								{
									sw.Write(s[w]);
								}
								sw.WriteLine();
								x=0;
							}
						}
					}
				}
				sw.Close();
				// File.Move fails when the target exists, so the old file is deleted first and the
				// loop waits until it is gone.
				File.Delete(iniFile);
				do {}
				while (File.Exists(iniFile));
				File.Move("GoodGUI_NEW.ini",iniFile);
				// Closing here raises Config_Closing, which saves only when the close did not
				// come from here.
				if (!closing)
				{
					closing = true;
					this.Close();
				}
			}
			catch (Exception b)
			{
				// Any failure in writing, deleting or moving is shown here instead of thrown. From
				// the Save button the form then stays open, because Close is skipped.
				MessageBox.Show(b.ToString(),"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void saveButton_Click(object sender, System.EventArgs e)
		{
			save();
		}

		/// <summary>
		/// Every close, including the window's close box, saves the settings once.
		/// </summary>
		private void Config_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!closing)
			{
				closing = true;
				// The close is never cancelled, so if save() fails its error box appears and the
				// form still closes.
				save();
			}
		}
	}
}
