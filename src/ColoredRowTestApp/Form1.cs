/*
 * A Windows Forms front end that reads an .ini file in the working directory to learn, for each
 * system key, a display name, a rom directory and a tool executable. It then runs the chosen tool
 * as a child process, with command-line words built from the checked controls. The constructor
 * loads the ini through getRomPaths, which fills three SortedLists and the system combo. It also
 * binds an eight-column DataTable to the grid, which loadData fills from each system's Miss and
 * Have text files. Long jobs (the tool run in Go, the file move in moveGo, the version check) run
 * on thread-pool threads started with BeginInvoke and write to controls through Invoke. The Go
 * button's caption doubles as the run state, and a System.Timers.Timer estimates progress from how
 * many files remain in a watched directory.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Timers;

namespace ColoredRowTestApp
{
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Directory of the tool executables, from the ini line beginning "Good*.exe"; tools are
		/// looked up here when sameAsRomDir is false.
		/// </summary>
		string goodExeDir = "";
		/// <summary>
		/// Compared with the number fetched by getVersion and shown in the title bar.
		/// </summary>
		private const double versionNumber = 0.9;
		/// <summary>
		/// Accumulates paths found by GetFiles across calls; moveToRoot and moveGo clear it after
		/// each pass so entries don't carry into the next one.
		/// </summary>
		System.Collections.ArrayList m_arrFiles = new System.Collections.ArrayList();
		/// <summary>
		/// The three SortedLists share one key, the bracketed system key from the ini (such as
		/// "[ABC]"), mapping to display name, rom directory and tool file name; getRomPaths adds to
		/// all three together.
		/// </summary>
		System.Collections.SortedList systemName = new System.Collections.SortedList();
		System.Collections.SortedList romDir = new System.Collections.SortedList();
		System.Collections.SortedList fileName = new System.Collections.SortedList();
		/// <summary>
		/// True: each system's tool is expected inside its rom directory; false: all tools are
		/// expected in goodExeDir.
		/// </summary>
		bool sameAsRomDir = false;
		private bool checkVer;
		string cfgFile = "";
		/// <summary>
		/// Handed to the cfg, list-cleaning and delete dialogs from the Tools menu.
		/// </summary>
		string[] systemKeys;
		private System.Windows.Forms.ProgressBar progressBar1;
		/// <summary>
		/// Keys whose tool file was found when the ini was read; only these appear in comboBox1 and
		/// in the summary grid.
		/// </summary>
		System.Collections.ArrayList activeSystems = new System.Collections.ArrayList();
		private System.Data.DataTable myTable;
		private System.Data.DataSet ds;
		private System.Windows.Forms.ToolTip toolTip27 = new ToolTip();
		private System.Data.DataColumn col1 = new DataColumn("Column1");
		private System.Data.DataColumn col2 = new DataColumn("Column2");
		/// <summary>
		/// Columns 3 to 6 hold counts and are typed Int32, so the strings loadData puts in them are
		/// converted when a row is added.
		/// </summary>
		private System.Data.DataColumn col3 = new DataColumn("Column3", typeof(System.Int32));
		private System.Data.DataColumn col4 = new DataColumn("Column4", typeof(System.Int32));
		private System.Data.DataColumn col5 = new DataColumn("Column5", typeof(System.Int32));
		private System.Data.DataColumn col6 = new DataColumn("Column6", typeof(System.Int32));
		private System.Data.DataColumn col7 = new DataColumn("Column7");
		private System.Data.DataColumn col8 = new DataColumn("Column8");
		private CustomDataGrid customDataGrid1;
		private CustomStylesCollection customStylesCollection1;
		FormattedTextBoxColumn formattedTextBoxColumn1;
		FormattedTextBoxColumn formattedTextBoxColumn2;
		FormattedTextBoxColumn formattedTextBoxColumn3;
		FormattedTextBoxColumn formattedTextBoxColumn4;
		FormattedTextBoxColumn formattedTextBoxColumn5;
		FormattedTextBoxColumn formattedTextBoxColumn6;
		FormattedTextBoxColumn formattedTextBoxColumn7;
		FormattedTextBoxColumn formattedTextBoxColumn8;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Diagnostics.Process myProcess;
		private System.Diagnostics.ProcessStartInfo myProcessStartInfo;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem MainMenuItem;
		private System.Windows.Forms.MenuItem View;
		private System.Windows.Forms.MenuItem Exit;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.CheckBox configCB;
		private System.Windows.Forms.CheckBox quietCB;
		private System.Windows.Forms.CheckBox deepCB;
		private System.Windows.Forms.CheckBox logmsgsCB;
		private System.Windows.Forms.RadioButton renameRB;
		private System.Windows.Forms.RadioButton scanRB;
		private System.Windows.Forms.RadioButton scannewRB;
		private System.Windows.Forms.RadioButton scandRB;
		private System.Windows.Forms.RadioButton listRB;
		private System.Windows.Forms.RadioButton scannewdRB;
		private System.Windows.Forms.RadioButton listdRB;
		private System.Windows.Forms.RadioButton inplaceRB;
		private System.Windows.Forms.RadioButton dirsRB;
		private System.Windows.Forms.RadioButton nosepRB;
		private System.Windows.Forms.RadioButton sepXRB;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TextBox sepChar;
		private System.Windows.Forms.ToolTip toolTip9;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.RadioButton moveRB;
		private System.Windows.Forms.CheckBox CRC32CB;
		private System.Windows.Forms.RadioButton auditRB;
		private System.Windows.Forms.RadioButton changesnewRB;
		private System.Windows.Forms.RadioButton changesRB;
		private System.Windows.Forms.RadioButton changesRB2;
		private System.Windows.Forms.RadioButton changesnewRB2;
		private System.Windows.Forms.RadioButton force63RB;
		private System.Windows.Forms.RadioButton forcexboxRB;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.RadioButton convertRB;
		/// <summary>
		/// Set by the "Stop Move" click; moveToRoot checks it before each file and moveGo clears it
		/// when done.
		/// </summary>
		bool stopRequested = false;
		private System.Windows.Forms.MenuItem menuItem14;
		/// <summary>
		/// Raw text of the ini's "Load" line, later passed to Convert.ToBoolean, so it must read
		/// true or false in any case.
		/// </summary>
		string loadSum = "";
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Replaced by timer() on each run; Go and moveToRoot stop and close whichever instance the
		/// field holds when they finish.
		/// </summary>
		System.Timers.Timer aTimer = new System.Timers.Timer();
		private System.Windows.Forms.MenuItem menuItem16;
		/// <summary>
		/// File count in the watched directory when a job starts; the timer compares the current
		/// count with it.
		/// </summary>
		int filesToScan = 0;
		int filesMoved = 0;
		/// <summary>
		/// Directory the timer watches during a move; empty means it watches the tool's working
		/// directory instead.
		/// </summary>
		string moveString = "";
		private System.Windows.Forms.MenuItem menuItem17;

		private System.ComponentModel.Container components = null;

		public Form1()
		{
			// Must run first: everything below reaches controls and grid column styles that it
			// creates.
			InitializeComponent();

			// toolTips

			System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
			// Every tooltip below uses the same timing: it appears after 100 ms, stays 5 s and
			// shows even while the form is inactive.
			toolTip1.AutoPopDelay = 5000;
			toolTip1.InitialDelay = 100;
			toolTip1.ReshowDelay = 100;
			toolTip1.ShowAlways = true;
			toolTip1.SetToolTip(this.renameRB, "Rename images and move them to *Ren");                                                
            
			System.Windows.Forms.ToolTip toolTip2 = new System.Windows.Forms.ToolTip();
			toolTip2.AutoPopDelay = 5000;
			toolTip2.InitialDelay = 100;
			toolTip2.ReshowDelay = 100;
			toolTip2.ShowAlways = true;
			toolTip2.SetToolTip(this.moveRB, "Move images to *Ren");

			System.Windows.Forms.ToolTip toolTip3 = new System.Windows.Forms.ToolTip();
			toolTip3.AutoPopDelay = 5000;
			toolTip3.InitialDelay = 100;
			toolTip3.ReshowDelay = 100;
			toolTip3.ShowAlways = true;
			toolTip3.SetToolTip(this.scanRB, "Make detailed listing all files");

			System.Windows.Forms.ToolTip toolTip4 = new System.Windows.Forms.ToolTip();
			toolTip4.AutoPopDelay = 5000;
			toolTip4.InitialDelay = 100;
			toolTip4.ReshowDelay = 100;
			toolTip4.ShowAlways = true;
			toolTip4.SetToolTip(this.scandRB, "Make detailed listing all files, scans subdirectories.");

			System.Windows.Forms.ToolTip toolTip5 = new System.Windows.Forms.ToolTip();
			toolTip5.AutoPopDelay = 5000;
			toolTip5.InitialDelay = 100;
			toolTip5.ReshowDelay = 100;
			toolTip5.ShowAlways = true;
			toolTip5.SetToolTip(this.scannewRB, "Make detailed listing of unknown images");

			System.Windows.Forms.ToolTip toolTip6 = new System.Windows.Forms.ToolTip();
			toolTip6.AutoPopDelay = 5000;
			toolTip6.InitialDelay = 100;
			toolTip6.ReshowDelay = 100;
			toolTip6.ShowAlways = true;
			toolTip6.SetToolTip(this.scannewdRB, "Make detailed listing of unknown images, scans subdirectories");

			System.Windows.Forms.ToolTip toolTip7 = new System.Windows.Forms.ToolTip();
			toolTip7.AutoPopDelay = 5000;
			toolTip7.InitialDelay = 100;
			toolTip7.ReshowDelay = 100;
			toolTip7.ShowAlways = true;
			toolTip7.SetToolTip(this.listRB, "Lists images you have/need without renaming");

			System.Windows.Forms.ToolTip toolTip8 = new System.Windows.Forms.ToolTip();
			toolTip8.AutoPopDelay = 5000;
			toolTip8.InitialDelay = 100;
			toolTip8.ReshowDelay = 100;
			toolTip8.ShowAlways = true;
			toolTip8.SetToolTip(this.listdRB, "Lists images you have/need without renaming, scans subdirectories");

			// Kept in a field because auditRB_MouseEnter changes its text to match the chosen
			// audit level.
			toolTip9 = new System.Windows.Forms.ToolTip();
			toolTip9.AutoPopDelay = 5000;
			toolTip9.InitialDelay = 100;
			toolTip9.ReshowDelay = 100;
			toolTip9.ShowAlways = true;

			System.Windows.Forms.ToolTip toolTip10 = new System.Windows.Forms.ToolTip();
			toolTip10.AutoPopDelay = 5000;
			toolTip10.InitialDelay = 100;
			toolTip10.ReshowDelay = 100;
			toolTip10.ShowAlways = true;
			toolTip10.SetToolTip(this.dirsRB, "Sorts to dirs using Goodinfo.cfg info");

			System.Windows.Forms.ToolTip toolTip12 = new System.Windows.Forms.ToolTip();
			toolTip12.AutoPopDelay = 5000;
			toolTip12.InitialDelay = 100;
			toolTip12.ReshowDelay = 100;
			toolTip12.ShowAlways = true;
			toolTip12.SetToolTip(this.inplaceRB, "Updates file extensions according to entries in GoodInfo.cfg");

			System.Windows.Forms.ToolTip toolTip17 = new System.Windows.Forms.ToolTip();
			toolTip17.AutoPopDelay = 5000;
			toolTip17.InitialDelay = 100;
			toolTip17.ReshowDelay = 100;
			toolTip17.ShowAlways = true;
			toolTip17.SetToolTip(this.sepXRB, "Replaces space in filenames with char X");

			System.Windows.Forms.ToolTip toolTip18 = new System.Windows.Forms.ToolTip();
			toolTip18.AutoPopDelay = 5000;
			toolTip18.InitialDelay = 100;
			toolTip18.ReshowDelay = 100;
			toolTip18.ShowAlways = true;
			toolTip18.SetToolTip(this.nosepRB, "Removes spaces in filenames");

			System.Windows.Forms.ToolTip toolTip19 = new System.Windows.Forms.ToolTip();
			toolTip19.AutoPopDelay = 5000;
			toolTip19.InitialDelay = 100;
			toolTip19.ReshowDelay = 100;
			toolTip19.ShowAlways = true;
			toolTip19.SetToolTip(this.logmsgsCB, "Log all messages to file");

			System.Windows.Forms.ToolTip toolTip20 = new System.Windows.Forms.ToolTip();
			toolTip20.AutoPopDelay = 5000;
			toolTip20.InitialDelay = 100;
			toolTip20.ReshowDelay = 100;
			toolTip20.ShowAlways = true;
			toolTip20.SetToolTip(this.quietCB, "Suppress most non-error messages");

			System.Windows.Forms.ToolTip toolTip21 = new System.Windows.Forms.ToolTip();
			toolTip21.AutoPopDelay = 5000;
			toolTip21.InitialDelay = 100;
			toolTip21.ReshowDelay = 100;
			toolTip21.ShowAlways = true;
			toolTip21.SetToolTip(this.configCB, "Use section [xxx] from Goodinfo.cfg");

			System.Windows.Forms.ToolTip toolTip22 = new System.Windows.Forms.ToolTip();
			toolTip22.AutoPopDelay = 5000;
			toolTip22.InitialDelay = 100;
			toolTip22.ReshowDelay = 100;
			toolTip22.ShowAlways = true;
			toolTip22.SetToolTip(this.deepCB, "Adds more detail to SCAN command");

			System.Windows.Forms.ToolTip toolTip23 = new System.Windows.Forms.ToolTip();
			toolTip23.AutoPopDelay = 5000;
			toolTip23.InitialDelay = 100;
			toolTip23.ReshowDelay = 100;
			toolTip23.ShowAlways = true;
			toolTip23.SetToolTip(this.changesnewRB, "Log rename/move operations that change a filename");

			System.Windows.Forms.ToolTip toolTip24 = new System.Windows.Forms.ToolTip();
			toolTip24.AutoPopDelay = 5000;
			toolTip24.InitialDelay = 100;
			toolTip24.ReshowDelay = 100;
			toolTip24.ShowAlways = true;
			toolTip24.SetToolTip(this.changesnewRB2, "Log rename/move operations that change a filename (- reverses)");

			System.Windows.Forms.ToolTip toolTip25 = new System.Windows.Forms.ToolTip();
			toolTip25.AutoPopDelay = 5000;
			toolTip25.InitialDelay = 100;
			toolTip25.ReshowDelay = 100;
			toolTip25.ShowAlways = true;
			toolTip25.SetToolTip(this.changesRB, "Log rename/move operations");

			System.Windows.Forms.ToolTip toolTip26 = new System.Windows.Forms.ToolTip();
			toolTip26.AutoPopDelay = 5000;
			toolTip26.InitialDelay = 100;
			toolTip26.ReshowDelay = 100;
			toolTip26.ShowAlways = true;
			toolTip26.SetToolTip(this.changesRB2, "Log rename/move operations (- reverses)");

			System.Windows.Forms.ToolTip toolTip28 = new System.Windows.Forms.ToolTip();
			toolTip28.AutoPopDelay = 5000;
			toolTip28.InitialDelay = 100;
			toolTip28.ReshowDelay = 100;
			toolTip28.ShowAlways = true;
			toolTip28.SetToolTip(this.force63RB, "Force all filenames into Joliet CD format");

			System.Windows.Forms.ToolTip toolTip29 = new System.Windows.Forms.ToolTip();
			toolTip29.AutoPopDelay = 5000;
			toolTip29.InitialDelay = 100;
			toolTip29.ReshowDelay = 100;
			toolTip29.ShowAlways = true;
			toolTip29.SetToolTip(this.forcexboxRB, "Force all filenames into XBOX FATX format");

			System.Windows.Forms.ToolTip toolTip30 = new System.Windows.Forms.ToolTip();
			toolTip30.AutoPopDelay = 5000;
			toolTip30.InitialDelay = 100;
			toolTip30.ReshowDelay = 100;
			toolTip30.ShowAlways = true;
			toolTip30.SetToolTip(this.CRC32CB, "Use CRC-32 detection method, faster than SHA-1, but less accurate. SHA-1 is used by default.");

			System.Windows.Forms.ToolTip toolTip31 = new System.Windows.Forms.ToolTip();
			toolTip31.AutoPopDelay = 5000;
			toolTip31.InitialDelay = 100;
			toolTip31.ReshowDelay = 100;
			toolTip31.ShowAlways = true;
			toolTip31.SetToolTip(this.button2, "Clear all arguements");

			System.Windows.Forms.ToolTip toolTip32 = new System.Windows.Forms.ToolTip();
			toolTip32.AutoPopDelay = 5000;
			toolTip32.InitialDelay = 100;
			toolTip32.ReshowDelay = 100;
			toolTip32.ShowAlways = true;
			toolTip32.SetToolTip(this.button1, "Start execution of selected goodutil");

			// Kept in a field because comboBox1_SelectedIndexChanged sets convertRB's text for the
			// selected system.
			toolTip27.AutoPopDelay = 5000;
			toolTip27.InitialDelay = 100;
			toolTip27.ReshowDelay = 100;
			toolTip27.ShowAlways = true;
			
			//for form load speed hide things and lessen event firing
			this.panel3.Hide();
			// Option panels stay hidden until a command radio button is chosen; its CheckedChanged
			// handler shows the panels that apply.
			this.panel4.Hide();
			this.panel5.Hide();
			this.panel6.Hide();
			this.panel8.Hide();
			this.panel9.Hide();
			this.panel10.Hide();
			this.convertRB.Hide();
			
			// datagrid
			
			this.myTable = new DataTable("table");
			
			// Each column style raises PaintHandle for every cell it draws; PaintHandler gives all
			// of them the same background.
			formattedTextBoxColumn1.PaintHandle += new CellPaint(this.PaintHandler);
			formattedTextBoxColumn2.PaintHandle += new CellPaint(this.PaintHandler);
			formattedTextBoxColumn3.PaintHandle += new CellPaint(this.PaintHandler);
			formattedTextBoxColumn4.PaintHandle += new CellPaint(this.PaintHandler);
			formattedTextBoxColumn5.PaintHandle += new CellPaint(this.PaintHandler);
			formattedTextBoxColumn6.PaintHandle += new CellPaint(this.PaintHandler);
			formattedTextBoxColumn7.PaintHandle += new CellPaint(this.PaintHandler);
			formattedTextBoxColumn8.PaintHandle += new CellPaint(this.PaintHandler);
            
			// The eight DataColumns line up with the eight column styles added in
			// InitializeComponent, and loadData fills rows by position in this order.
			myTable.Columns.Add(col1);
			myTable.Columns.Add(col2);
			myTable.Columns.Add(col3);
			myTable.Columns.Add(col4);
			myTable.Columns.Add(col5);
			myTable.Columns.Add(col6);
			myTable.Columns.Add(col7);
			myTable.Columns.Add(col8);

			this.ds = new System.Data.DataSet();
			this.ds.Tables.Add(myTable);
			// The member name "table" equals the DataTable's name and the table style's
			// MappingName, which is what lets the custom style apply to this table.
			this.customDataGrid1.SetDataBinding(this.ds, "table");

			if (File.Exists("GoodGUI.ini"))
			{
				// Parses the ini before anything reads checkVer, loadSum or the SortedLists; false
				// means the lists are not cleared first.
				getRomPaths(false);
                
				if (checkVer)
				{
					getVersionDelegate d = new getVersionDelegate(this.getVersion);
					// The check runs on a thread-pool thread so a slow web request does not hold
					// up the form opening.
					d.BeginInvoke(null,null);
				}

				// The keys are cached in systemKeys and passed to several tool dialogs later. They
				// are not refreshed when the ini is reloaded.
				systemKeys = getKeys();
				// comboBox3 lists every key in the ini, active or not, for the config switch.
				this.comboBox3.Items.AddRange(systemKeys);
			}
			else
			{
				// The form still goes on to open after this message; Form1_Load_1 sees the missing
				// file and calls Application.Exit.
				MessageBox.Show("GoodGUI.ini Not Found\r\nClosing GoodGUI now.","Error",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Only the designer container is disposed here; the tooltips made in the constructor are
		/// not added to it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.customDataGrid1 = new ColoredRowTestApp.CustomDataGrid();
			this.customStylesCollection1 = new ColoredRowTestApp.CustomStylesCollection();
			this.formattedTextBoxColumn1 = new ColoredRowTestApp.FormattedTextBoxColumn();
			this.formattedTextBoxColumn2 = new ColoredRowTestApp.FormattedTextBoxColumn();
			this.formattedTextBoxColumn3 = new ColoredRowTestApp.FormattedTextBoxColumn();
			this.formattedTextBoxColumn4 = new ColoredRowTestApp.FormattedTextBoxColumn();
			this.formattedTextBoxColumn5 = new ColoredRowTestApp.FormattedTextBoxColumn();
			this.formattedTextBoxColumn6 = new ColoredRowTestApp.FormattedTextBoxColumn();
			this.formattedTextBoxColumn7 = new ColoredRowTestApp.FormattedTextBoxColumn();
			this.formattedTextBoxColumn8 = new ColoredRowTestApp.FormattedTextBoxColumn();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.CRC32CB = new System.Windows.Forms.CheckBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.configCB = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.scanRB = new System.Windows.Forms.RadioButton();
			this.renameRB = new System.Windows.Forms.RadioButton();
			this.scannewRB = new System.Windows.Forms.RadioButton();
			this.listdRB = new System.Windows.Forms.RadioButton();
			this.listRB = new System.Windows.Forms.RadioButton();
			this.scannewdRB = new System.Windows.Forms.RadioButton();
			this.scandRB = new System.Windows.Forms.RadioButton();
			this.moveRB = new System.Windows.Forms.RadioButton();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.auditRB = new System.Windows.Forms.RadioButton();
			this.convertRB = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.dirsRB = new System.Windows.Forms.RadioButton();
			this.inplaceRB = new System.Windows.Forms.RadioButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.nosepRB = new System.Windows.Forms.RadioButton();
			this.sepXRB = new System.Windows.Forms.RadioButton();
			this.sepChar = new System.Windows.Forms.TextBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.quietCB = new System.Windows.Forms.CheckBox();
			this.logmsgsCB = new System.Windows.Forms.CheckBox();
			this.deepCB = new System.Windows.Forms.CheckBox();
			this.panel6 = new System.Windows.Forms.Panel();
			this.changesnewRB = new System.Windows.Forms.RadioButton();
			this.changesRB = new System.Windows.Forms.RadioButton();
			this.changesRB2 = new System.Windows.Forms.RadioButton();
			this.changesnewRB2 = new System.Windows.Forms.RadioButton();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.panel9 = new System.Windows.Forms.Panel();
			this.force63RB = new System.Windows.Forms.RadioButton();
			this.forcexboxRB = new System.Windows.Forms.RadioButton();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.MainMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.Exit = new System.Windows.Forms.MenuItem();
			this.View = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.customDataGrid1)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel9.SuspendLayout();
			this.SuspendLayout();
			// 
			// customDataGrid1
			// 
			this.customDataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.customDataGrid1.CaptionText = "Rom Collection Summary";
			this.customDataGrid1.DataMember = "";
			this.customDataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.customDataGrid1.Location = new System.Drawing.Point(0, 296);
			this.customDataGrid1.Name = "customDataGrid1";
			this.customDataGrid1.SelectionForeColor = System.Drawing.Color.White;
			this.customDataGrid1.Size = new System.Drawing.Size(728, 184);
			this.customDataGrid1.TabIndex = 2;
			this.customDataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																										this.customStylesCollection1});
			// 
			// customStylesCollection1
			// 
			this.customStylesCollection1.DataGrid = this.customDataGrid1;
			this.customStylesCollection1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													   this.formattedTextBoxColumn1,
																													   this.formattedTextBoxColumn2,
																													   this.formattedTextBoxColumn3,
																													   this.formattedTextBoxColumn4,
																													   this.formattedTextBoxColumn5,
																													   this.formattedTextBoxColumn6,
																													   this.formattedTextBoxColumn7,
																													   this.formattedTextBoxColumn8});
			this.customStylesCollection1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.customStylesCollection1.MappingName = "table";
			// 
			// formattedTextBoxColumn1
			// 
			this.formattedTextBoxColumn1.Format = "";
			this.formattedTextBoxColumn1.FormatInfo = null;
			this.formattedTextBoxColumn1.HeaderText = "Key";
			this.formattedTextBoxColumn1.MappingName = "column1";
			this.formattedTextBoxColumn1.NullText = "";
			this.formattedTextBoxColumn1.PaintHandle = null;
			this.formattedTextBoxColumn1.ReadOnly = true;
			this.formattedTextBoxColumn1.Width = 60;
			// 
			// formattedTextBoxColumn2
			// 
			this.formattedTextBoxColumn2.Format = "";
			this.formattedTextBoxColumn2.FormatInfo = null;
			this.formattedTextBoxColumn2.HeaderText = "System Name";
			this.formattedTextBoxColumn2.MappingName = "column2";
			this.formattedTextBoxColumn2.NullText = "";
			this.formattedTextBoxColumn2.PaintHandle = null;
			this.formattedTextBoxColumn2.ReadOnly = true;
			this.formattedTextBoxColumn2.Width = 175;
			// 
			// formattedTextBoxColumn3
			// 
			this.formattedTextBoxColumn3.Format = "";
			this.formattedTextBoxColumn3.FormatInfo = null;
			this.formattedTextBoxColumn3.HeaderText = "Miss";
			this.formattedTextBoxColumn3.MappingName = "column3";
			this.formattedTextBoxColumn3.NullText = "";
			this.formattedTextBoxColumn3.PaintHandle = null;
			this.formattedTextBoxColumn3.ReadOnly = true;
			this.formattedTextBoxColumn3.Width = 38;
			// 
			// formattedTextBoxColumn4
			// 
			this.formattedTextBoxColumn4.Format = "";
			this.formattedTextBoxColumn4.FormatInfo = null;
			this.formattedTextBoxColumn4.HeaderText = "Have";
			this.formattedTextBoxColumn4.MappingName = "column4";
			this.formattedTextBoxColumn4.NullText = "";
			this.formattedTextBoxColumn4.PaintHandle = null;
			this.formattedTextBoxColumn4.ReadOnly = true;
			this.formattedTextBoxColumn4.Width = 37;
			// 
			// formattedTextBoxColumn5
			// 
			this.formattedTextBoxColumn5.Format = "";
			this.formattedTextBoxColumn5.FormatInfo = null;
			this.formattedTextBoxColumn5.HeaderText = "Excluded";
			this.formattedTextBoxColumn5.MappingName = "column5";
			this.formattedTextBoxColumn5.NullText = "";
			this.formattedTextBoxColumn5.PaintHandle = null;
			this.formattedTextBoxColumn5.ReadOnly = true;
			this.formattedTextBoxColumn5.Width = 55;
			// 
			// formattedTextBoxColumn6
			// 
			this.formattedTextBoxColumn6.Format = "";
			this.formattedTextBoxColumn6.FormatInfo = null;
			this.formattedTextBoxColumn6.HeaderText = "Total";
			this.formattedTextBoxColumn6.MappingName = "column6";
			this.formattedTextBoxColumn6.NullText = "";
			this.formattedTextBoxColumn6.PaintHandle = null;
			this.formattedTextBoxColumn6.ReadOnly = true;
			this.formattedTextBoxColumn6.Width = 50;
			// 
			// formattedTextBoxColumn7
			// 
			this.formattedTextBoxColumn7.Format = "";
			this.formattedTextBoxColumn7.FormatInfo = null;
			this.formattedTextBoxColumn7.HeaderText = "Version #";
			this.formattedTextBoxColumn7.MappingName = "column7";
			this.formattedTextBoxColumn7.NullText = "";
			this.formattedTextBoxColumn7.PaintHandle = null;
			this.formattedTextBoxColumn7.ReadOnly = true;
			this.formattedTextBoxColumn7.Width = 82;
			// 
			// formattedTextBoxColumn8
			// 
			this.formattedTextBoxColumn8.Format = "";
			this.formattedTextBoxColumn8.FormatInfo = null;
			this.formattedTextBoxColumn8.HeaderText = "Rom Path";
			this.formattedTextBoxColumn8.MappingName = "column8";
			this.formattedTextBoxColumn8.NullText = "";
			this.formattedTextBoxColumn8.PaintHandle = null;
			this.formattedTextBoxColumn8.ReadOnly = true;
			this.formattedTextBoxColumn8.Width = 196;
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(8, 8);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(424, 248);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "";
			this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
			// 
			// comboBox1
			// 
			this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox1.Location = new System.Drawing.Point(448, 8);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(272, 21);
			this.comboBox1.Sorted = true;
			this.comboBox1.TabIndex = 2;
			this.comboBox1.Text = "Select System";
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.panel10,
																				 this.panel8,
																				 this.panel2,
																				 this.panel3,
																				 this.panel4,
																				 this.panel5,
																				 this.panel6,
																				 this.button2,
																				 this.button1,
																				 this.panel9});
			this.panel1.Location = new System.Drawing.Point(448, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(272, 248);
			this.panel1.TabIndex = 6;
			// 
			// panel10
			// 
			this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel10.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.CRC32CB});
			this.panel10.Location = new System.Drawing.Point(176, 152);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(96, 24);
			this.panel10.TabIndex = 53;
			// 
			// CRC32CB
			// 
			this.CRC32CB.Location = new System.Drawing.Point(8, 0);
			this.CRC32CB.Name = "CRC32CB";
			this.CRC32CB.Size = new System.Drawing.Size(72, 24);
			this.CRC32CB.TabIndex = 7;
			this.CRC32CB.Text = "CRC32";
			// 
			// panel8
			// 
			this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel8.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.comboBox3,
																				 this.configCB});
			this.panel8.Location = new System.Drawing.Point(96, 176);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(176, 24);
			this.panel8.TabIndex = 52;
            // 
            // comboBox3
            // 
            this.comboBox3.Location = new System.Drawing.Point(80, 0);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(96, 21);
            this.comboBox3.TabIndex = 7;
			// 
			// configCB
			// 
			this.configCB.Location = new System.Drawing.Point(8, 0);
			this.configCB.Name = "configCB";
			this.configCB.Size = new System.Drawing.Size(56, 24);
			this.configCB.TabIndex = 50;
			this.configCB.Text = "config";
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.scanRB,
																				 this.renameRB,
																				 this.scannewRB,
																				 this.listdRB,
																				 this.listRB,
																				 this.scannewdRB,
																				 this.scandRB,
																				 this.moveRB,
																				 this.comboBox2,
																				 this.auditRB,
																				 this.convertRB});
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(96, 248);
			this.panel2.TabIndex = 9;
			// 
			// scanRB
			// 
			this.scanRB.Location = new System.Drawing.Point(8, 56);
			this.scanRB.Name = "scanRB";
			this.scanRB.Size = new System.Drawing.Size(72, 24);
			this.scanRB.TabIndex = 1;
			this.scanRB.Text = "scan";
			this.scanRB.CheckedChanged += new System.EventHandler(this.scanRB_CheckedChanged);
			// 
			// renameRB
			// 
			this.renameRB.Location = new System.Drawing.Point(8, 8);
			this.renameRB.Name = "renameRB";
			this.renameRB.Size = new System.Drawing.Size(72, 24);
			this.renameRB.TabIndex = 0;
			this.renameRB.Text = "rename";
			this.renameRB.CheckedChanged += new System.EventHandler(this.renameRB_CheckedChanged);
			// 
			// scannewRB
			// 
			this.scannewRB.Location = new System.Drawing.Point(8, 104);
			this.scannewRB.Name = "scannewRB";
			this.scannewRB.Size = new System.Drawing.Size(80, 24);
			this.scannewRB.TabIndex = 12;
			this.scannewRB.Text = "scannew";
			this.scannewRB.CheckedChanged += new System.EventHandler(this.scanRB_CheckedChanged);
			// 
			// listdRB
			// 
			this.listdRB.Location = new System.Drawing.Point(8, 176);
			this.listdRB.Name = "listdRB";
			this.listdRB.Size = new System.Drawing.Size(72, 24);
			this.listdRB.TabIndex = 16;
			this.listdRB.Text = "listd";
			this.listdRB.CheckedChanged += new System.EventHandler(this.listRB_CheckedChanged);
			// 
			// listRB
			// 
			this.listRB.Location = new System.Drawing.Point(8, 152);
			this.listRB.Name = "listRB";
			this.listRB.Size = new System.Drawing.Size(80, 24);
			this.listRB.TabIndex = 14;
			this.listRB.Text = "list";
			this.listRB.CheckedChanged += new System.EventHandler(this.listRB_CheckedChanged);
			// 
			// scannewdRB
			// 
			this.scannewdRB.Location = new System.Drawing.Point(8, 128);
			this.scannewdRB.Name = "scannewdRB";
			this.scannewdRB.Size = new System.Drawing.Size(80, 24);
			this.scannewdRB.TabIndex = 13;
			this.scannewdRB.Text = "scannewd";
			this.scannewdRB.CheckedChanged += new System.EventHandler(this.scanRB_CheckedChanged);
			// 
			// scandRB
			// 
			this.scandRB.Location = new System.Drawing.Point(8, 80);
			this.scandRB.Name = "scandRB";
			this.scandRB.Size = new System.Drawing.Size(80, 24);
			this.scandRB.TabIndex = 11;
			this.scandRB.Text = "scand";
			this.scandRB.CheckedChanged += new System.EventHandler(this.scanRB_CheckedChanged);
			// 
			// moveRB
			// 
			this.moveRB.Location = new System.Drawing.Point(8, 32);
			this.moveRB.Name = "moveRB";
			this.moveRB.Size = new System.Drawing.Size(72, 24);
			this.moveRB.TabIndex = 7;
			this.moveRB.Text = "move";
			this.moveRB.CheckedChanged += new System.EventHandler(this.moveRB_CheckedChanged);
			// 
			// comboBox2
			// 
			this.comboBox2.Items.AddRange(new object[] {
														   "1",
														   "2",
														   "3",
														   "4",
														   "5"});
			this.comboBox2.Location = new System.Drawing.Point(64, 200);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(32, 21);
			this.comboBox2.TabIndex = 7;
			this.comboBox2.Text = "1";
			// 
			// auditRB
			// 
			this.auditRB.Location = new System.Drawing.Point(8, 200);
			this.auditRB.Name = "auditRB";
			this.auditRB.Size = new System.Drawing.Size(56, 24);
			this.auditRB.TabIndex = 17;
			this.auditRB.Text = "audit";
			this.auditRB.MouseEnter += new System.EventHandler(this.auditRB_MouseEnter);
			this.auditRB.CheckedChanged += new System.EventHandler(this.listRB_CheckedChanged);
			// 
			// convertRB
			// 
			this.convertRB.Location = new System.Drawing.Point(8, 224);
			this.convertRB.Name = "convertRB";
			this.convertRB.Size = new System.Drawing.Size(88, 24);
			this.convertRB.TabIndex = 8;
			this.convertRB.Text = "convert";
			this.convertRB.CheckedChanged += new System.EventHandler(this.listRB_CheckedChanged);
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.dirsRB,
																				 this.inplaceRB});
			this.panel3.Location = new System.Drawing.Point(96, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(80, 56);
			this.panel3.TabIndex = 10;
			// 
			// dirsRB
			// 
			this.dirsRB.Location = new System.Drawing.Point(8, 8);
			this.dirsRB.Name = "dirsRB";
			this.dirsRB.Size = new System.Drawing.Size(72, 24);
			this.dirsRB.TabIndex = 11;
			this.dirsRB.Text = "dirs";
			// 
			// inplaceRB
			// 
			this.inplaceRB.Location = new System.Drawing.Point(8, 32);
			this.inplaceRB.Name = "inplaceRB";
			this.inplaceRB.Size = new System.Drawing.Size(72, 24);
			this.inplaceRB.TabIndex = 12;
			this.inplaceRB.Text = "inplace";
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.nosepRB,
																				 this.sepXRB,
																				 this.sepChar});
			this.panel4.Location = new System.Drawing.Point(96, 56);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(80, 48);
			this.panel4.TabIndex = 11;
            // 
            // nosepRB
            // 
            this.nosepRB.Location = new System.Drawing.Point(8, 0);
            this.nosepRB.Name = "nosepRB";
            this.nosepRB.Size = new System.Drawing.Size(64, 24);
            this.nosepRB.TabIndex = 12;
            this.nosepRB.Text = "nosep";
            // 
			// sepXRB
			// 
			this.sepXRB.Location = new System.Drawing.Point(8, 24);
			this.sepXRB.Name = "sepXRB";
			this.sepXRB.Size = new System.Drawing.Size(48, 24);
			this.sepXRB.TabIndex = 13;
            this.sepXRB.Text = "sepX";
            // 
            // sepChar
            // 
            this.sepChar.Location = new System.Drawing.Point(56, 24);
            this.sepChar.MaxLength = 1;
            this.sepChar.Name = "sepChar";
            this.sepChar.Size = new System.Drawing.Size(16, 20);
            this.sepChar.TabIndex = 9;
            this.sepChar.Text = "";
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.quietCB,
																				 this.logmsgsCB,
																				 this.deepCB});
			this.panel5.Location = new System.Drawing.Point(96, 104);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(80, 72);
			this.panel5.TabIndex = 12;
			// 
			// quietCB
			// 
			this.quietCB.Location = new System.Drawing.Point(8, 24);
			this.quietCB.Name = "quietCB";
			this.quietCB.Size = new System.Drawing.Size(72, 24);
			this.quietCB.TabIndex = 48;
			this.quietCB.Text = "quiet";
			// 
			// logmsgsCB
			// 
			this.logmsgsCB.Location = new System.Drawing.Point(8, 0);
			this.logmsgsCB.Name = "logmsgsCB";
			this.logmsgsCB.Size = new System.Drawing.Size(72, 24);
			this.logmsgsCB.TabIndex = 38;
			this.logmsgsCB.Text = "logmsgs";
			// 
			// deepCB
			// 
			this.deepCB.Location = new System.Drawing.Point(8, 48);
			this.deepCB.Name = "deepCB";
			this.deepCB.Size = new System.Drawing.Size(72, 24);
			this.deepCB.TabIndex = 44;
			this.deepCB.Text = "deep";
			// 
			// panel6
			// 
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.changesnewRB,
																				 this.changesRB,
																				 this.changesRB2,
																				 this.changesnewRB2});
			this.panel6.Location = new System.Drawing.Point(176, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(96, 104);
			this.panel6.TabIndex = 9;
			// 
			// changesnewRB
			// 
			this.changesnewRB.Location = new System.Drawing.Point(8, 56);
			this.changesnewRB.Name = "changesnewRB";
			this.changesnewRB.Size = new System.Drawing.Size(88, 24);
			this.changesnewRB.TabIndex = 10;
			this.changesnewRB.Text = "changesnew";
			// 
			// changesRB
			// 
			this.changesRB.Location = new System.Drawing.Point(8, 8);
			this.changesRB.Name = "changesRB";
			this.changesRB.Size = new System.Drawing.Size(88, 24);
			this.changesRB.TabIndex = 9;
			this.changesRB.Text = "changes";
			// 
			// changesRB2
			// 
			this.changesRB2.Location = new System.Drawing.Point(8, 32);
			this.changesRB2.Name = "changesRB2";
			this.changesRB2.Size = new System.Drawing.Size(88, 24);
			this.changesRB2.TabIndex = 11;
			this.changesRB2.Text = "changes-";
			// 
			// changesnewRB2
			// 
			this.changesnewRB2.Location = new System.Drawing.Point(8, 80);
			this.changesnewRB2.Name = "changesnewRB2";
			this.changesnewRB2.Size = new System.Drawing.Size(96, 24);
			this.changesnewRB2.TabIndex = 12;
			this.changesnewRB2.Text = "changesnew-";
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.OldLace;
			this.button2.Location = new System.Drawing.Point(96, 224);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(80, 24);
			this.button2.TabIndex = 9;
			this.button2.Text = "Clear";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.LightGreen;
			this.button1.Location = new System.Drawing.Point(176, 224);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(96, 24);
			this.button1.TabIndex = 1;
			this.button1.Text = "Go";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// panel9
			// 
			this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel9.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.force63RB,
																				 this.forcexboxRB});
			this.panel9.Location = new System.Drawing.Point(176, 104);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(96, 48);
			this.panel9.TabIndex = 9;
			// 
			// force63RB
			// 
			this.force63RB.Location = new System.Drawing.Point(8, 0);
			this.force63RB.Name = "force63RB";
			this.force63RB.Size = new System.Drawing.Size(72, 24);
			this.force63RB.TabIndex = 7;
			this.force63RB.Text = "force63";
			// 
			// forcexboxRB
			// 
			this.forcexboxRB.Location = new System.Drawing.Point(8, 24);
			this.forcexboxRB.Name = "forcexboxRB";
			this.forcexboxRB.Size = new System.Drawing.Size(72, 24);
			this.forcexboxRB.TabIndex = 8;
			this.forcexboxRB.Text = "forcexbox";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.MainMenuItem,
																					  this.View,
																					  this.menuItem1,
																					  this.menuItem7});
			// 
			// MainMenuItem
			// 
			this.MainMenuItem.Index = 0;
			this.MainMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.menuItem9,
																				   this.Exit});
			this.MainMenuItem.Text = "Main";
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 0;
			this.menuItem9.Text = "Config";
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
			// 
			// Exit
			// 
			this.Exit.Index = 1;
			this.Exit.Text = "Exit";
			this.Exit.Click += new System.EventHandler(this.Exit_Click);
			// 
			// View
			// 
			this.View.Index = 1;
			this.View.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				 this.menuItem3,
																				 this.menuItem4,
																				 this.menuItem10,
																				 this.menuItem11,
																				 this.menuItem6});
			this.View.Text = "View";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 0;
			this.menuItem3.Text = "*Miss List";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "*Have List";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 2;
			this.menuItem10.Text = "GoodGUI.ini";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 3;
			this.menuItem11.Text = "Goodinfo.cfg";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 4;
			this.menuItem6.Text = "Rom Collection Summary";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem5,
																					  this.menuItem13,
																					  this.menuItem12,
																					  this.menuItem15,
																					  this.menuItem16,
																					  this.menuItem14,
																					  this.menuItem2});
			this.menuItem1.Text = "Tools";
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 0;
			this.menuItem5.Text = "*.txt to FTP Queue File";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 1;
			this.menuItem13.Text = "Compare Miss Lists";
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 2;
			this.menuItem12.Text = "Copy Files From *.txt to a Directory";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 3;
			this.menuItem15.Text = "Delete Lists and db Files";
			this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 4;
			this.menuItem16.Text = "Delete Specified Roms";
			this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 5;
			this.menuItem14.Text = "Goodinfo.cfg Swipe";
			this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 6;
			this.menuItem2.Text = "Move Files From *Ren To Root";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 3;
			this.menuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem8,
																					  this.menuItem17});
			this.menuItem7.Text = "Help";
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 0;
			this.menuItem8.Text = "About";
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(352, 16);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(53, 48);
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar1.Location = new System.Drawing.Point(104, 264);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(328, 23);
			this.progressBar1.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 264);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 24);
			this.label1.TabIndex = 9;
			this.label1.Text = "Progress";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 1;
			this.menuItem17.Text = "Help";
			this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(728, 489);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.customDataGrid1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.textBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "GoodGUI";
			this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
			this.Load += new System.EventHandler(this.Form1_Load_1);
			((System.ComponentModel.ISupportInitialize)(this.customDataGrid1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Main is marked STAThread, as Windows Forms requires for its message loop and
			// dialogs.
			Application.Run(new Form1());
		}
		private delegate void loadDataDelegate(string task);
		/// <summary>
		/// Starts a collection load on a thread-pool thread when loadSum reads true.
		/// </summary>
		private void loadColAtStart(object sender, System.EventArgs e)
		{
			if (Convert.ToBoolean(loadSum)) 
			{
				loadDataDelegate d = new loadDataDelegate(loadData);
				d.BeginInvoke("collection",null,null);
			}
		}

		/// <summary>
		/// Every cell of every column gets the same background; nothing depends on the row or its
		/// value.
		/// </summary>
		private void PaintHandler(object o, ref FormatEventArgs e) 
		{
			try 
			{
				e.BackBrush = Brushes.OldLace;
			}
			catch(SystemException) 
			{
			}
		}
		private delegate void getRomPathsDelegate(bool refresh);
		/// <summary>
		/// Reads the ini line by line: settings lines set fields directly, and system lines fill
		/// one nameInfo slot each. With refresh true the lists, combo and active set are cleared
		/// first, because SortedList.Add throws on a key that is already present.
		/// </summary>
		private void getRomPaths(bool refresh)
		{
			System.IO.StreamReader file = null;
			try 
			{
				if (refresh)
				{
					this.comboBox1.Items.Clear();
					this.comboBox1.Text = "Select System";
					this.systemName.Clear();
					this.romDir.Clear();
					this.fileName.Clear();
					this.activeSystems.Clear();
				}

				string[] nameInfo = new string[3];
				string line;
				string name = "";
				int k = 0;

				if (File.Exists("GoodGUI.ini"))
				{
					file = new System.IO.StreamReader("GoodGUI.ini");
					line = "";
					while (file.Peek() >= 0)
					{
						line = file.ReadLine();
						// Settings branches are tested in this order; the "Good*" test further
						// down keeps these lines out of the system-entry branch.
						if (line.StartsWith("Good*.exe"))
						{
							goodExeDir = line.Substring(line.IndexOf("=")+1).Trim();
						}
						else 
							if (line.StartsWith("Load"))
						{
							loadSum = line.Substring(line.IndexOf("=")+1).Trim();
						}
						else 
							if (line.StartsWith("Goodinfo.cfg"))
						{
							cfgFile = line.Substring(line.IndexOf("=")+1).Trim();
						}
						else 
							if (line.StartsWith("Same"))
						{
							// Only the exact strings "true" and "True" turn the flag on; anything
							// else, including "TRUE", turns it off.
							if (line.Substring(line.IndexOf("=")+1).Trim() == "true" || line.Substring(line.IndexOf("=")+1).Trim() == "True") 
							{
								sameAsRomDir = true;
							}
							else
							{
								sameAsRomDir = false;
							}
						}
						else 
							if (line.StartsWith("Check"))
						{
							if (line.Substring(line.IndexOf("=")+1).Trim() == "true" || line.Substring(line.IndexOf("=")+1).Trim() == "True") 
							{
								checkVer = true;
							}
							else
							{
								checkVer = false;
							}
						}
						else 
							if (!line.StartsWith("Good*") && line != "" ) 
						{
							// A system entry is three lines, "[key]=name", "Rom...=dir" and
							// "File...=exe", in any order. k counts matches, not which slot, so
							// each block needs exactly one of each. Example: "[ABC]=Some System",
							// "Rom Dir=C:\roms\abc", "File=GoodABC.exe" store those three values
							// under "[ABC]".
							if (line.StartsWith("Rom"))
							{
								nameInfo[1] = line.Substring(line.IndexOf("=")+1).Trim();
								k++;
							}
							if (line.StartsWith("[")) 
							{
								// The key is the text before "=", trimmed, so "[ABC] = Some
								// System" gives "[ABC]"; it must hold no space, because later code
								// splits the combo text on spaces and takes the first part as the
								// key.
								string[] info = line.Split('=');
								name = info[0].Trim();
								nameInfo[0] = line.Substring(line.IndexOf("=")+1).Trim();
								k++;
							}
							if(line.StartsWith("File"))
							{
								nameInfo[2] = line.Substring(line.IndexOf("=")+1).Trim();
								k++;
							}
							// The branch uses sameAsRomDir as set at this moment, so the Same and
							// Good*.exe lines must precede the system blocks to apply to them.
							if (k == 3 && sameAsRomDir) 
							{
								systemName.Add(name,nameInfo[0]);
								romDir.Add(name,nameInfo[1]);
								fileName.Add(name,nameInfo[2]);
								// A system becomes active only when its rom path is set and its
								// tool file exists in that rom directory.
								if (nameInfo[1] != "" && File.Exists(nameInfo[1]+"\\"+nameInfo[2]))
								{
									this.comboBox1.Items.Add(name + " " + nameInfo[0]);
									activeSystems.Add(name);
								}
								k = 0;
							}
							else 
								if (k == 3 && !sameAsRomDir) 
							{
								systemName.Add(name,nameInfo[0]);
								romDir.Add(name,nameInfo[1]);
								fileName.Add(name,nameInfo[2]);
								// Here the tool file is looked for in goodExeDir instead of the
								// rom directory.
								if (nameInfo[1] != "" && File.Exists(goodExeDir+"\\"+nameInfo[2]))
								{
									this.comboBox1.Items.Add(name + " " + nameInfo[0]);
									activeSystems.Add(name);
								}
								k = 0;
							}

						}
					}
					file.Close();
				}
				else
				{
					this.textBox1.Text = "GoodGUI.ini Not Found";
				}

				// An ini without a Load line leaves loadSum empty, which the later
				// Convert.ToBoolean calls cannot parse, so the application is told to exit.
				if (loadSum == "")
				{
					MessageBox.Show("Load Summary Item Not Found\nMust add line\nLoad Summary At Startup=False\nUnder Check Version\nGoodGUI will now crash :(.","Error",MessageBoxButtons.OK,MessageBoxIcon.Stop);
					Application.Exit();
				}
			}
			catch (Exception ex) 
			{
				// Closes the reader when the error came mid-read, for example from a duplicate key
				// in SortedList.Add.
				if (file != null)
					file.Close();
				MessageBox.Show(ex.ToString());
			}
		}

		private delegate void delegateGo();

		/// <summary>
		/// The button's caption is the state: "Go" starts a tool run, "Stop" kills a running tool,
		/// and "Stop Move" asks a move in progress to stop.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			// The config switch needs a key because getArgs appends it to the command line.
			if (this.configCB.Checked && this.comboBox3.Text == "")
			{
				MessageBox.Show("Please Select System For config","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return; 
			}
			else
				if (this.comboBox1.Text == "Select System")
			{
				MessageBox.Show("No System Selected","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return; 
			}
            
			// getArgs is called here to validate and shows its own message on error; Go calls it
			// again for the real arguments. Go runs on a pool thread so the window keeps pumping
			// messages while the tool's output is read.
			if (this.button1.Text == "Go" && getArgs() != "argError")
			{
				this.button1.Text = "Stop";
				this.button1.BackColor = Color.Red;
				delegateGo d = new delegateGo(this.Go);
				d.BeginInvoke(null,null);
			}
			else
				if (this.button1.Text == "Stop")
			{
				lock(this) 
				{
					workingDelegate w = new workingDelegate(working);
					string[] sA = this.comboBox1.Text.Split(' ');
					// GetProcessesByName takes the name without ".exe", so "GoodABC.exe" becomes
					// "GoodABC"; every process with that name is killed, not only the one started
					// here.
					Process[] localByName = Process.GetProcessesByName(getFileName(sA[0]).Replace(".exe", ""));
					foreach (Process myProc in localByName) 
					{
						myProc.Kill();
					}

					this.button1.Text = "Go";
					this.button1.BackColor = Color.LightGreen;
					this.Invoke(w,new object[]{"stop"});
					MessageBox.Show(getFileName(sA[0]) + " Stopped Successfully","Status");
				}
			}
			else
				if (this.button1.Text == "Stop Move")
			{
				lock(this) 
				{
					// Only raises the flag; moveToRoot reads it before each file and leaves the
					// rest where they are.
					stopRequested = true;
				}
			}
		}

		private void timer()
		{
			// A new timer each run: the last run closed its own.
			aTimer = new System.Timers.Timer();
			aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
			// Elapsed fires on a thread-pool thread every 350 ms, which is why OnTimedEvent writes
			// to controls through Invoke.
			aTimer.Interval = 350;
			aTimer.Enabled = true;
		}

		/// <summary>
		/// Counts files in the watched directory: during a move, the *Ren folder that moveToRoot
		/// empties; during a tool run, the rom directory that rename or move takes files out of.
		/// </summary>
		private void OnTimedEvent(Object source, ElapsedEventArgs e)
		{
			if (this.moveString != "")
			{
				filesMoved = Directory.GetFiles(this.moveString).Length;
			}
			else
			{
				filesMoved = Directory.GetFiles(myProcessStartInfo.WorkingDirectory).Length;
			}

			// Disables itself once a job has ended, either by the end-of-run reset (label at 100%
			// and count zero) or by the button being back at "Go"; && binds tighter than ||.
			if (this.label1.Text == "Progress 100%" && this.filesToScan == 0 || this.button1.Text == "Go")
			{
				aTimer.Enabled = false;
			}
			else
			{
				// Progress is the share of the start count that has left the directory: with
				// filesToScan 200 and 150 files left, 100 - 150/200*100 gives 25%, and the bar
				// gets value 50 of maximum 200.
				this.Invoke(new updateControlTextDelegate(updateControlText),new object[]{this.label1,"Progress " + Math.Round((100-((Convert.ToDouble(filesMoved)/Convert.ToDouble(filesToScan))*100)),2)+"%"});
				this.Invoke(new updateProgressDelegate(updateProgress),new object[]{this.progressBar1.Maximum,filesToScan - filesMoved});
			}
		}

		private delegate void timerDelegate();
		/// <summary>
		/// Runs on a thread-pool thread. It builds the tool path and arguments, starts the tool
		/// with its output redirected, copies each output line into textBox1 and resets the UI when
		/// the output ends. Any exception is written to textBox1 and the button goes back to "Go".
		/// </summary>
		private void Go()
		{
			updateControlTextDelegate uct = new updateControlTextDelegate(updateControlText);
			updateButtonDelegate ubd = new updateButtonDelegate(updateButton);
			try 
			{
				if (!(this.comboBox1.Text == "Select System" || getArgs() == "argError"))
				{
					workingDelegate w = new workingDelegate(working);
					updateProgressDelegate upd = new updateProgressDelegate(updateProgress);
					string[] sA = this.comboBox1.Text.Split(' ');
					string[] nam;
					int index = this.comboBox1.SelectedIndex;
					string rDir = "";
					this.myProcess = new System.Diagnostics.Process();

					// rDir is where the tool executable lives; the working directory set below is
					// always the system's rom directory.
					if (this.sameAsRomDir)
					{
						nam = this.comboBox1.Text.Split(' ');
						rDir = getRomDir(nam[0].Trim());
					}
					else
					{
						rDir = goodExeDir;
					}

					// Shows the full path that was expected when the tool file is absent; there is
					// no return after it.
					if (!File.Exists(rDir + "\\" + getFileName(sA[0])))
					{
						MessageBox.Show(rDir + "\\" + getFileName(sA[0]),"Error",MessageBoxButtons.OK,MessageBoxIcon.Stop);
					}
					
					this.myProcessStartInfo = new ProcessStartInfo(rDir + "\\" + getFileName(sA[0]));
					this.myProcessStartInfo.WorkingDirectory = getRomDir(sA[0]);
					this.myProcessStartInfo.Arguments = getArgs();
					// Redirecting standard output requires UseShellExecute false; CreateNoWindow
					// keeps a console window from appearing.
					this.myProcessStartInfo.UseShellExecute = false;  
					this.myProcessStartInfo.RedirectStandardOutput = true; 
					this.myProcessStartInfo.CreateNoWindow = true;         
										
					this.myProcess.StartInfo = this.myProcessStartInfo;

					// The starting file count in the rom directory becomes the bar's maximum and
					// the timer's base.
					filesToScan = Directory.GetFiles(getRomDir(sA[0])).Length;
					this.Invoke(upd,new object[]{filesToScan,this.progressBar1.Value});
					// Only rename and move take files out of the rom directory, so only they get
					// the progress timer, which is created on another pool thread.
					if (this.renameRB.Checked || this.moveRB.Checked)
					{
						timerDelegate t = new timerDelegate(timer);
						t.BeginInvoke(null,null);
					}
					
					this.Invoke(w,new object[]{"start"});
					
					this.myProcess.Start();  // Start the process
					
					StreamReader myStreamReader =this.myProcess.StandardOutput;
					this.Invoke(uct,new object[]{this.textBox1,""});
					string str = "";
					// The loop ends when the tool closes its output, at its exit. The 15 ms sleep
					// paces the updates to the text box.
					while((str=myStreamReader.ReadLine()) != null) 
					{
						// This thread cannot touch the text box, so each line is appended by
						// handing the whole new text to updateControlText through Invoke.
						this.Invoke(uct,new object[]{this.textBox1,this.textBox1.Text + str + "\r\n"});
						System.Threading.Thread.Sleep(15);
					}
				
					myStreamReader.DiscardBufferedData();    // clears all currently buffered data
					myStreamReader.Close();	 // Close stream to resource	                
					this.myProcess.Close();    
					this.Invoke(ubd,new object[]{"Go",Color.LightGreen,this.button1});
					// Stops whichever timer the field holds; for runs without a timer that is an
					// earlier or the initial instance.
					aTimer.Stop();
					aTimer.Close();
					this.filesToScan = 0;
					this.filesMoved = 0;
					// These values also meet the timer's stop test if a last tick is still
					// pending.
					this.Invoke(uct,new object[]{this.label1,"Progress 100%"});
					this.Invoke(upd,new object[]{this.progressBar1.Maximum,this.progressBar1.Maximum});
					this.Invoke(w,new object[]{"stop"});

				}
			}
			catch (Exception e) 
			{
				this.Invoke(uct,new object[]{this.textBox1,e.ToString()});
				this.Invoke(ubd,new object[]{"Go",Color.LightGreen,this.button1});
			}
		}

		private void Exit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();	
		}

		/// <summary>
		/// Adds every file in strDir matching strExt to m_arrFiles, then, when bRecursive, repeats
		/// for each subdirectory, depth first. The list is not cleared here, so repeated calls add
		/// to it.
		/// </summary>
		protected void GetFiles(string strDir, string strExt, bool bRecursive) 
		{ 
			string[] arrFiles = Directory.GetFiles(strDir, strExt); 
			for(int i=0; i < arrFiles.Length; i++) 
			{ 
				if (File.Exists(arrFiles[i]))
				{
					m_arrFiles.Add(arrFiles[i] ); 
				}
			} 
            
			if ( bRecursive ) 
			{ 
				string[] aryHoldIt = Directory.GetDirectories(strDir); 
				for(int i=0; i < aryHoldIt.Length; i++) 
				{ 
					GetFiles( aryHoldIt[i], strExt, bRecursive); 
				} 
			} 
		}

		/// <summary>
		/// Builds the tool's command line as space-separated words led by a space: the command from
		/// panel2, then options from panel1's other panels in Controls order (panel10, panel3,
		/// panel4, panel5, panel6, panel9), then the config switch. Controls are read whether or
		/// not their panel is visible. Example: rename with dirs and quiet checked gives " rename
		/// dirs quiet ".
		/// </summary>
		private string getArgs()
		{
			string s = " ";
			CheckBox cb;
			RadioButton r;
			Panel a;
			ArrayList ar = new ArrayList();

			foreach (Control c in this.panel1.Controls)
			{
				if (c is Panel)
				{
					a = (Panel)c;
					// panel2 holds the commands and is read first; panel8 holds the config switch,
					// which is handled at the end.
					if (a.Name != "panel2" && a.Name != "panel8")
					{
						ar.Add(a);
					}
				}
			}
			foreach (Control c in this.panel2.Controls)
			{
				if (c is RadioButton)
				{
					if( !(c.Equals(auditRB)))
					{
						r = (RadioButton)c;
						if (r.Checked) 
						{
							s+= r.Text + " ";
						}
					}
					else
					{
						r = (RadioButton)c;
						if (r.Checked) 
						{
							// The audit command carries its level from comboBox2, so level 3 gives
							// "audit3".
							s += r.Text + comboBox2.Text + " ";
						}
					}
				}
			}

			foreach (Panel ax in ar)
			{
				foreach (Control c in ax.Controls)
				{
					if (c is RadioButton)
					{
						r = (RadioButton)c;
						if (r.Checked && r.Equals(sepXRB))
						{
							// The sepX option becomes "sep" plus the character typed in sepChar:
							// with "_" it gives "sep_".
							s += r.Text.Replace("X","") + sepChar.Text + " ";
						}
						else
						if (r.Checked) 
						{
							s+= r.Text + " ";
						}
					}
					else if (c is CheckBox)
					{
						cb = (CheckBox)c;
						if (cb.Checked) 
						{
							s+= cb.Text + " ";
						}
					}
				}
			}
            
			if (this.configCB.Checked)
			{
				// The key is passed without brackets: "[ABC]" gives "config ABC".
				s += this.configCB.Text + " " + this.comboBox3.Text.Replace("[","").Replace("]","");
			}
			// With nothing checked only the leading space remains; callers compare the result with
			// "argError".
			if (s == " ")
			{
				MessageBox.Show("Must select at least 1 argument","Arguement Error",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				return "argError";
			}
			return s;
		}

		/// <summary>
		/// Copies systemName's keys into an array in the SortedList's sorted order.
		/// </summary>
		private string[] getKeys()
		{
			ICollection keys = systemName.Keys;

			int j = 0;
			string[] kArr = new string[keys.Count];
			foreach (string key in keys ) 
			{
				kArr[j] = key;
				j++;
			}
			return kArr;
		}

		/// <summary>
		/// The SortedList indexer returns null for an unknown key, so ToString then throws; the
		/// same holds for getRomDir and getFileName.
		/// </summary>
		private string getSystemName(string key)
		{
			return this.systemName[key].ToString();
		}

		/// <summary>
		/// Reverse lookup: walks the values in index order, and the matching key sits at the same
		/// index; the first match wins, and "No Key Found" is returned when there is none.
		/// </summary>
		private string getSystemNameKey(string system)
		{
			ICollection cols = systemName.Values;
			int j = 0;
			foreach (string c in cols) 
			{
				if (c == system)
				{
					return (string)systemName.GetKey(j);
				}
				j++;
			}
			return "No Key Found";
		}

		private string getRomDir(string key)
		{
			return this.romDir[key].ToString();
		}

		/// <summary>
		/// Same reverse lookup as getSystemNameKey, over romDir.
		/// </summary>
		private string getRomDirKey(string dir)
		{
			ICollection cols = romDir.Values;
			int j = 0;
			foreach (string c in cols) 
			{
				if (c == dir)
				{
					return (string)romDir.GetKey(j);
				}
				j++;
			}
			return "No Key Found";
		}

		public string getFileName(string key)
		{
			return this.fileName[key].ToString();
		}

		/// <summary>
		/// Same reverse lookup as getSystemNameKey, over fileName.
		/// </summary>
		private string getFileNameKey(string name)
		{
			ICollection cols = fileName.Values;
			int j = 0;
			foreach (string c in cols) 
			{
				if (c == name)
				{
					return (string)fileName.GetKey(j);
				}
				j++;
			}
			return "No Key Found";

		}

		/// <summary>
		/// Resets the direct child controls of p: radio buttons and check boxes are unchecked, text
		/// and combo boxes emptied. Unchecking a command radio raises its CheckedChanged, so that
		/// command's select handler runs and shows its panels again.
		/// </summary>
		private void clearTable(Panel p) 
		{
			RadioButton rb = null;
			CheckBox cb = null;
			TextBox tb = null;
			ComboBox cbb = null;
		
			System.Collections.IEnumerator e = p.Controls.GetEnumerator();
			while (e.MoveNext()) 
			{
				if (e.Current is RadioButton) 
				{
					rb = e.Current as RadioButton;
					rb.Checked = false;
				} 
				else if (e.Current is CheckBox) 
				{
					cb = e.Current as CheckBox;
					cb.Checked = false;
				} 
				else if (e.Current is TextBox) 
				{
					tb = e.Current as TextBox;
					tb.Text = "";
				} 
				else if (e.Current is ComboBox) 
				{
					cbb = e.Current as ComboBox;
					// For comboBox2 this leaves the audit level empty, so audit is then passed as
					// plain "audit".
					cbb.Text = "";
				} 
			}
		}

		/// <summary>
		/// Clears every argument panel, including the commands in panel2 and the config key in
		/// panel8.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			this.clearTable(this.panel2);
			this.clearTable(this.panel3);
			this.clearTable(this.panel4);
			this.clearTable(this.panel5);
			this.clearTable(this.panel6);
			this.clearTable(this.panel8);
			this.clearTable(this.panel9);
			this.clearTable(this.panel10);
		}
		/// <summary>
		/// Moves every file under dir, subfolders included, into the folder got by deleting abb
		/// from dir, which is the rom directory. Files whose name already exists there are left in
		/// place. Runs on moveGo's thread and reports through Invoke.
		/// </summary>
		private void moveToRoot(string dir, string abb)
		{
			updateControlTextDelegate uct = new updateControlTextDelegate(updateControlText);
			updateProgressDelegate upd = new updateProgressDelegate(updateProgress);
			if (Directory.Exists(dir))
			{
				// The button now reads "Stop Move", so a click sets stopRequested instead of
				// killing a process.
				this.Invoke(new updateButtonDelegate(updateButton),new object[]{"Stop Move",Color.Red,this.button1});
				GetFiles(dir,"*.*",true);
				this.filesToScan = Directory.GetFiles(dir).Length;
				this.Invoke(upd,new object[]{this.filesToScan,this.progressBar1.Value});
				this.moveString = dir;
				timerDelegate t = new timerDelegate(timer);
				t.BeginInvoke(null,null);
				
				foreach( string filePath in m_arrFiles ) 
				{
					try 
					{
						FileInfo tmpInfo = new FileInfo(filePath);
						// Once stopRequested is set, the remaining files are passed over without
						// moving; the loop still walks the whole list.
						if (!File.Exists(dir.Replace(abb,"")+ "\\" + tmpInfo.Name) && !this.stopRequested)
						{
							File.Move(filePath,dir.Replace(abb,"")+ "\\" + tmpInfo.Name);
						}
						System.Threading.Thread.Sleep(5);
					}
					catch (Exception e) 
					{
						// The first failure is written to textBox1 and ends the loop; files
						// already moved stay where they went.
						this.Invoke(uct,new object[]{this.textBox1,e.ToString()});
						break;
					}
				}
				// Clearing moveString makes later timer ticks count the tool's working directory
				// again.
				this.m_arrFiles.Clear();
				this.moveString = "";
				aTimer.Stop();
				aTimer.Close();
				this.filesToScan = 0;
				this.filesMoved = 0;
				this.Invoke(uct,new object[]{this.label1,"Progress 100%"});
				this.Invoke(upd,new object[]{this.progressBar1.Maximum,this.progressBar1.Maximum});
			}
			else
			{
				this.Invoke(uct,new object[]{this.textBox1,dir + " does not exist."});
			}
		}
		private delegate void moveGoDelegate();
		/// <summary>
		/// Runs on a thread-pool thread from the Tools menu. It derives the *Ren folder name from
		/// the tool file name, moves that folder's files to the rom directory, deletes the folder
		/// if no file remains under it, and resets the button and the stop flag.
		/// </summary>
		private void moveGo()
		{
			try 
			{
				if (this.comboBox1.Text == "Select System")
				{
					MessageBox.Show("Please Select System","Error",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				}
				else
				{
					workingDelegate w = new workingDelegate(working);
					this.Invoke(w,new object[]{"start"});
						
					string[] sA = this.comboBox1.Text.Split();
					// Example: tool "GoodABC.exe" gives suffix "ABCRen", so the folder moved from
					// is the rom directory's "ABCRen" subfolder.
					string suffix = this.getFileName(sA[0]).Replace("Good","").Replace(".exe","");
					suffix += "Ren";
					this.moveToRoot(this.getRomDir(sA[0]) + "\\" + suffix, suffix);
					// m_arrFiles is cleared and refilled to see whether any file is left anywhere
					// under the folder; only when none is found is the folder deleted along with
					// its empty subfolders.
					m_arrFiles.Clear();
					if (Directory.Exists(this.getRomDir(sA[0]) + "\\" + suffix))
					{
						this.GetFiles(this.getRomDir(sA[0]) + "\\" + suffix,"*",true);
						if (m_arrFiles.Count == 0)
						{
							Directory.Delete(this.getRomDir(sA[0]) + "\\" + suffix,true);
						}
					}

					this.Invoke(new updateButtonDelegate(updateButton),new object[]{"Go",Color.LightGreen,this.button1});
					// Reset so the next move starts with the stop flag off.
					this.stopRequested = false;
					this.Invoke(w,new object[]{"stop"});
				}
			}
			catch (Exception e) 
			{
				this.Invoke(new updateControlTextDelegate(updateControlText),new object[]{this.textBox1,e.ToString()});
			}
		}

		/// <summary>
		/// Starts moveGo on a thread-pool thread so the window stays responsive during the move.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			moveGoDelegate d = new moveGoDelegate(this.moveGo);
			d.BeginInvoke(null,null);
		}
        
		private delegate void viewListDelegate(string list);
		/// <summary>
		/// Opens a text file in notepad.exe from the system directory. "Miss" or "Have" opens the
		/// selected system's list in its rom directory, "GoodGUI" the ini beside the application,
		/// and "Goodinfo" the cfg in the rom directory or goodExeDir. It runs on a pool thread from
		/// the View menu.
		/// </summary>
		private void viewList(string list)
		{
			string[] sA;
			string name = "";
			string rDir = "";
			string path = "";
			try
			{
				if (this.comboBox1.Text == "Select System" && (list == "Miss" || list == "Have"))
				{
					MessageBox.Show("No System Selected","Error",MessageBoxButtons.OK,MessageBoxIcon.Stop);
					
				}
				else
				{
					if (this.comboBox1.Text != "Select System")
					{
						sA = this.comboBox1.Text.Split();
						// The list name comes from the tool file name: "GoodABC.exe" with "Miss"
						// gives "ABCMiss", so the file is "ABCMiss.txt".
						name = this.getFileName(sA[0]).Replace("Good","").Replace(".exe","");
						name += list;
						rDir = this.getRomDir(sA[0]);
					}
					else
					{
						rDir = "";
					}

					// An empty rom path is only checked when tools live in the rom directories.
					if (rDir == "" && list != "GoodGUI" && this.sameAsRomDir && list != "Goodinfo")
					{
						MessageBox.Show(name + " Path Not Set","Error",MessageBoxButtons.OK,MessageBoxIcon.Stop);
					}
					else
						if (File.Exists(Environment.SystemDirectory + "\\notepad.exe"))
					{
						this.myProcess = new System.Diagnostics.Process();
						this.myProcessStartInfo = new ProcessStartInfo(Environment.SystemDirectory + "\\notepad.exe");
                        
						if (list == "GoodGUI")
						{
							myProcessStartInfo.WorkingDirectory = Application.StartupPath;
							// Notepad gets a bare file name; the working directory set just above
							// makes it resolve.
							myProcessStartInfo.Arguments = list + ".ini";
							path = Application.StartupPath + "\\GoodGUI.ini";

						}
						else if (list == "Goodinfo")
						{
							if (!this.sameAsRomDir)
							{
								rDir = goodExeDir;
							}
							myProcessStartInfo.WorkingDirectory = rDir;                        
							myProcessStartInfo.Arguments = "Goodinfo.cfg";
							path = rDir + "\\Goodinfo.cfg";
						}
						else
						{
							myProcessStartInfo.WorkingDirectory = rDir;
							myProcessStartInfo.Arguments = name + ".txt";
							path = rDir + "\\" + name + ".txt";
						}
						
						// The full path is checked first, so a missing file gives a warning
						// instead of starting the editor.
						if (File.Exists(path))
						{
							myProcessStartInfo.UseShellExecute = false;  
							myProcessStartInfo.RedirectStandardOutput = true; 
							myProcessStartInfo.CreateNoWindow = true;         
							this.myProcess.StartInfo = this.myProcessStartInfo;
							this.myProcess.Start();  // Start the process
						}
						else
						{
							MessageBox.Show(path + " Not Found","Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						}
					}
				}
			}
			catch (Exception e) 
			{
				this.textBox1.Text = e.ToString();
			}
		}
		
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			viewListDelegate d = new viewListDelegate(this.viewList);
			d.BeginInvoke("Miss",null,null);
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			viewListDelegate d = new viewListDelegate(this.viewList);
			d.BeginInvoke("Have",null,null);
		}

		
		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			// A fresh key array is built here, while the other Tools dialogs get the array cached
			// in the constructor.
			fxp x = new fxp(this.getKeys(),cfgFile,systemName);
			x.ShowDialog();
		}

		private delegate void workingDelegate(string action);
		private delegate void button1_ClickDelegate(object sender, System.EventArgs e);

		/// <summary>
		/// Called through Invoke, so it runs on the window's thread and may touch controls
		/// directly. "collection" rebuilds the summary grid with one row per active system;
		/// "config" opens the settings dialog with the current values, the flags as strings.
		/// </summary>
		private void loadData(string task)
		{
			try 
			{
				if (task == "collection")
				{
					workingDelegate w = new workingDelegate(working);
					this.Invoke(w,new object[]{"start"});
                
					
					// Clearing both the table and the DataSet removes the old rows before the
					// refill.
					myTable.Clear();
					this.ds.Clear();
					
					// One array serves every row; Rows.Add copies its values into a new row, and
					// each branch below sets every slot again, so nothing carries over from the
					// previous system.
					Object[] values = new Object[8];
					string have = "";
					this.textBox1.Text = "";

					foreach (string a in this.activeSystems) 
					{
						values[0] = a;
						// getMissing gives "count$version" or a message ending in "Found"; the
						// split yields the count and the version text.
						string[] missAndList = (this.getMissing(a)).Split('$');
						values[1] = this.getSystemName(a);
						if (!(missAndList[0].EndsWith("Found")))
						{
							values[2] = missAndList[0];
							values[6] = missAndList[1];
						}

						else
						{
							this.textBox1.Text += missAndList[0] + "\r\n";
							values[2] = null;
							values[6] = null;
						}
						
						have = this.getHave(a);

						if (!have.EndsWith("Found"))
						{
							string[] strs = have.Split(' ');
							values[3] = strs[0];

							// Excluded needs the missing count, so it stays null when the Miss
							// list was not found.
							if (values[2] != null)
							{
								// Excluded = total - (have + missing). Example: have "120 500" and
								// 300 missing give 500 - (120 + 300) = 80.
								values[4] = Convert.ToString(Convert.ToInt32(strs[1])-(Convert.ToInt32(strs[0])+Convert.ToInt32(values[2])));
							}
							else
							{
								values[4] = null;
							}
							
							values[5] = strs[1];
						}
						else
						{
							this.textBox1.Text += have + "\r\n";
							values[3] = null;
							values[4] = null;
							values[5] = null;
						}
						
						values[7] = this.getRomDir(a);
						myTable.Rows.Add(values);
					}
					
					// The grid's list is the DataView behind the binding; turning AllowNew off
					// removes the blank new-row line from the read-only grid.
					CurrencyManager currencyManager1 = (CurrencyManager)this.BindingContext[this.customDataGrid1.DataSource, this.customDataGrid1.DataMember];
					
					((DataView)currencyManager1.List).AllowNew = false;
				}
				else if (task == "config")
				{
					// The dialog receives the live SortedLists, not copies.
					Config c = new Config(this.romDir,this.fileName,this.systemName,this.goodExeDir,this.cfgFile,Convert.ToString(this.sameAsRomDir),Convert.ToString(checkVer),loadSum);
					c.ShowDialog();
				}
			
			}
			catch (Exception e) 
			{
				this.textBox1.Text = e.ToString();
			}
		}
		
		private void loadConfig()
		{
			Config c = new Config();
			c.ShowDialog();
		}

		/// <summary>
		/// Reads only the first line of the system's Miss file. For a line such as " You are
		/// missing 300 of 500 (v1.0)", the split gives an empty first word from the leading space,
		/// so word 4 is "300", and the result is "300$(v1.0)". Any other case returns text ending
		/// in "Not Found", the marker loadData checks.
		/// </summary>
		private string getMissing(string key){
			#region Process known miss
			string name = "";
			string[] sA;

			System.IO.StreamReader file;
			string ckInfo = "";
			string line = "";
			string rDir;
			string newName;

			rDir = this.getRomDir(key);
			newName = this.getFileName(key);
			name = newName.Replace(".exe","");
			name = name.Replace("Good","");
			newName = rDir + "\\" + name + "Miss.txt";

			if (File.Exists(newName))
			{
				file = new System.IO.StreamReader(newName);
				line = file.ReadLine();
				file.Close();
				// An empty file gives a null first line, and the resulting exception ends the
				// whole collection load through loadData's catch.
				if (line.StartsWith(" You are"))
				{
					// The bracket text runs from the first "(" through the first ")" after it;
					// without both, "UNKNOWN" is used.
					if (line.IndexOf(")") > 0 && line.IndexOf("(") > 0)
					{
						ckInfo = line.Substring(line.IndexOf("("));
						ckInfo = ckInfo.Substring(0,ckInfo.IndexOf(")")+1);
					}
					else
					{
						ckInfo = "UNKNOWN";
					}
					sA = line.Split(' ');
					return sA[4] + "$" + ckInfo;
				}
			}
			return name + "Miss.txt Not Found";
			#endregion
		}

		/// <summary>
		/// Reads the first line of the system's Have file; when it starts with " You", returns
		/// words 3 and 5 as "have total". Example: " You have 120 of 500" gives "120 500".
		/// Otherwise it returns text ending in "Not Found".
		/// </summary>
		private string getHave(string key)
		{
			string rDir = this.getRomDir(key);
			string newName = this.getFileName(key);
			System.IO.StreamReader file;

			string line;
			string name;
			string[] sA;
			
			name = newName.Replace(".exe","");
			name = name.Replace("Good","");
			newName = rDir + "\\" + name + "Have.txt";

			if (File.Exists(newName))
			{
				file = new System.IO.StreamReader(newName);
				line = file.ReadLine();
				file.Close();
				if (line.StartsWith(" You"))
				{
					sA = line.Split(' ');
					return sA[3] + " " + sA[5];
				}
			}
			return name + "Have.txt Not Found";
		}

		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			workingDelegate w = new workingDelegate(working);
			loadDataDelegate d = new loadDataDelegate(loadData);
			// Invoke from the window's own thread runs loadData at once, so the busy picture is
			// hidden only after the grid is refilled.
			this.Invoke(d,new object[]{"collection"});
			this.Invoke(w,new object[]{"stop"});
		}

		/// <summary>
		/// Sets the tooltip text to the audit level in comboBox2 each time the mouse enters; a
		/// level other than 1 to 5 leaves the previous text.
		/// </summary>
		private void auditRB_MouseEnter(object sender, System.EventArgs e)
		{
			if (this.comboBox2.Text == "1")
			{
				toolTip9.SetToolTip(this.auditRB, "Various reports: audit1 = long names");
			}
			else
				if (this.comboBox2.Text == "2")
			{
				toolTip9.SetToolTip(this.auditRB, "Various reports: audit2 = not matched in .cfg");
			}
			else
				if (this.comboBox2.Text == "3")
			{
				toolTip9.SetToolTip(this.auditRB, "Various reports: audit3 = flag counter ()");
			}
			else
				if (this.comboBox2.Text == "4")
			{
				toolTip9.SetToolTip(this.auditRB, "Various reports: audit4 = flag counter []");
			}
			else
				if (this.comboBox2.Text == "5")
			{
				toolTip9.SetToolTip(this.auditRB, "Various reports: audit5 = # of names matched each line in the .cfg");
			}
		}
        
		/// <summary>
		/// Rename uses every option panel; deep applies only to scans, so it is hidden.
		/// </summary>
		private void renameSelect()
		{
			this.clearNonMain();
			this.panel3.Show();
			this.panel4.Show();
			this.panel5.Show();
			this.panel6.Show();
			this.panel8.Show();
			this.panel9.Show();
			this.panel10.Show();
			this.deepCB.Hide();
		}
        
		/// <summary>
		/// Move hides the separator options (panel4) and the filename-format options (panel9).
		/// </summary>
		private void moveSelect()
		{
			this.clearNonMain();
			this.panel3.Show();
			this.panel4.Hide();
			this.panel5.Show();
			this.panel6.Show();
			this.panel8.Show();
			this.panel9.Hide();
			this.panel10.Show();
			this.deepCB.Hide();
		}

		/// <summary>
		/// Scans show the message options with deep, the config switch and CRC32, and hide the
		/// sort, separator, change-log and format options.
		/// </summary>
		private void scanSelect()
		{
			this.clearNonMain();
			this.panel3.Hide();
			this.panel4.Hide();
			this.panel5.Show();
			this.panel6.Hide();
			this.panel8.Show();
			this.panel9.Hide();
			this.panel10.Show();
			this.deepCB.Show();
		}
		private void renameRB_CheckedChanged(object sender, System.EventArgs e)
		{
			this.renameSelect();
		}

		/// <summary>
		/// Clears all option panels but leaves the command radios in panel2, so switching commands
		/// drops options the new command may not show.
		/// </summary>
		private void clearNonMain()
		{
			this.clearTable(this.panel3);
			this.clearTable(this.panel4);
			this.clearTable(this.panel5);
			this.clearTable(this.panel6);
			this.clearTable(this.panel8);
			this.clearTable(this.panel9);
			this.clearTable(this.panel10);
		}


		private void moveRB_CheckedChanged(object sender, System.EventArgs e)
		{
			this.moveSelect();
		}
		
		/// <summary>
		/// Shared by scan, scand, scannew and scannewd.
		/// </summary>
		private void scanRB_CheckedChanged(object sender, System.EventArgs e)
		{
			this.scanSelect();
		}

		/// <summary>
		/// Unlike the other select methods this one does not clear the option panels, and getArgs
		/// still reads checked controls in hidden panels.
		/// </summary>
		private void listSelect()
		{
			this.panel3.Hide();
			this.panel4.Hide();
			this.panel5.Show();
			this.panel6.Hide();
			this.panel8.Show();
			this.panel9.Hide();
			this.panel10.Hide();
			this.deepCB.Hide();
		}

		/// <summary>
		/// Shared by list, listd, audit and convert.
		/// </summary>
		private void listRB_CheckedChanged(object sender, System.EventArgs e)
		{
			this.listSelect();
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			this.textBox1.Text = this.getArgs();
		}

		private void menuItem8_Click(object sender, System.EventArgs e)
		{
			About a = new About();
			a.ShowDialog();
		}
		/// <summary>
		/// Shows or hides the busy picture; any other action string does nothing.
		/// </summary>
		private void working(string action)
		{
			if (action == "start")
			{
				this.pictureBox1.Visible = true;
			}
			if (action == "stop")
			{
				this.pictureBox1.Visible = false;
			}
		}

		// Go, moveGo and the timer run off the window's thread and write its controls through Invoke with these.
		private delegate void updateControlTextDelegate(Control c, string text);
		private void updateControlText(Control c, string text)
		{
			c.Text = text;
		}

		private delegate void updateButtonDelegate(string text, Color c, Button b);
		private void updateButton(string text, Color c, Button b)
		{
			b.BackColor = c;
			b.Text = text;
		}

		private delegate void updateProgressDelegate(int maximum, int value);
		/// <summary>
		/// Maximum is set first, and Value is capped at it, since ProgressBar throws for a value
		/// above Maximum.
		/// </summary>
		private void updateProgress(int maximum, int value)
		{
			this.progressBar1.Maximum = maximum;
			this.progressBar1.Value = Math.Min(value, maximum);
		}

		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			loadDataDelegate d = new loadDataDelegate(loadData);
			this.Invoke(d,new object[]{"config"});
			// Reloads the ini with refresh true after the modal dialog closes, so the lists and
			// combo match the saved settings.
			this.getRomPaths(true);
		}

		private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				
			}
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			viewListDelegate d = new viewListDelegate(this.viewList);
			d.BeginInvoke("GoodGUI",null,null);
		}

		private delegate void getVersionDelegate();
		/// <summary>
		/// Runs on a thread-pool thread started in the constructor. It downloads the version text
		/// and shows a notice when it is greater than versionNumber; any failure, a parse error
		/// included, shows one error message.
		/// </summary>
		private void getVersion()
		{
			HttpWebResponse myWebResponse = null;
			try
			{
				HttpWebRequest myWebRequest = (HttpWebRequest)WebRequest.Create("http://updates.example/version.txt");
				myWebResponse = (HttpWebResponse)myWebRequest.GetResponse();
				Stream ReceiveStream = myWebResponse.GetResponseStream();
				char c;
				int b;
				string verString = "";
				while(true)
				{
					// The version text is every byte before the first 'S', or before the end of
					// the stream (ReadByte gives -1). For example, "1.0S" gives "1.0".
					b = ReceiveStream.ReadByte();
					c = (char)b;
					if (c == 'S' || b == -1)
						break;
					verString += c;
				}
				myWebResponse.Close();
				ReceiveStream.Close(); 
				// The text is parsed with a dot as the decimal point, whatever the user's locale.
				double newVer = Convert.ToDouble(verString, System.Globalization.CultureInfo.InvariantCulture);
				// A numeric comparison, so "1.0" counts as newer than 0.9.
				if (newVer > versionNumber)
				{
					MessageBox.Show("GoodGUI Version " + newVer + " now available at \nhttp://updates.example/GoodGUI.rar","New Version");
				}
			}
			catch(Exception)
			{
				if (myWebResponse != null)
					myWebResponse.Close();
				MessageBox.Show("Error getting version number","Error");
			}
		}

		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			viewListDelegate d = new viewListDelegate(this.viewList);
			d.BeginInvoke("Goodinfo",null,null);
		}

		/// <summary>
		/// Runs after the constructor. When the ini is missing it ends the application; otherwise
		/// it shows the version in the title and, when loadSum reads true, fills the summary grid
		/// before the form first appears.
		/// </summary>
		private void Form1_Load_1(object sender, System.EventArgs e)
		{
			if (File.Exists("GoodGUI.ini"))
			{
				this.Text = "GoodGUI  " + versionNumber.ToString();
				
				if (Convert.ToBoolean(loadSum)) 
				{
					workingDelegate w = new workingDelegate(working);
					loadDataDelegate d = new loadDataDelegate(loadData);
					this.Invoke(d,new object[]{"collection"});
					this.Invoke(w,new object[]{"stop"});
				}
			}
			else
			{
				Application.Exit();
			}
		}
		private void menuItem12_Click(object sender, System.EventArgs e)
		{
			FixFile f = new FixFile(getKeys(),this.cfgFile);
			f.ShowDialog();
		}

		private void Form1_SizeChanged(object sender, System.EventArgs e)
		{
			Control ctl = (Control)sender;
			
			// Keeps the Rom Path column filling the width that is left: a form 900 pixels wide
			// gives 900 - 561 = 339.
			this.formattedTextBoxColumn8.Width = ctl.Width-(362 +199);
		}

		private void menuItem13_Click(object sender, System.EventArgs e)
		{
			TxtCompare t = new TxtCompare();
			t.ShowDialog();
		}

		/// <summary>
		/// convertRB is offered only for two system key prefixes, each with a tooltip naming its
		/// conversion; for any other selection it is hidden.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.comboBox1.Text.StartsWith("[SNES"))
			{
				toolTip27.SetToolTip(this.convertRB, "Convert SNES interleave to non-interleave");
				this.convertRB.Show();
			}
			else
				if (this.comboBox1.Text.StartsWith("[Gen"))
			{
				toolTip27.SetToolTip(this.convertRB, "Convert SMD format files to BIN format");
				this.convertRB.Show();
			}
			else
			{
				this.convertRB.Hide();
			}
		}

		private void menuItem14_Click(object sender, System.EventArgs e)
		{
			// Like the list-cleaning and delete dialogs below, this one gets the key array cached
			// in the constructor.
			cfgEdit c = new cfgEdit(cfgFile, this.systemKeys);
			c.ShowDialog();
		}

		private void menuItem15_Click(object sender, System.EventArgs e)
		{
			CleanLists c = new CleanLists(this.systemKeys, this.romDir, sameAsRomDir, goodExeDir, fileName);
			c.ShowDialog();
		}

		private void menuItem16_Click(object sender, System.EventArgs e)
		{
			DeleteFiles c = new DeleteFiles(this.systemKeys, this.romDir);
			c.ShowDialog();
		}

		private void menuItem17_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Process.Start with a document name lets the shell open it with its associated
				// program; any failure is reported as the file not being found.
				System.Diagnostics.Process.Start("ReadMe.doc");
			}
			catch (Exception)
			{
				MessageBox.Show("ReadMe.doc Not Found","Error",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}
	}
}
