/*
 * Gives a Windows Forms front end for command-line tools: it reads GoodGUI.ini into three
 * SortedLists keyed by a system key (display name, rom folder, tool file), lets the user pick a
 * system and tick argument controls, builds a command line from them and runs the tool as a child
 * process, showing its output. Long jobs (Go, moveGo, viewList, getVersion) run on pool threads
 * through delegate BeginInvoke and reach controls through Invoke with the uct, gct and ubd
 * delegates, which the constructor creates before anything uses them. Go, viewList and the Stop
 * button share the myProcess and myProcessStartInfo fields. button1's caption ("Go", "Stop", "Stop
 * Move") doubles as the run state. A summary grid is filled from the first line of each system's
 * Have and Miss text files.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Net;
using System.Text;
using System.Data;
using ColoredRowTestApp;

namespace GoodGUI
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		#region Resources
		/// <summary>
		/// Wraps the image resources embedded in this assembly under the base name
		/// "GoodGUI.images"; working uses the string overload to load its busy animation frames.
		/// </summary>
		internal abstract class Resources
		{
			/// <summary>
			/// Static, so it is created once on first use and shared by every caller.
			/// </summary>
			static ResourceManager images = new ResourceManager("GoodGUI.images", Assembly.GetExecutingAssembly());
			public static ResourceManager Images
			{
				get { return images; }
			}

			public static Image GetImage(int imageId)
			{
				// The id is turned into text with the invariant culture so the resource key never
				// depends on the user's locale; the stored object is cast to Image.
				return (Image)images.GetObject(imageId.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
			}

			public static Image GetImage(string imageId)
			{
				return (Image)images.GetObject(imageId, CultureInfo.InvariantCulture);
			}

		}
		#endregion
		/// <summary>
		/// Compared with the downloaded number in getVersion and shown in the window title by
		/// Form1_Load_1.
		/// </summary>
		const double versionNumber = 1.4;
		/// <summary>
		/// One row per active system, built by loadData; its columns are filled by position from an
		/// eight-slot array, so the Add order in the constructor must match that array.
		/// </summary>
		private System.Data.DataTable myTable;
		private System.Data.DataColumn col1 = new System.Data.DataColumn("Column1");
		private System.Data.DataColumn col2 = new System.Data.DataColumn("Column2");
		private System.Data.DataColumn col3 = new System.Data.DataColumn("Column3", typeof(Int32));
		private System.Data.DataColumn col4 = new System.Data.DataColumn("Column4", typeof(Int32));
		private System.Data.DataColumn col5 = new System.Data.DataColumn("Column5", typeof(Int32));
		private System.Data.DataColumn col6 = new System.Data.DataColumn("Column6", typeof(Int32));
		private System.Data.DataColumn col7 = new System.Data.DataColumn("Column7", typeof(String));
		private System.Data.DataColumn col8 = new System.Data.DataColumn("Column8", typeof(String));
		private System.Data.DataSet ds;
		/// <summary>
		/// Keys of systems whose tool file and rom folder both existed when GoodGUI.ini was read;
		/// loadData builds summary rows only for these.
		/// </summary>
		private ArrayList activeSystems = new ArrayList();
		/// <summary>
		/// Filled by viewList("fillMiss") with the body lines of a Miss file; Go's multi-dir pass
		/// removes every line found in a Have file and writes the rest back out, then clears it.
		/// </summary>
		private ArrayList missList = new ArrayList();
		/// <summary>
		/// systemName, romDir and fileName always gain entries together in getRomPaths, so all
		/// three share one key set, kept in sorted key order.
		/// </summary>
		private SortedList systemName = new SortedList();
		private SortedList romDir = new SortedList();
		private SortedList fileName = new SortedList();
		/// <summary>
		/// Path of Goodinfo.cfg; getRomPaths sets it when sameAsRomDir is false, otherwise it
		/// follows the selected system. Several tool dialogs receive it.
		/// </summary>
		private String cfgFile = "";
		/// <summary>
		/// Folder from the "Good*.exe" line of the ini; tools named with a bare file name are run
		/// from here when sameAsRomDir is false.
		/// </summary>
		private String goodExeDir = "";
		/// <summary>
		/// Folder from the "txt Directory" line; Have, Miss and scan files are moved to or read
		/// from here when txtMove is ticked.
		/// </summary>
		private String txtDir = "";
		/// <summary>
		/// Kept as a field because comboBox1_SelectedIndexChanged and convertRB_MouseDown rewrite
		/// convertRB's tip after construction.
		/// </summary>
		private ToolTip toolTip27 = new ToolTip();
		
		/// <summary>
		/// Kept as a field because working switches button1's tip between start and stop wording.
		/// </summary>
		private ToolTip toolTip26=new ToolTip();
		private CustomDataGrid customDataGrid1;
		private CustomStylesCollection customStylesCollection1;
		private FormattedTextBoxColumn formattedTextBoxColumn1;
		private FormattedTextBoxColumn formattedTextBoxColumn2;
		private FormattedTextBoxColumn formattedTextBoxColumn3;
		private FormattedTextBoxColumn formattedTextBoxColumn4;
		private FormattedTextBoxColumn formattedTextBoxColumn5;
		private FormattedTextBoxColumn formattedTextBoxColumn6;
		private FormattedTextBoxColumn formattedTextBoxColumn7;
		private FormattedTextBoxColumn formattedTextBoxColumn8;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.CheckBox configCB;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.CheckBox nodbCB;
		private System.Windows.Forms.CheckBox deepCB;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem MainMenuItem;
		private System.Windows.Forms.MenuItem View;
		private System.Windows.Forms.MenuItem Exit;
		private System.Windows.Forms.MenuItem Tools;
		private System.Windows.Forms.MenuItem RenToRoot;
		private System.Windows.Forms.MenuItem MissList;
		private System.Windows.Forms.MenuItem HaveList;
		private System.Windows.Forms.MenuItem TxtToQueue;
		private System.Windows.Forms.MenuItem RomSummary;
		private System.Windows.Forms.MenuItem HelpMenu;
		private System.Windows.Forms.MenuItem AboutMenu;
		private System.Windows.Forms.MenuItem Configuration;
		private System.Windows.Forms.MenuItem ViewIni;
		private System.Windows.Forms.MenuItem ViewCfg;
		private System.Windows.Forms.CheckBox logmsgsCB;
		private System.Windows.Forms.MenuItem FilesTxtToDir;
		private System.Windows.Forms.MenuItem CompareMissList;
		private System.Windows.Forms.MenuItem CfgSwipe;
		private System.Windows.Forms.MenuItem DeleteLists;
		private System.Windows.Forms.MenuItem DeleteRoms;
		private System.Windows.Forms.MenuItem HelpFileOpen;
		private System.Windows.Forms.MenuItem UpdateCheck;
		private System.Windows.Forms.MenuItem PreviewAllRoms;
		private System.Windows.Forms.MenuItem OpenRomDirectory;
		private System.Windows.Forms.CheckBox quietCB;
		private System.Windows.Forms.RadioButton batchRB;
		private System.Windows.Forms.RadioButton convertRB;
		private System.Windows.Forms.RadioButton moveRB;
		private System.Windows.Forms.RadioButton auditRB;
		private System.Windows.Forms.RadioButton changesnewRB;
		private System.Windows.Forms.RadioButton changesRB;
		private System.Windows.Forms.RadioButton force63RB;
		private System.Windows.Forms.RadioButton forceDC;
		private System.Windows.Forms.RadioButton forcexboxRB;
		private System.Windows.Forms.RadioButton renameRB;
		private System.Windows.Forms.RadioButton scanRB;
		private System.Windows.Forms.RadioButton scannewRB;
		private System.Windows.Forms.RadioButton listRB;
		private System.Windows.Forms.RadioButton inplaceRB;
		private System.Windows.Forms.RadioButton dirsRB;
		private System.Windows.Forms.RadioButton nosepRB;
		private System.Windows.Forms.RadioButton sepXRB;
		private System.Windows.Forms.RadioButton sysRB;
		private System.Windows.Forms.RadioButton unknownArgsRB;
		private System.Windows.Forms.TextBox sepChar;
		private System.Windows.Forms.TextBox otherTxtBox;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.CheckBox txtMove;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox textBox1;
		/// <summary>
		/// Set from the ini "Check" line; when true the constructor starts an update check in the
		/// background.
		/// </summary>
		private bool checkVer;
		/// <summary>
		/// Set from the ini "Same" line; true means a tool given as a bare file name lives in its
		/// system's rom folder, which changes both the tool path and the Goodinfo.cfg path.
		/// </summary>
		private bool sameAsRomDir;
		/// <summary>
		/// Set by the "Stop Move" branch of button1_Click; moveToRoot checks it before each file
		/// and clears it when done.
		/// </summary>
		private bool stopRequested;
		/// <summary>
		/// Shared by Go and viewList, which replace it; the Stop branch of button1_Click kills
		/// whatever process it holds.
		/// </summary>
		private Process myProcess;
		private ProcessStartInfo myProcessStartInfo;
		/// <summary>
		/// From the ini "Load" line; when true the summary grid is filled as the form loads.
		/// </summary>
		private bool loadSum;
		private System.Windows.Forms.ToolTip toolTip9;
		private System.Windows.Forms.ToolTip toolTip10;
		/// <summary>
		/// Position in dirsRB_MouseDown's name cycle; it starts at 0, so the first right click
		/// moves to slot 1.
		/// </summary>
		private sbyte dirCount;
		/// <summary>
		/// Created in the constructor; worker threads use these three through Invoke so control
		/// reads and writes run on the window's thread.
		/// </summary>
		private updateButtonDelegate ubd;
		private updateControlTextDelegate uct;
		private getControlTextDelegate gct;
		/// <summary>
		/// Order matters here: designer controls first, then tooltips, hidden option panels, the
		/// bound table and the cross-thread delegates, and only then the ini read, which needs the
		/// controls and delegates in place.
		/// </summary>
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip1 = new ToolTip();
			// The tip stays up 5000 ms, appears 100 ms after the pointer rests on the control, and
			// takes 100 ms to switch between controls; every tooltip below uses the same three
			// values.
			toolTip1.AutoPopDelay = 5000;
			toolTip1.InitialDelay = 100;
			toolTip1.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip1.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip1.SetToolTip(this.renameRB, "Rename images");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip2 = new ToolTip();
			toolTip2.AutoPopDelay = 5000;
			toolTip2.InitialDelay = 100;
			toolTip2.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip2.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip2.SetToolTip(this.moveRB, "Move images");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip3 = new ToolTip();
			toolTip3.AutoPopDelay = 5000;
			toolTip3.InitialDelay = 100;
			toolTip3.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip3.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip3.SetToolTip(this.scanRB, "Make detailed listing all files");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip4 = new ToolTip();
			toolTip4.AutoPopDelay = 5000;
			toolTip4.InitialDelay = 100;
			toolTip4.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip4.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip4.SetToolTip(this.scannewRB, "Make detailed listing of unknown images");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip5 = new ToolTip();
			toolTip5.AutoPopDelay = 5000;
			toolTip5.InitialDelay = 100;
			toolTip5.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip5.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip5.SetToolTip(this.listRB, "Lists images you have/need without renaming");

			//
			// This seems to be the only valid way to get a different delay time
			//
			toolTip9 = new ToolTip();
			// No text is set here; auditRB_MouseEnter fills it in from comboBox2's value each time
			// the pointer enters.
			toolTip9.AutoPopDelay = 5000;
			toolTip9.InitialDelay = 100;
			toolTip9.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip9.ShowAlways = true;


			//
			// This seems to be the only valid way to get a different delay time
			//
			toolTip10 = new ToolTip();
			// Kept as a field because dirsRB_MouseDown and comboBox1_SelectedIndexChanged change
			// dirsRB's tip later.
			toolTip10.AutoPopDelay = 5000;
			toolTip10.InitialDelay = 100;
			toolTip10.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip10.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip10.SetToolTip(this.dirsRB, "Rename/move to dirs using Goodinfo.cfg info");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip11 = new ToolTip();
			toolTip11.AutoPopDelay = 5000;
			toolTip11.InitialDelay = 100;
			toolTip11.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip11.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip11.SetToolTip(this.inplaceRB, "Renames images in same dir, not into 'xxxxRen' dir");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip12 = new ToolTip();
			toolTip12.AutoPopDelay = 5000;
			toolTip12.InitialDelay = 100;
			toolTip12.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip12.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip12.SetToolTip(this.sepXRB, "Replaces space in filenames with char X");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip13 = new ToolTip();
			toolTip13.AutoPopDelay = 5000;
			toolTip13.InitialDelay = 100;
			toolTip13.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip13.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip13.SetToolTip(this.nosepRB, "Removes spaces in filenames");

			//
			// This seems to be the only valid way to get a different delay time
			//
			
			ToolTip toolTip18 = new ToolTip();
			toolTip18.AutoPopDelay = 5000;
			toolTip18.InitialDelay = 100;
			toolTip18.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip18.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip18.SetToolTip(this.logmsgsCB, "Log all messages to file");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip19 = new ToolTip();
			toolTip19.AutoPopDelay = 5000;
			toolTip19.InitialDelay = 100;
			toolTip19.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip19.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip19.SetToolTip(this.quietCB, "Suppress most non-error messages");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip20 = new ToolTip();
			toolTip20.AutoPopDelay = 5000;
			toolTip20.InitialDelay = 100;
			toolTip20.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip20.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip20.SetToolTip(this.configCB, "Use section [xxx] from Goodinfo.cfg");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip21 = new ToolTip();
			toolTip21.AutoPopDelay = 5000;
			toolTip21.InitialDelay = 100;
			toolTip21.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip21.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip21.SetToolTip(this.deepCB, "Adds more detail to SCAN command");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip23 = new ToolTip();
			toolTip23.AutoPopDelay = 5000;
			toolTip23.InitialDelay = 100;
			toolTip23.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip23.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip23.SetToolTip(this.changesnewRB, "Log rename/move operations that change a filename (- reverses)");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip24 = new ToolTip();
			toolTip24.AutoPopDelay = 5000;
			toolTip24.InitialDelay = 100;
			toolTip24.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip24.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip24.SetToolTip(this.changesRB, "Log rename/move operations (- reverses)");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip25 = new ToolTip();
			toolTip25.AutoPopDelay = 5000;
			toolTip25.InitialDelay = 100;
			toolTip25.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip25.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip25.SetToolTip(this.force63RB, "Force all filenames into Joliet CD format");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip22 = new ToolTip();
			toolTip22.AutoPopDelay = 5000;
			toolTip22.InitialDelay = 100;
			toolTip22.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip22.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip22.SetToolTip(this.forcexboxRB, "Force all filenames into XBOX FATX format");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip30 = new ToolTip();
			toolTip30.AutoPopDelay = 5000;
			toolTip30.InitialDelay = 100;
			toolTip30.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip30.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip30.SetToolTip(this.nodbCB, "Don't use or update Good*.db file");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip32 = new ToolTip();
			toolTip32.AutoPopDelay = 5000;
			toolTip32.InitialDelay = 100;
			toolTip32.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip32.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip32.SetToolTip(this.button2, "Clear all arguments");

			toolTip26.AutoPopDelay = 5000;
			toolTip26.InitialDelay = 100;
			toolTip26.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip26.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip26.SetToolTip(this.button1, "Start execution of selected goodtool");

			//
			// This seems to be the only valid way to get a different delay time
			//
			toolTip27.AutoPopDelay = 5000;
			toolTip27.InitialDelay = 100;
			toolTip27.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip27.ShowAlways = true;

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip28 = new ToolTip();
			toolTip28.AutoPopDelay = 5000;
			toolTip28.InitialDelay = 100;
			toolTip28.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip28.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip28.SetToolTip(this.batchRB, "Select multiple dirs to scan. Your rom path in GoodGUI.ini is always included.");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip29 = new ToolTip();
			toolTip29.AutoPopDelay = 5000;
			toolTip29.InitialDelay = 100;
			toolTip29.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip29.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip29.SetToolTip(this.sysRB, "Scan multiple systems using the selected args.");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip34 = new ToolTip();
			toolTip34.AutoPopDelay = 5000;
			toolTip34.InitialDelay = 100;
			toolTip34.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip34.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip34.SetToolTip(this.txtMove, 
				"Move all *.txt files to 'txt Directory' specified in GoodGUI.ini\n*WARNING* If txt file to move already exists in 'txt Directory' that file will automatically be overwritten.");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip35 = new ToolTip();
			toolTip35.AutoPopDelay = 5000;
			toolTip35.InitialDelay = 100;
			toolTip35.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip35.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip35.SetToolTip(this.forceDC, "Force all filenames into Dreamcast format");

			//
			// This seems to be the only valid way to get a different delay time
			//
			ToolTip toolTip36 = new ToolTip();
			toolTip36.AutoPopDelay = 5000;
			toolTip36.InitialDelay = 100;
			toolTip36.ReshowDelay = 100;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip36.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip36.SetToolTip(this.otherTxtBox, "Enter unknown arguments");

			// At start only panel2's operation choices are visible; the option panels appear when
			// an operation radio button is picked, and convertRB appears only for systems that
			// offer a convert step.
			panel3.Hide();
			panel4.Hide();
			panel5.Hide();
			panel6.Hide();
			panel8.Hide();
			panel9.Hide();
			panel10.Hide();
			convertRB.Hide();

			// Set up DataGrid...
			myTable = new DataTable("table");

			// PaintHandler is hooked to all eight column styles, so every cell gets the same
			// background brush.
			this.formattedTextBoxColumn1.PaintHandle += 
				new CellPaint(this.PaintHandler);
			this.formattedTextBoxColumn2.PaintHandle += 
				new CellPaint(this.PaintHandler);
			this.formattedTextBoxColumn3.PaintHandle += 
				new CellPaint(this.PaintHandler);
			this.formattedTextBoxColumn4.PaintHandle += 
				new CellPaint(this.PaintHandler);
			this.formattedTextBoxColumn5.PaintHandle += 
				new CellPaint(this.PaintHandler);
			this.formattedTextBoxColumn6.PaintHandle += 
				new CellPaint(this.PaintHandler);
			this.formattedTextBoxColumn7.PaintHandle += 
				new CellPaint(this.PaintHandler);
			this.formattedTextBoxColumn8.PaintHandle += 
				new CellPaint(this.PaintHandler);

			// Added in the same order as the row array slots in loadData, which fills rows by
			// position.
			myTable.Columns.Add(col1);
			myTable.Columns.Add(col2);
			myTable.Columns.Add(col3);
			myTable.Columns.Add(col4);
			myTable.Columns.Add(col5);
			myTable.Columns.Add(col6);
			myTable.Columns.Add(col7);
			myTable.Columns.Add(col8);

			ds = new DataSet();
			ds.Tables.Add(myTable);

			// The member name "table" matches both the DataTable's name and
			// customStylesCollection1.MappingName, which is what ties the column styles to this
			// data.
			customDataGrid1.SetDataBinding(ds, "table");

			// These must exist before getRomPaths and every worker-thread method, all of which
			// call Invoke with them.
			ubd = new updateButtonDelegate(updateButton);
			uct = new updateControlTextDelegate(updateControlText);
			gct = new getControlTextDelegate(getControlText);
            
			// When the ini is missing only a message is shown here; Form1_Load_1 repeats the check
			// and exits the application.
			if(System.IO.File.Exists(Application.StartupPath + "\\GoodGUI.ini"))
			{
				getRomPaths(false);
				comboBox3.Items.AddRange(getKeys());
				if(checkVer == true)
				{
					getVersionDelegate getVersionDel = new getVersionDelegate(getVersion);
					// Runs getVersion on a pool thread so the web request does not hold up the
					// form's startup; no callback is used.
					getVersionDel.BeginInvoke(null,null);
				}
			}
			else
			{
				MessageBox.Show("GoodGUI.ini Not Found\r\nClosing GoodGUI now.", "Error",System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's component container is released; then the base form cleans up.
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.configCB = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.otherTxtBox = new System.Windows.Forms.TextBox();
			this.unknownArgsRB = new System.Windows.Forms.RadioButton();
			this.scanRB = new System.Windows.Forms.RadioButton();
			this.renameRB = new System.Windows.Forms.RadioButton();
			this.scannewRB = new System.Windows.Forms.RadioButton();
			this.listRB = new System.Windows.Forms.RadioButton();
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
			this.nodbCB = new System.Windows.Forms.CheckBox();
			this.panel6 = new System.Windows.Forms.Panel();
			this.changesnewRB = new System.Windows.Forms.RadioButton();
			this.changesRB = new System.Windows.Forms.RadioButton();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.panel9 = new System.Windows.Forms.Panel();
			this.forceDC = new System.Windows.Forms.RadioButton();
			this.force63RB = new System.Windows.Forms.RadioButton();
			this.forcexboxRB = new System.Windows.Forms.RadioButton();
			this.panel10 = new System.Windows.Forms.Panel();
			this.txtMove = new System.Windows.Forms.CheckBox();
			this.batchRB = new System.Windows.Forms.RadioButton();
			this.sysRB = new System.Windows.Forms.RadioButton();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.MainMenuItem = new System.Windows.Forms.MenuItem();
			this.Configuration = new System.Windows.Forms.MenuItem();
			this.Exit = new System.Windows.Forms.MenuItem();
			this.View = new System.Windows.Forms.MenuItem();
			this.MissList = new System.Windows.Forms.MenuItem();
			this.HaveList = new System.Windows.Forms.MenuItem();
			this.ViewIni = new System.Windows.Forms.MenuItem();
			this.ViewCfg = new System.Windows.Forms.MenuItem();
			this.OpenRomDirectory = new System.Windows.Forms.MenuItem();
			this.PreviewAllRoms = new System.Windows.Forms.MenuItem();
			this.RomSummary = new System.Windows.Forms.MenuItem();
			this.Tools = new System.Windows.Forms.MenuItem();
			this.TxtToQueue = new System.Windows.Forms.MenuItem();
			this.CompareMissList = new System.Windows.Forms.MenuItem();
			this.FilesTxtToDir = new System.Windows.Forms.MenuItem();
			this.DeleteLists = new System.Windows.Forms.MenuItem();
			this.DeleteRoms = new System.Windows.Forms.MenuItem();
			this.CfgSwipe = new System.Windows.Forms.MenuItem();
			this.RenToRoot = new System.Windows.Forms.MenuItem();
			this.HelpMenu = new System.Windows.Forms.MenuItem();
			this.AboutMenu = new System.Windows.Forms.MenuItem();
			this.UpdateCheck = new System.Windows.Forms.MenuItem();
			this.HelpFileOpen = new System.Windows.Forms.MenuItem();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.customDataGrid1 = new CustomDataGrid();
			this.customStylesCollection1 = new CustomStylesCollection();
			this.formattedTextBoxColumn1 = new FormattedTextBoxColumn();
			this.formattedTextBoxColumn2 = new FormattedTextBoxColumn();
			this.formattedTextBoxColumn3 = new FormattedTextBoxColumn();
			this.formattedTextBoxColumn4 = new FormattedTextBoxColumn();
			this.formattedTextBoxColumn5 = new FormattedTextBoxColumn();
			this.formattedTextBoxColumn6 = new FormattedTextBoxColumn();
			this.formattedTextBoxColumn7 = new FormattedTextBoxColumn();
			this.formattedTextBoxColumn8 = new FormattedTextBoxColumn();
			this.panel1.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.customDataGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(0, 8);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(442, 280);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "";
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
			this.panel1.Controls.Add(this.panel8);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.panel5);
			this.panel1.Controls.Add(this.panel6);
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.panel9);
			this.panel1.Controls.Add(this.panel10);
			this.panel1.Location = new System.Drawing.Point(448, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(272, 248);
			this.panel1.TabIndex = 6;
			// 
			// panel8
			// 
			this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel8.Controls.Add(this.comboBox3);
			this.panel8.Controls.Add(this.configCB);
			this.panel8.Location = new System.Drawing.Point(96, 200);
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
			this.panel2.Controls.Add(this.otherTxtBox);
			this.panel2.Controls.Add(this.unknownArgsRB);
			this.panel2.Controls.Add(this.scanRB);
			this.panel2.Controls.Add(this.renameRB);
			this.panel2.Controls.Add(this.scannewRB);
			this.panel2.Controls.Add(this.listRB);
			this.panel2.Controls.Add(this.moveRB);
			this.panel2.Controls.Add(this.comboBox2);
			this.panel2.Controls.Add(this.auditRB);
			this.panel2.Controls.Add(this.convertRB);
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(96, 247);
			this.panel2.TabIndex = 9;
			// 
			// otherTxtBox
			// 
			this.otherTxtBox.Enabled = false;
			this.otherTxtBox.Location = new System.Drawing.Point(26, 154);
			this.otherTxtBox.Name = "otherTxtBox";
			this.otherTxtBox.Size = new System.Drawing.Size(67, 20);
			this.otherTxtBox.TabIndex = 8;
			this.otherTxtBox.Text = "";
			this.otherTxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.otherTxtBox_KeyUp);
			// 
			// unknownArgsRB
			// 
			this.unknownArgsRB.Location = new System.Drawing.Point(8, 152);
			this.unknownArgsRB.Name = "unknownArgsRB";
			this.unknownArgsRB.Size = new System.Drawing.Size(15, 24);
			this.unknownArgsRB.TabIndex = 19;
			this.unknownArgsRB.CheckedChanged += new System.EventHandler(this.unknownArgsRB_CheckedChanged);
			// 
			// scanRB
			// 
			this.scanRB.ForeColor = System.Drawing.Color.Blue;
			this.scanRB.Location = new System.Drawing.Point(8, 56);
			this.scanRB.Name = "scanRB";
			this.scanRB.Size = new System.Drawing.Size(72, 24);
			this.scanRB.TabIndex = 1;
			this.scanRB.Text = "scan";
			this.scanRB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.scanRB_MouseDown);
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
			this.scannewRB.ForeColor = System.Drawing.Color.Blue;
			this.scannewRB.Location = new System.Drawing.Point(8, 80);
			this.scannewRB.Name = "scannewRB";
			this.scannewRB.Size = new System.Drawing.Size(80, 24);
			this.scannewRB.TabIndex = 12;
			this.scannewRB.Text = "scannew";
			this.scannewRB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.scannewRB_MouseDown);
			this.scannewRB.CheckedChanged += new System.EventHandler(this.scanRB_CheckedChanged);
			// 
			// listRB
			// 
			this.listRB.ForeColor = System.Drawing.Color.Blue;
			this.listRB.Location = new System.Drawing.Point(8, 104);
			this.listRB.Name = "listRB";
			this.listRB.Size = new System.Drawing.Size(80, 24);
			this.listRB.TabIndex = 14;
			this.listRB.Text = "list";
			this.listRB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listRB_MouseDown);
			this.listRB.CheckedChanged += new System.EventHandler(this.listRB_CheckedChanged);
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
			this.comboBox2.Location = new System.Drawing.Point(63, 128);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(32, 21);
			this.comboBox2.TabIndex = 7;
			this.comboBox2.Text = "1";
			// 
			// auditRB
			// 
			this.auditRB.Location = new System.Drawing.Point(8, 128);
			this.auditRB.Name = "auditRB";
			this.auditRB.Size = new System.Drawing.Size(56, 24);
			this.auditRB.TabIndex = 17;
			this.auditRB.Text = "audit";
			this.auditRB.MouseEnter += new System.EventHandler(this.auditRB_MouseEnter);
			this.auditRB.CheckedChanged += new System.EventHandler(this.listRB_CheckedChanged);
			// 
			// convertRB
			// 
			this.convertRB.Location = new System.Drawing.Point(8, 176);
			this.convertRB.Name = "convertRB";
			this.convertRB.Size = new System.Drawing.Size(88, 24);
			this.convertRB.TabIndex = 8;
			this.convertRB.Text = "convert";
			this.convertRB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.convertRB_MouseDown);
			this.convertRB.CheckedChanged += new System.EventHandler(this.listRB_CheckedChanged);
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.dirsRB);
			this.panel3.Controls.Add(this.inplaceRB);
			this.panel3.Location = new System.Drawing.Point(96, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(80, 56);
			this.panel3.TabIndex = 10;
			// 
			// dirsRB
			// 
			this.dirsRB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dirsRB.Location = new System.Drawing.Point(8, 8);
			this.dirsRB.Name = "dirsRB";
			this.dirsRB.Size = new System.Drawing.Size(72, 24);
			this.dirsRB.TabIndex = 11;
			this.dirsRB.Text = "dirs";
			this.dirsRB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dirsRB_MouseDown);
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
			this.panel4.Controls.Add(this.nosepRB);
			this.panel4.Controls.Add(this.sepXRB);
			this.panel4.Controls.Add(this.sepChar);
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
			this.panel5.Controls.Add(this.quietCB);
			this.panel5.Controls.Add(this.logmsgsCB);
			this.panel5.Controls.Add(this.deepCB);
			this.panel5.Controls.Add(this.nodbCB);
			this.panel5.Location = new System.Drawing.Point(96, 104);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(80, 96);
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
			this.deepCB.Location = new System.Drawing.Point(8, 72);
			this.deepCB.Name = "deepCB";
			this.deepCB.Size = new System.Drawing.Size(72, 24);
			this.deepCB.TabIndex = 44;
			this.deepCB.Text = "deep";
			// 
			// nodbCB
			// 
			this.nodbCB.Location = new System.Drawing.Point(8, 48);
			this.nodbCB.Name = "nodbCB";
			this.nodbCB.Size = new System.Drawing.Size(72, 24);
			this.nodbCB.TabIndex = 7;
			this.nodbCB.Text = "nodb";
			// 
			// panel6
			// 
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Controls.Add(this.changesnewRB);
			this.panel6.Controls.Add(this.changesRB);
			this.panel6.Location = new System.Drawing.Point(176, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(96, 56);
			this.panel6.TabIndex = 9;
			// 
			// changesnewRB
			// 
			this.changesnewRB.ForeColor = System.Drawing.Color.Blue;
			this.changesnewRB.Location = new System.Drawing.Point(8, 32);
			this.changesnewRB.Name = "changesnewRB";
			this.changesnewRB.Size = new System.Drawing.Size(94, 24);
			this.changesnewRB.TabIndex = 10;
			this.changesnewRB.Text = "changesnew";
			this.changesnewRB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.changesnewRB_MouseDown);
			// 
			// changesRB
			// 
			this.changesRB.ForeColor = System.Drawing.Color.Blue;
			this.changesRB.Location = new System.Drawing.Point(8, 8);
			this.changesRB.Name = "changesRB";
			this.changesRB.Size = new System.Drawing.Size(88, 24);
			this.changesRB.TabIndex = 9;
			this.changesRB.Text = "changes";
			this.changesRB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.changesRB_MouseDown);
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.OldLace;
			this.button2.Location = new System.Drawing.Point(96, 224);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(80, 24);
			this.button2.TabIndex = 9;
			this.button2.Text = "Clear";
			this.button2.UseVisualStyleBackColor = false;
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
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// panel9
			// 
			this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel9.Controls.Add(this.forceDC);
			this.panel9.Controls.Add(this.force63RB);
			this.panel9.Controls.Add(this.forcexboxRB);
			this.panel9.Location = new System.Drawing.Point(176, 56);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(96, 73);
			this.panel9.TabIndex = 9;
			// 
			// forceDC
			// 
			this.forceDC.Location = new System.Drawing.Point(8, 44);
			this.forceDC.Name = "forceDC";
			this.forceDC.Size = new System.Drawing.Size(72, 24);
			this.forceDC.TabIndex = 9;
			this.forceDC.Text = "forceDC";
			// 
			// force63RB
			// 
			this.force63RB.Location = new System.Drawing.Point(8, 3);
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
			// panel10
			// 
			this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel10.Controls.Add(this.txtMove);
			this.panel10.Controls.Add(this.batchRB);
			this.panel10.Controls.Add(this.sysRB);
			this.panel10.Location = new System.Drawing.Point(176, 129);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(96, 71);
			this.panel10.TabIndex = 53;
			// 
			// txtMove
			// 
			this.txtMove.Location = new System.Drawing.Point(8, 46);
			this.txtMove.Name = "txtMove";
			this.txtMove.Size = new System.Drawing.Size(72, 24);
			this.txtMove.TabIndex = 45;
			this.txtMove.Text = "Move txt";
			// 
			// batchRB
			// 
			this.batchRB.Location = new System.Drawing.Point(8, 3);
			this.batchRB.Name = "batchRB";
			this.batchRB.Size = new System.Drawing.Size(72, 20);
			this.batchRB.TabIndex = 9;
			this.batchRB.Text = "multi dir";
			// 
			// sysRB
			// 
			this.sysRB.Location = new System.Drawing.Point(8, 23);
			this.sysRB.Name = "sysRB";
			this.sysRB.Size = new System.Drawing.Size(72, 24);
			this.sysRB.TabIndex = 10;
			this.sysRB.Text = "multi sys";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.MainMenuItem,
																					  this.View,
																					  this.Tools,
																					  this.HelpMenu});
			// 
			// MainMenuItem
			// 
			this.MainMenuItem.Index = 0;
			this.MainMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.Configuration,
																				   this.Exit});
			this.MainMenuItem.Text = "Main";
			// 
			// Configuration
			// 
			this.Configuration.Index = 0;
			this.Configuration.Text = "Config";
			this.Configuration.Click += new System.EventHandler(this.Configuration_Click);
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
																				 this.HaveList,
																				 this.MissList,
																				 this.ViewIni,
																				 this.ViewCfg,
																				 this.OpenRomDirectory,
																				 this.PreviewAllRoms,
																				 this.RomSummary});
			this.View.Text = "View";
			// 
			// MissList
			// 
			this.MissList.Index = 1;
			this.MissList.Text = "*Miss List";
			this.MissList.Click += new System.EventHandler(this.MissList_Click);
			// 
			// HaveList
			// 
			this.HaveList.Index = 0;
			this.HaveList.Text = "*Have List";
			this.HaveList.Click += new System.EventHandler(this.HaveList_Click);
			// 
			// ViewIni
			// 
			this.ViewIni.Index = 2;
			this.ViewIni.Text = "GoodGUI.ini";
			this.ViewIni.Click += new System.EventHandler(this.ViewIni_Click);
			// 
			// ViewCfg
			// 
			this.ViewCfg.Index = 3;
			this.ViewCfg.Text = "Goodinfo.cfg";
			this.ViewCfg.Click += new System.EventHandler(this.ViewCfg_Click);
			// 
			// OpenRomDirectory
			// 
			this.OpenRomDirectory.Index = 4;
			this.OpenRomDirectory.Text = "Open Rom Directory";
			this.OpenRomDirectory.Click += new System.EventHandler(this.OpenRomDirectory_Click);
			// 
			// PreviewAllRoms
			// 
			this.PreviewAllRoms.Index = 5;
			this.PreviewAllRoms.Text = "Preview Available Roms ";
			this.PreviewAllRoms.Click += new System.EventHandler(this.PreviewAllRoms_Click);
			// 
			// RomSummary
			// 
			this.RomSummary.Index = 6;
			this.RomSummary.Text = "Rom Collection Summary";
			this.RomSummary.Click += new System.EventHandler(this.RomSummary_Click);
			// 
			// Tools
			// 
			this.Tools.Index = 2;
			this.Tools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				  this.TxtToQueue,
																				  this.CompareMissList,
																				  this.FilesTxtToDir,
																				  this.DeleteLists,
																				  this.DeleteRoms,
																				  this.CfgSwipe,
																				  this.RenToRoot});
			this.Tools.Text = "Tools";
			// 
			// TxtToQueue
			// 
			this.TxtToQueue.Index = 0;
			this.TxtToQueue.Text = "*.txt to FTP Queue File";
			this.TxtToQueue.Click += new System.EventHandler(this.TxtToQueue_Click);
			// 
			// CompareMissList
			// 
			this.CompareMissList.Index = 1;
			this.CompareMissList.Text = "Compare Miss Lists";
			this.CompareMissList.Click += new System.EventHandler(this.CompareMissList_Click);
			// 
			// FilesTxtToDir
			// 
			this.FilesTxtToDir.Index = 2;
			this.FilesTxtToDir.Text = "Copy Files From *.txt to a Directory";
			this.FilesTxtToDir.Click += new System.EventHandler(this.FilesTxtToDir_Click);
			// 
			// DeleteLists
			// 
			this.DeleteLists.Index = 3;
			this.DeleteLists.Text = "Delete Lists and db Files";
			this.DeleteLists.Click += new System.EventHandler(this.DeleteLists_Click);
			// 
			// DeleteRoms
			// 
			this.DeleteRoms.Index = 4;
			this.DeleteRoms.Text = "Delete Specified Roms";
			this.DeleteRoms.Click += new System.EventHandler(this.DeleteRoms_Click);
			// 
			// CfgSwipe
			// 
			this.CfgSwipe.Index = 5;
			this.CfgSwipe.Text = "Goodinfo.cfg Swipe";
			this.CfgSwipe.Click += new System.EventHandler(this.CfgSwipe_Click);
			// 
			// RenToRoot
			// 
			this.RenToRoot.Index = 6;
			this.RenToRoot.Text = "Move Files From *Ren To Root";
			this.RenToRoot.Click += new System.EventHandler(this.RenToRoot_Click);
			// 
			// HelpMenu
			// 
			this.HelpMenu.Index = 3;
			this.HelpMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.AboutMenu,
																					 this.UpdateCheck,
																					 this.HelpFileOpen});
			this.HelpMenu.Text = "Help";
			// 
			// AboutMenu
			// 
			this.AboutMenu.Index = 0;
			this.AboutMenu.Text = "About";
			this.AboutMenu.Click += new System.EventHandler(this.AboutMenu_Click);
			// 
			// UpdateCheck
			// 
			this.UpdateCheck.Index = 1;
			this.UpdateCheck.Text = "Check For Updates";
			this.UpdateCheck.Click += new System.EventHandler(this.UpdateCheck_Click);
			// 
			// HelpFileOpen
			// 
			this.HelpFileOpen.Index = 2;
			this.HelpFileOpen.Text = "Help";
			this.HelpFileOpen.Click += new System.EventHandler(this.HelpFileOpen_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox1.Location = new System.Drawing.Point(383, 16);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(0, 0);
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			// 
			// customDataGrid1
			// 
			this.customDataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.customDataGrid1.CaptionText = "Rom Collection Summary";
			this.customDataGrid1.DataMember = "";
			this.customDataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.customDataGrid1.Location = new System.Drawing.Point(0, 296);
			this.customDataGrid1.Name = "customDataGrid1";
			this.customDataGrid1.SelectionForeColor = System.Drawing.Color.White;
			this.customDataGrid1.Size = new System.Drawing.Size(720, 214);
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
			this.formattedTextBoxColumn1._handle = null;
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
			this.formattedTextBoxColumn2._handle = null;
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
			this.formattedTextBoxColumn3._handle = null;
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
			this.formattedTextBoxColumn4._handle = null;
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
			this.formattedTextBoxColumn5._handle = null;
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
			this.formattedTextBoxColumn6._handle = null;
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
			this.formattedTextBoxColumn7._handle = null;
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
			this.formattedTextBoxColumn8._handle = null;
			this.formattedTextBoxColumn8.Format = "";
			this.formattedTextBoxColumn8.FormatInfo = null;
			this.formattedTextBoxColumn8.HeaderText = "Rom Path";
			this.formattedTextBoxColumn8.MappingName = "column8";
			this.formattedTextBoxColumn8.NullText = "";
			this.formattedTextBoxColumn8.PaintHandle = null;
			this.formattedTextBoxColumn8.ReadOnly = true;
			this.formattedTextBoxColumn8.Width = 196;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(720, 509);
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
			this.panel1.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.customDataGrid1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Starts the message loop with the main form; the STAThread attribute gives the UI
			// thread the apartment that Windows Forms needs.
			Application.Run(new Form1());
		}

		/// <summary>
		/// Builds the tool's argument string from the checked controls, starting with one space:
		/// first panel2's operation, then the option panels in panel1's child order, then the
		/// config section. Ticking rename, inplace, sepX with "_" and quiet gives " rename inplace
		/// sep_ quiet ". It returns the "argError" sentinel after a message when nothing is
		/// selected. It runs on the UI thread from button1_Click and on a worker thread from Go.
		/// </summary>
		private string getArgs()
		{
			string arg = " ";

			Panel thisP;

			CheckBox cb;
			RadioButton rb;

			ArrayList PanelList = new ArrayList();

			//look for checked radiobuttons/checkboxes and save to arg
			foreach(Control c in panel1.Controls)
			{
				if(c is Panel)
				{
					thisP = (Panel)c;
					// panel2 is read separately below, panel8 holds the config pair added at the
					// end, and panel10 holds multi-dir, multi-sys and Move txt, which steer this
					// program and are never passed to the tool.
					if(thisP.Name != "panel2" && thisP.Name != "panel8" && thisP.Name != "panel10")
						PanelList.Add(thisP);
				}
			}

			foreach(Control c in panel2.Controls)
			{
				if(c is RadioButton)
				{
					// auditRB gets comboBox2's level glued on: "audit" plus "3" gives "audit3 ".
					if(!c.Equals(auditRB))
					{
						rb = (RadioButton)c;
						if(rb.Checked == true && rb.Equals(unknownArgsRB))
						{
							// The free-text arguments are appended as typed, with a space after
							// them unless the box is empty.
							arg += otherTxtBox.Text + (otherTxtBox.Text.Length > 0 ? " " : "");
						}
						else if(rb.Checked == true)
						{
							// The caption is read through gct because it may be a right-click
							// variant such as "scand" or "changes-", and this method can run off
							// the UI thread.
							arg += (string)Invoke(gct,new object[]{rb}) + " ";
						}
					}
					else
					{
						rb = (RadioButton)c;
						if(rb.Checked == true)
						{
							arg += (string)Invoke(gct,new object[]{rb}) + 
								(string)Invoke(gct,new object[]{comboBox2}) + " ";
						}
					}
				}
			}

			foreach(Panel p in PanelList)
			{
				foreach(Control c in p.Controls)
				{
					if(c is RadioButton)
					{
						rb = (RadioButton)c;
						if(rb.Checked == true && rb.Equals(sepXRB))
						{
							// The "X" in the caption is replaced by the one character typed in
							// sepChar (MaxLength 1): "_" gives "sep_ "; an empty box gives "sep ".
							arg += rb.Text.Replace("X","") + sepChar.Text + " ";
						}
						else if(rb.Checked == true)
						{
							arg += rb.Text + " ";
						}
					}
					else if(c is CheckBox)
					{
						cb = (CheckBox)c;
						if(cb.Checked == true)
						{
							arg += cb.Text + " ";
						}
					}
				}
			}

			if(configCB.Checked == true)
			{
				// Appends "config" and the chosen key, then strips every bracket from the whole
				// string, so "config [ABC]" becomes "config ABC"; brackets typed into the
				// free-text box are removed as well.
				arg += (string)Invoke(gct,new object[]{configCB}) + " " + 
					   (string)Invoke(gct,new object[]{comboBox3});
				arg = arg.Replace("[","").Replace("]","");
			}

			// With the free-text option checked even a bare " " is returned; Go then opens the
			// tool in its own console window instead of capturing output.
			if(unknownArgsRB.Checked == true)
			{
				return arg;
			}
			else if(arg == " ")
			{
				MessageBox.Show("Must select at least 1 argument","Argument Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Callers compare against this exact text to abandon the run.
				return "argError";
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Target of gct; reached through Invoke so a worker thread reads Text on the control's own
		/// thread.
		/// </summary>
		private string getControlText(Control c)
		{
			return c.Text;
		}

		/// <summary>
		/// Get the filename for a given key
		/// </summary>
		public string getFileName(string key)
		{
			// The SortedList indexer yields null for an unknown key, so ToString then throws;
			// callers must pass a key taken from the lists.
			return fileName[key].ToString();
		}

		/// <summary>
		/// Reverse lookup: Values enumerate in key order, so the position of the first matching
		/// value is also the index of its key for GetKey. Returns the text "No Key Found" when
		/// nothing matches.
		/// </summary>
		private string getFileNameKey(string name)
		{
			ICollection myCol = fileName.Values;
			byte i = 0;
			foreach (string s in myCol)
			{
				if(s == name)
					return (string)fileName.GetKey(i);
				i++;
			}
			return "No Key Found";
		}

		/// <summary>
		/// Returns all the system keys.
		/// </summary>
		private string[] getKeys()
		{
			// Copies the keys in their sorted order into an array; it feeds comboBox3 and several
			// tool dialogs.
			string[] s;
			ICollection c = systemName.Keys;
			byte i = 0;
			s = new string[c.Count];
			foreach (string st in c)
			{
				s[i] = st;
				i++;
			}
			return s;
		}

		/// <summary>
		/// Get the rom directory for a given key
		/// </summary>
		private string getRomDir(string key)
		{
			return romDir[key].ToString();
		}

		/// <summary>
		/// Same reverse lookup as getFileNameKey, over the rom folders.
		/// </summary>
		private string getRomDirKey(string dir)
		{
			ICollection myCol = romDir.Values;
			byte i = 0;
			foreach (string s in myCol)
			{
				if(s == dir)
					return (string)romDir.GetKey(i);
				i++;
			}
			return "No Key Found";
		}

		/// <summary>
		/// Parses GoodGUI.ini line by line by prefix: "Good*.exe", "txt Directory", "Load", "Same"
		/// and "Check" set settings; in a system block a "[" line gives the key and name, a "Rom"
		/// line the folder and a "File" line the tool. When three such lines have been counted the
		/// system is stored, and it becomes selectable only if its tool file and folder exist. The
		/// "Same" and "Good*.exe" lines must come before the system blocks, because their values
		/// are used when each block completes. With refresh true all lists and the combo are
		/// cleared first.
		/// </summary>
		private void getRomPaths(bool refresh)
		{
			StreamReader sr = null;
			try
			{
				if(refresh == true)
				{
					// The combo caption is put back to "Select System", which other methods use as
					// the "nothing chosen" marker.
					comboBox1.Items.Clear();
					Invoke(uct, new object[]{comboBox1,"Select System"});
					systemName.Clear();
					romDir.Clear();
					fileName.Clear();
					activeSystems.Clear();
				}

				//3 places for each system must exist. 0 = system name, 1 = rom path, 2 = Good*.exe - system.exe
				String[] places = new String[3];
				String key = "";

				byte check = 0;

				if(System.IO.File.Exists(Application.StartupPath + "\\GoodGUI.ini"))
				{
					String line = "";
					String[] s;

					sr = new StreamReader(Application.StartupPath + "\\GoodGUI.ini");
					while(sr.Peek() >= 0)
					{
						line = sr.ReadLine();

						if(line.StartsWith("Good*.exe") == true)
						{
							// Takes the text after the first '=', trimmed: "Good*.exe = C:\Tools"
							// gives "C:\Tools". With no '=' IndexOf is -1 and the whole line is
							// kept.
							goodExeDir = line.Substring(line.IndexOf("=")+1).Trim();
						}
						else if(line.StartsWith("txt Directory") == true)
						{
							txtDir = line.Substring(line.IndexOf("=")+1).Trim();
							
							// The Move txt box starts ticked only when the configured folder
							// exists.
							if(System.IO.Directory.Exists(txtDir))
								txtMove.Checked = true;
							else
								txtMove.Checked = false;
						}
						else if(line.StartsWith("Load") == true)
						{
							// Convert.ToBoolean accepts "true" or "false" in any case and throws
							// otherwise; the catch below then shows the error and the rest of the
							// file is not read.
							loadSum = Convert.ToBoolean(line.Substring(line.IndexOf("=")+1).Trim());
						}
						else if(line.StartsWith("Same") == true)
						{
							// Only exactly "true" or "True" counts; any other value, "TRUE"
							// included, means false.
							if(line.Substring(line.IndexOf("=")+1).Trim() == "true" || 
								line.Substring(line.IndexOf("=")+1).Trim() == "True" )
							{
								sameAsRomDir = true;
							}
							else
								sameAsRomDir = false;
						}
						else if(line.StartsWith("Check") == true)
						{
							// Only the text after the first '=' decides checkVer, and it must be
							// exactly "true" or "True".
							if(line.Substring(line.IndexOf("=")+1).Trim() == "true" || 
								line.Substring(line.IndexOf("=")+1).Trim() == "True" )
							{
								checkVer = true;
							}
							else
								checkVer = false;
						}
						else if(!(line.StartsWith("Good*")) && line != null && line.Length != 0)
						{
							if(line.StartsWith("Rom") == true)
							{
								places[1] = line.Substring(line.IndexOf("=")+1).Trim();
								check++;
							}

							if(line.StartsWith("[") == true)
							{
								s = line.Split(new char[]{'='});
								// The key is the text before '=', brackets included: "[ABC] = Some
								// Name" gives key "[ABC]" and name "Some Name".
								key = s[0].Trim();
								places[0] = line.Substring(line.IndexOf("=")+1).Trim();
								check++;
							}

							if(line.StartsWith("File") == true)
							{
								places[2] = line.Substring(line.IndexOf("=")+1).Trim();
								check++;
							}

							// A tool value not starting with "Good" is taken as a full path and
							// checked as it stands.
							if(check == 3 && places[2].StartsWith("Good") == false)
							{
								// SortedList.Add throws on a repeated key, which lands in the
								// catch and stops the read.
								systemName.Add(key, places[0]);
								romDir.Add(key, places[1]);
								fileName.Add(key, places[2]);
								if(System.IO.File.Exists(places[2]) && System.IO.Directory.Exists(places[1]))
								{
									// The combo item is the key, a space and the name; other
									// methods split the selection on whitespace and take the first
									// part to get the key back.
									comboBox1.Items.Add(key + " " + places[0]);
									activeSystems.Add(key);
								}
								check = 0;
							}
							else if(check == 3 && sameAsRomDir == true)
							{
								// A bare tool name is looked for inside the system's own rom
								// folder.
								systemName.Add(key, places[0]);
								romDir.Add(key, places[1]);
								fileName.Add(key, places[2]);
								if(System.IO.File.Exists(places[1] + "\\" + places[2]) && System.IO.Directory.Exists(places[1]))
								{
									comboBox1.Items.Add(key + " " + places[0]);
									activeSystems.Add(key);
								}
								check = 0;
							}
							else if(check == 3 && sameAsRomDir == false)
							{
								// A bare tool name is looked for in the shared tools folder.
								systemName.Add(key, places[0]);
								romDir.Add(key, places[1]);
								fileName.Add(key, places[2]);
								if(System.IO.File.Exists(goodExeDir + "\\" + places[2]) && System.IO.Directory.Exists(places[1]))
								{
									comboBox1.Items.Add(key + " " + places[0]);
									activeSystems.Add(key);
								}
								check = 0;
							}
						}
					}
					sr.Close();
					
					// With per-system placement the cfg path is set when a system is selected
					// instead.
					if(sameAsRomDir == false)
						cfgFile = goodExeDir + "\\Goodinfo.cfg";
				}
				else
					Invoke(uct,new object[]{textBox1,"GoodGUI.ini Not Found"});
			}
			catch(Exception e)
			{
				if(sr != null)
					sr.Close();
				// Entries read before the failure stay in the lists.
				MessageBox.Show(e.ToString());
			}
		}

		/// <summary>
		/// Keeps the text from the last "Good" on: "C:\x\GoodABC.exe" gives "GoodABC.exe". A name
		/// without "Good" makes Substring throw.
		/// </summary>
		private string getShortFileName(string s)
		{
			return s.Substring(s.LastIndexOf("Good"));
		}

		/// <summary>
		/// Get the SystemName for a given key
		/// </summary>
		private string getSystemName(string key)
		{
			return systemName[key].ToString();
		}

		/// <summary>
		/// Get the key for a given system name
		/// </summary>
		private string getSystemNameKey(string system)
		{
			// Linear reverse lookup over names, relying on Values and keys sharing one order.
			ICollection myCol = systemName.Values;
			byte i = 0;
			foreach(string s in myCol)
			{
				if(s == system)
					return (string)systemName.GetKey(i);
				i++;
			}
			return "No Key Found";
		}

		/// <summary>
		/// Runs on a pool thread, started by button1_Click with batchRB's state. It loops once per
		/// system, either the selected one or each one picked in the BatchSystem dialog: it
		/// resolves the tool, runs it with the built arguments, shows the output, then applies the
		/// optional fixnes steps, the txt move and the multi-dir merge. When done it resets button1
		/// and the busy image through Invoke.
		/// </summary>
		private delegate void delegateGo(bool batch);
		private void Go(bool batch)
		{
			try
			{
				//Check to make sure we have selected a goodtool
				if((string)Invoke(gct,new object[]{comboBox1}) != "Select System" && getArgs() != "argError" || sysRB.Checked == true)
				{
					BatchSystem b = new BatchSystem();
					workingDelegate work = new workingDelegate(working);
					// Copies the combo items for the multi-system picker.
					ArrayList tempAL = new ArrayList(comboBox1.Items.Count);
					ArrayList extraDirs = new ArrayList();
					String rom = "";
					if(batchRB.Checked == true)
					{
						// The batch dialog, shown on the window's thread, fills extraDirs with the
						// extra folders before the loop starts.
						Invoke(new showBatchDelegate(showBatch), new object[]{extraDirs});
					}
					byte sysCount = 0;
					
					// One Process object serves every start in this call, so the Stop button can
					// always kill the current run through the field.
					myProcess = new Process();
					if(sysRB.Checked == true)
					{
						foreach(Object o in comboBox1.Items)
						{
							tempAL.Add(o.ToString());
						}
						b = new BatchSystem(tempAL);
						b.ShowDialog();
					}
					// A do-while, so a single-system run passes through the body once before the
					// loop condition is tested.
					do
					{
						// Multi sys with nothing picked in the dialog ends the run at once.
						if(sysRB.Checked == true && b.multiSys.Length < 1)
							break;
						if((string)Invoke(gct,new object[]{comboBox1}) == "Select System" && b.multiSys.Length == 0)
						{
							break;
						}
						String[] tempStr;
						if(sysRB.Checked == false)
							tempStr = ((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{' '});
						else
							tempStr = (b.multiSys[sysCount]).Split(new char[]{' '});
						if(tempStr.Length == 0)
							break;
						// rom is the folder that holds a tool given by bare name: the system's own
						// rom folder or the shared tools folder.
						if(sameAsRomDir == true)
						{
							String[] temp;
							if(sysRB.Checked == false)
								temp = ((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{' '});
							else
								temp = (b.multiSys[sysCount]).Split(new char[]{' '});
							rom = getRomDir(temp[0].Trim());
						}
						else
							rom = goodExeDir;
						if(getFileName(tempStr[0]).StartsWith("Good") == true)
							myProcessStartInfo = new ProcessStartInfo(rom + "\\" + getFileName(tempStr[0]));
						else
							myProcessStartInfo = new ProcessStartInfo(getFileName(tempStr[0]));

						// The tool runs inside the system's rom folder, so the list, scan and
						// rename output files appear there.
						myProcessStartInfo.WorkingDirectory = getRomDir(tempStr[0]);
						myProcessStartInfo.Arguments = getArgs();
						// A bare " " happens only with the free-text option and an empty box: the
						// tool is opened through the shell in a normal console window and nothing
						// is captured.
						if(unknownArgsRB.Checked == true && myProcessStartInfo.Arguments == " ")
						{
							myProcessStartInfo.RedirectStandardOutput = false;
							myProcessStartInfo.UseShellExecute = true;
							myProcessStartInfo.WindowStyle = ProcessWindowStyle.Normal;
							myProcessStartInfo.CreateNoWindow=false;
						}
						else
						{
							// The caption "fixnes Script" reaches the arguments whole; the tool
							// gets only "fixnes", and the caption text later triggers the extra
							// script steps.
							myProcessStartInfo.Arguments = myProcessStartInfo.Arguments.Replace("fixnes Script","fixnes");
							myProcessStartInfo.UseShellExecute = false;
							myProcessStartInfo.RedirectStandardOutput = true;
							myProcessStartInfo.CreateNoWindow=true;
						}
						myProcess.StartInfo = myProcessStartInfo;
						// The busy image is shown on the UI thread before the tool starts.
						Invoke(work,new object[]{"start"});
						myProcess.Start();

						//Clear the textbox
						Invoke(uct,new object[]{textBox1, ""});
						if(myProcessStartInfo.Arguments != " ")
						{
							StringBuilder tempSB = new StringBuilder();
							StreamReader process_output = myProcess.StandardOutput;

							// Lines are collected while the tool runs and the rest is drained
							// after it exits; the text box is filled once, after the tool ends.
							while(myProcess.HasExited != true)
							{
								tempSB.Append(process_output.ReadLine() + "\r\n");
							}
							tempSB.Append(process_output.ReadToEnd());
							
							Invoke(uct, new object[]{textBox1, tempSB.ToString()});

							// Closing the reader and the Process releases them; StartInfo is kept,
							// and the fixnes steps below start the same object again.
							process_output.Close();
							myProcess.Close();
						}
						else
						{
							myProcess.WaitForExit();
							myProcess.Close();
						}

						// The extra script runs only when the tool got "fixnes" and the radio
						// shows "fixnes Script": new files made by fixnes are moved to a scratch
						// subfolder, the tool renames the rest, the new files come back, the tool
						// renames again, and the duplicates from that pass are merged into the Ren
						// subfolder.
						if(myProcessStartInfo.Arguments.TrimStart().StartsWith("fixnes") && convertRB.Text == "fixnes Script" == true)
						{
							Directory.CreateDirectory(getRomDir(tempStr[0]) + "\\NESNew");
							string[] newNes = Directory.GetFiles(getRomDir(tempStr[0]),"*.new.nes");
							FileInfo fi;
							foreach( string n in newNes)
							{
								fi= new FileInfo(n);
								File.Move(n, getRomDir(tempStr[0]) + "\\NESNew\\" + fi.Name);
							}

							// The same StartInfo object is reused, so changing its Arguments here
							// changes the next Start.
							myProcessStartInfo.Arguments = "rename";
							myProcessStartInfo.RedirectStandardOutput = false;
							myProcess.Start();
							myProcess.WaitForExit();
							myProcess.Close();

							//Duplicate rename command
							string destFile = "";
							// Returns each scratch file to the rom folder, adding a numeric prefix
							// when the name is taken.
							newNes = Directory.GetFiles(getRomDir(tempStr[0])+"\\NESNew","*.*");
							foreach( string n in newNes)
							{
								fi = new FileInfo(n);
								if(File.Exists(getRomDir(tempStr[0]) + "\\" + fi.Name))
								{
									// If "a.bin" already exists, "0a.bin", "1a.bin" and so on are
									// tried until a free name is found.
									int count = 0;
									destFile = getRomDir(tempStr[0]) + "\\" + fi.Name;
									while(true)
									{
										destFile = getRomDir(tempStr[0]) + "\\" + count.ToString() + fi.Name;
										if(File.Exists(destFile) == false)
											break;
										count++;
									}
								}
								else
									destFile = getRomDir(tempStr[0]) + "\\" + fi.Name;
								File.Move(n,destFile);
							}
							Directory.Delete(getRomDir(tempStr[0]) + "\\NESNew");

							//Keep dupes from NESXXX.old
							if(Directory.Exists(getRomDir(tempStr[0]) + "\\NESDupes") && !Directory.Exists(getRomDir(tempStr[0]) + "\\NESDupes.old"))
								Directory.Move(getRomDir(tempStr[0]) + "\\NESDupes",getRomDir(tempStr[0]) + "\\NESDupes.old");
							
							//Less writing if I just reuse it
							myProcess.Start();
							myProcess.WaitForExit();
							myProcess.Close();

							//Move all dupes back to NESRen
							if(Directory.Exists(getRomDir(tempStr[0]) + "\\NESDupes"))
							{
								newNes = Directory.GetFiles(getRomDir(tempStr[0]) + "\\NESDupes", "*.*");
								foreach(string n in newNes)
								{
									fi = new FileInfo(n);
									// File.Move throws when the target exists, so a same-named
									// file in the Ren folder is deleted first.
									if(File.Exists(getRomDir(tempStr[0]) + "\\NESRen\\" + fi.Name) == true)
										File.Delete(getRomDir(tempStr[0]) + "\\NESRen\\" + fi.Name);
									File.Move(n,getRomDir(tempStr[0]) + "\\NESRen\\" + fi.Name);
								}
								Directory.Delete(getRomDir(tempStr[0]) + "\\NESDupes");
							}
							if(Directory.Exists(getRomDir(tempStr[0]) + "\\NESDupes.old"))
								Directory.Move(getRomDir(tempStr[0]) + "\\NESDupes.old",getRomDir(tempStr[0]) + "\\NESDupes");	
						}

						// Skipped in multi-dir mode, which writes its merged files straight to the
						// txt folder.
						if(txtMove.Checked == true && batch == false && Directory.Exists(txtDir))
						{
							
							string[] files = Directory.GetFiles(getRomDir(tempStr[0]), "*.txt");
							FileInfo fo;
							foreach(string f in files)
							{
								fo = new FileInfo(f);
								// Same delete-then-move as above: a txt file of the same name in
								// the txt folder is overwritten.
								if(File.Exists(txtDir + "\\" + fo.Name) == true)
									File.Delete(txtDir + "\\" + fo.Name);
								File.Move(f, txtDir + "\\" + fo.Name);
							}
						}

						// Multi-dir pass. For list-type operations it builds the full missing
						// list, subtracts every Have line from the main folder and each extra
						// folder, and writes merged Have and Miss files. For scan operations it
						// appends each extra folder's scan file to the main one.
						if(batch == true && extraDirs.Count > 0)
						{
							ArrayList alHave = new ArrayList();
							String have = "";
							String miss = "";
							String headerRepMiss = "";
							String line = "";
							String scanFile = "";

							// The extra-folder runs are not captured; each is only waited for.
							myProcessStartInfo.RedirectStandardOutput= false;
							myProcess.StartInfo = myProcessStartInfo;

							if(scanRB.Checked == false && scannewRB.Checked == false)
							{
								//before starting do a list nodb then remove have entries from missList
								// viewList runs it through myProcess and myProcessStartInfo, which are
								// put back for the extra folders' runs of the user's command.
								Process goProcess = myProcess;
								// viewList replaces myProcess and myProcessStartInfo with its own
								// "list nodb" run, so the user's run is saved here and put back
								// for the extra folders.
								ProcessStartInfo goStartInfo = myProcessStartInfo;
								viewList("fillMiss");
								myProcess = goProcess;
								myProcessStartInfo = goStartInfo;

								//Set have and miss filenames
								if(getFileName(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]).StartsWith("Good")== true)
								{
									// "GoodABC.exe" gives "ABCHave.txt" and "ABCMiss.txt"; for a
									// full path only the last segment is used.
									have = getFileName(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]).Replace("Good","").Replace(".exe","")+"Have.txt";
									miss = getFileName(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0])
										.Replace("Good","").Replace(".exe","")+"Miss.txt";

								}
								else
								{
									have = getFileName(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]);
									have = have.Substring(have.LastIndexOf("\\")+1).Replace("Good","").Replace(".exe","") + "Have.txt";
									miss = getFileName(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]);
									miss = miss.Substring(miss.LastIndexOf("\\")+1).Replace("Good","").Replace(".exe","") + "Miss.txt";
								}
								
								if(File.Exists(getRomDir(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]) + "\\" + have) == true)
								{
									//read .Have in.
									StreamReader sr = new StreamReader(getRomDir(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]) + "\\" + have);
									// The first two lines are the summary line and a blank line,
									// the same header this method writes below.
									sr.ReadLine();
									sr.ReadLine();
									while(sr.Peek() >= 0)
									{
										line = sr.ReadLine();
										if(!alHave.Contains(line))
											alHave.Add(line);
										if(missList.Contains(line))
											missList.Remove(line);
									}
									sr.Close();
								}
								//read number/known from .Miss
								StreamReader sr1 = new StreamReader(getRomDir(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]) + "\\" + miss);
								headerRepMiss = sr1.ReadLine();
								sr1.Close();
								// Keeps the tail of the Miss summary from the last "known " on, to
								// reuse in the merged headers; a header without it makes Substring
								// throw and the outer catch ends the run.
								headerRepMiss = headerRepMiss.Substring(headerRepMiss.LastIndexOf("known ")); 
							}
							else
							{
								// "GoodABC.exe" gives "ABCScan.txt".
								scanFile = getShortFileName(getFileName(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]))
									.Replace("Good","").Replace(".exe","Scan.txt");	
							}
							for(byte i=0; i < extraDirs.Count; i++)
							{
								// Stop puts the caption back to "Go", so the extra-folder loop
								// ends once the current tool has exited.
								if(button1.Text == "Go")
									break;
								// The main rom folder was already processed above.
								if(getRomDir(tempStr[0]) == extraDirs[i].ToString())
									continue;
								myProcessStartInfo.WorkingDirectory = extraDirs[i].ToString();
								Invoke(work,new object[]{"start"});
								myProcess.Start();
								myProcess.WaitForExit();
								myProcess.Close();

								if(scanRB.Checked == false && scannewRB.Checked == false)
								{
									//open "Goodx.Have.txt if exists in current directory
									if(File.Exists(((string)extraDirs[i]) + "\\" + have) == true)
									{
										StreamReader sr = new StreamReader(((string)extraDirs[i]) + "\\" + have);
										sr.ReadLine();
										sr.ReadLine();
										while(sr.Peek() >= 0)
										{
											line = sr.ReadLine();
											if(!alHave.Contains(line))
												alHave.Add(line);
											if(missList.Contains(line))
												missList.Remove(line);
										}
										sr.Close();
										
										// When GoodGUI.batch.d is true the extra folder's Have
										// file, its Dupes*.txt files and its Miss file are deleted
										// after being merged.
										if(GoodGUI.batch.d == true)
										{
											File.Delete(((string)extraDirs[i]) + "\\" + have);
											//remove <sys>Dupes*.txt from dir
											string[] files = Directory.GetFiles((string)extraDirs[i],have.Replace("Have.txt","Dupes") + "*.txt");
											foreach (string f in files)
											{
												File.Delete(f);
											}
										}
									}
									if(File.Exists(((string)extraDirs[i]) + "\\" + miss) == true && GoodGUI.batch.d == true)
									{
										File.Delete(((string)extraDirs[i]) + "\\" + miss);
									}
								}
								else if(File.Exists(((string)extraDirs[i]) + "\\" + scanFile) == true)
								{
									StreamReader sr = new StreamReader(((string)extraDirs[i]) + "\\" + scanFile);
									// The extra folder's scan output is appended to the main
									// folder's scan file.
									File.AppendAllText(getRomDir(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]) + "\\" + scanFile,
										sr.ReadToEnd());
									sr.Close();
									if(GoodGUI.batch.d == true)
									{
										if(File.Exists(((string)extraDirs[i]) + "\\" + scanFile) == true)
											File.Delete(((string)extraDirs[i]) + "\\" + scanFile);
									}
								}
							}
							if(scanRB.Checked == false && scannewRB.Checked == false)
							{
								//createfiles
								alHave.Sort();
								missList.Sort();
								StreamWriter sw;
								// The Have file is written only when something was found; the Miss
								// file is always written.
								if(alHave.Count > 0)
								{
									if(txtMove.Checked == true)
										sw = new StreamWriter(txtDir + "\\" + have, false);
									else
										sw = new StreamWriter(getRomDir(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]) 
											+ "\\" + have, false);
									// With 3 have and 7 missing the line reads " You have 3 of 10
									// known ...", the form that getHave later splits on spaces.
									sw.WriteLine(" You have " + alHave.Count.ToString() + " of " + (alHave.Count + missList.Count) + " " + headerRepMiss);
									sw.WriteLine();
									foreach(string s in alHave)
									{
										sw.WriteLine(s);
									}
									sw.Close();
								}
								if(txtMove.Checked == true)
									sw = new StreamWriter(txtDir + "\\" + miss, false);
								else
									sw = new StreamWriter(getRomDir(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]) 
										+ "\\" + miss, false);
								sw.WriteLine(" You are missing " + missList.Count.ToString() + " of " +  (alHave.Count+missList.Count) 
									+ " " + headerRepMiss);
								sw.WriteLine();
								foreach(string s in missList)
								{
									sw.WriteLine(s);
								}
								sw.Close();

								// Emptied so the next system in a multi-system run starts from
								// nothing; TrimToSize releases the spare capacity.
								missList.Clear();
								missList.TrimToSize();
								alHave.Clear();
								alHave.TrimToSize();
							}
							//Scan and Scannew copy file to txt dir
							else if(txtMove.Checked == true)
							{
								if(File.Exists(getRomDir(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]) 
									+ "\\" + scanFile) == true)
									File.Copy(getRomDir(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]) 
										+ "\\" + scanFile, txtDir + "\\" + scanFile, true);
							}
							// Cleared after the first system, so later systems in a multi-system
							// run skip this block.
							extraDirs.Clear();
						}
						sysCount++;
					}while(b.multiSys.Length > sysCount);
					// Normal completion hands the button and busy image back to the idle state on
					// the UI thread.
					Invoke(ubd, new object[]{"Go",Color.LightGreen,button1});
					Invoke(work, new object[]{"stop"});
				}
			}
			catch(Exception e)
			{
				// A failure shows the exception text in the output box and makes the button ready
				// again.
				Invoke(uct, new object[]{textBox1, e.ToString()});
				Invoke(ubd, new object[]{"Go",Color.LightGreen,button1});
				return;
			}
		}
		
		private delegate void showBatchDelegate(ArrayList dirs);
		/// <summary>
		/// Runs on the UI thread through Invoke; the batch dialog fills dirs by reference for the
		/// selected key, and because it is modal Go waits until it closes.
		/// </summary>
		private void showBatch(ArrayList dirs)
		{
			batch batchDir = new batch(ref dirs, comboBox1.Text.Split(new char[]{' '})[0]);
			batchDir.ShowDialog();
		}

		private delegate void workingDelegate(string action);
		/// <summary>
		/// "start" shows a random busy image and the stop tip, "stop" hides it, and any other
		/// action such as "move" shows an image with the move-stop tip.
		/// </summary>
		private void working(string action)
		{
			if(action == "start")
			{
				Random rnd = new Random();
				// Next's upper bound is exclusive, so the frame names run from "0.gif" to
				// "17.gif".
				int fireSize = rnd.Next(0,18);
				pictureBox1.Image = GoodGUI.Form1.Resources.GetImage(fireSize.ToString()+".gif");
				pictureBox1.Size = pictureBox1.Image.Size;
				// Right-aligns the image inside the output box: with a width of 442 and a
				// 100-pixel image, x is 442 - 125 = 317.
				pictureBox1.Location = new Point(textBox1.Width-(pictureBox1.Image.Width+25),pictureBox1.Location.Y);
				toolTip26.SetToolTip(this.button1, "Stop execution of running goodtool");
			}
			else if(action=="stop")
			{
				pictureBox1.Size = new Size(0,0);
				pictureBox1.Image = null;
				toolTip26.SetToolTip(this.button1, "Start execution of selected goodtool");
			}
			else
			{
				Random rnd = new Random();
				int fireSize = rnd.Next(0,18);
				pictureBox1.Image = GoodGUI.Form1.Resources.GetImage(fireSize.ToString()+".gif");
				pictureBox1.Size = pictureBox1.Image.Size;
				pictureBox1.Location = new Point(textBox1.Width-(pictureBox1.Image.Width+25),pictureBox1.Location.Y);
				toolTip26.SetToolTip(this.button1, "Stop Moving Files");
			}
		}

		/// <summary>
		/// Moves every file under dir, subfolders included, into the path made by removing abb from
		/// dir, keeping its file name. A file whose name already exists there is left where it is.
		/// The stop flag is read before each file, and the first exception ends the loop after its
		/// text is shown.
		/// </summary>
		private void moveToRoot(string dir, string abb)
		{
			if(Directory.Exists(dir))
			{
				FileInfo fi;
				Invoke(ubd,new object[]{"Stop Move",Color.Red, button1});
				foreach(string s in Directory.GetFiles(dir, "*.*", SearchOption.AllDirectories))
				{
					try
					{
						fi = new FileInfo(s);
						if(stopRequested == true)
						{
							Invoke(ubd,new object[]{"Go",Color.LightGreen, button1});
							break;
						}
						else if(!File.Exists(dir.Replace(abb,"") + "\\" + fi.Name))
						{
							// Replace removes every occurrence of abb in the path, not only the
							// last folder name.
							File.Move(s,dir.Replace(abb,"") + "\\" + fi.Name);
						}
						// Sleep(0) gives up the rest of this thread's time slice to other ready
						// threads.
						Thread.Sleep(0);
					}
					catch(Exception e)
					{
						Invoke(uct, new object[]{textBox1, e.ToString()});
						break;
					}
				}
				if(stopRequested == false)
					MessageBox.Show("Processing Complete", "Done");
				else
					MessageBox.Show("Move successfully stopped", "Done");

				// Cleared so the next move starts without a pending stop.
				stopRequested = false;
			}
			else
			{
				Invoke(uct, new object[]{textBox1, dir + " does not exist."});
			}
		}

		private delegate void moveGoDelegate();
		/// <summary>
		/// Runs on a pool thread from RenToRoot_Click. After a Yes confirmation it moves, for the
		/// selected system or each picked one, the contents of its Ren folder into the rom folder,
		/// then deletes the Ren folder when no files remain in it.
		/// </summary>
		private void moveGo()
		{
			try
			{
				//Check to make sure we have selected a goodtool
				if((string)Invoke(gct,new object[]{comboBox1})=="Select System" && sysRB.Checked == false)
					MessageBox.Show("Please Select System","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				else
				{
					ArrayList tempAL = new ArrayList(comboBox1.Items.Count);
					byte sysCount = 0;
					BatchSystem b = new BatchSystem();
					if(sysRB.Checked == true)
					{
						foreach(Object o in comboBox1.Items)
						{
							tempAL.Add(o.ToString());
						}
						b = new BatchSystem(tempAL);
						b.ShowDialog();
					}
					if(System.Windows.Forms.DialogResult.Yes == 
						MessageBox.Show("Are you sure?","Move files to root",MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
				
						String[] temp;
						workingDelegate work = new workingDelegate(working);
						Invoke(work,new object[]{"move"});
						do
						{
							if((string)Invoke(gct,new object[]{comboBox1})=="Select System" && b.multiSys.Length == 0)
								break;
							if(sysRB.Checked == false)
								temp = ((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{' '});
							else
								temp = (b.multiSys[sysCount]).Split(new char[]{' '});
							string ren = "";
							if(getFileName(temp[0]).StartsWith("Good") == true)
								ren = getFileName(temp[0]).Replace("Good","").Replace(".exe","");
							else
								ren = getFileName(temp[0]).Substring(getFileName(temp[0]).LastIndexOf("\\")+1).Replace("Good","").Replace(".exe","");

							ren += "Ren";
							moveToRoot(getRomDir(temp[0]) + "\\" + ren,ren);
							if(Directory.Exists(getRomDir(temp[0]) + "\\" + ren) == true && 
								Directory.GetFiles(getRomDir(temp[0]) + "\\" + ren, "*.*", 
								SearchOption.AllDirectories).GetLength(0) == 0)
							{
								// Recursive, so subfolders left empty by the move go too.
								Directory.Delete(getRomDir(temp[0]) + "\\" + ren, true);
							}
							sysCount++;
						}while(b.multiSys.Length > sysCount);
						Invoke(ubd,new object[]{"Go",Color.LightGreen, button1});
						Invoke(work,new object[]{"stop"});
					}
				}
			}
			catch(Exception e)
			{
				Invoke(uct, new object[]{textBox1, e.ToString()});
			}
		}

		private delegate void viewListDelegate(string list);
		/// <summary>
		/// "GoodGUI" and "Goodinfo" open those files in notepad, "Have" and "Miss" open the
		/// selected system's list file, and "showall" and "fillMiss" run the tool with "list nodb"
		/// in a temp folder and show or collect its Miss list. When notepad.exe is not in the
		/// system folder, no mode does anything.
		/// </summary>
		private void viewList(string list)
		{
			String header = "";
			String fileName = "";
			// Split with an empty separator array splits on whitespace, so the first part is the
			// selected key.
			String[] temp  = ((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{});
			try
			{
				// These modes need a system; "Goodinfo" needs one only when the cfg follows the
				// rom folder.
				if(temp[0].StartsWith("Select") && (list == "Miss" || list == "Have" || list == "showall"))
					MessageBox.Show("No System Selected","Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if(list == "Goodinfo" && sameAsRomDir == true && temp[0].StartsWith("Select"))
					MessageBox.Show("No System Selected","Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
				else
				{
					myProcess = new Process();
					if(System.IO.File.Exists(Environment.SystemDirectory + "\\notepad.exe"))
					{
						myProcessStartInfo = new ProcessStartInfo(Environment.SystemDirectory + "\\notepad.exe");

						if(list == "GoodGUI")
						{
							myProcessStartInfo.Arguments = Application.StartupPath + "\\GoodGUI.ini";
							fileName = Application.StartupPath + "\\GoodGUI.ini";
						}
						else if(list == "Goodinfo")
						{
							if(sameAsRomDir == false)
							{
								if(temp[0].StartsWith("Select"))
									cfgFile = goodExeDir + "\\Goodinfo.cfg";
								else if(getFileName(temp[0]).StartsWith("Good") == false)
								{
									FileInfo fi = new FileInfo(getFileName(temp[0]));
									cfgFile = fi.DirectoryName + "\\Goodinfo.cfg";
								}
								else
									cfgFile = goodExeDir + "\\Goodinfo.cfg";

							}
							else
							{
								if(getFileName(temp[0]).StartsWith("Good") == false)
								{
									FileInfo fi = new FileInfo(getFileName(temp[0]));
									cfgFile = fi.DirectoryName + "\\Goodinfo.cfg";
								}
								else
									cfgFile = getRomDir(temp[0]) + "\\Goodinfo.cfg";
							}
							myProcessStartInfo.Arguments = cfgFile;
							fileName = cfgFile;
							if(cfgFile == "")
								fileName = "Goodinfo.cfg";
						}
						else if(list == "showall" || list == "fillMiss")
						{
							if(getFileName(temp[0]).StartsWith("Good") == true)
							{
								// Rebuilt for the tool; the notepad start info above is dropped.
								myProcessStartInfo = new ProcessStartInfo((sameAsRomDir == true ? getRomDir(temp[0]) : goodExeDir) + "\\" + getFileName(temp[0]));
								// The list is made in a scratch folder under TEMP so the rom
								// folder's own files are left untouched; the folder is deleted
								// afterwards.
								Directory.CreateDirectory(Environment.GetEnvironmentVariable("TEMP") + "\\Output");
								myProcessStartInfo.WorkingDirectory = Environment.GetEnvironmentVariable("TEMP") + "\\Output";
							}
							else
							{
								myProcessStartInfo = new ProcessStartInfo(getFileName(temp[0]));
								Directory.CreateDirectory(Environment.GetEnvironmentVariable("TEMP") + "\\Output");
								myProcessStartInfo.WorkingDirectory = Environment.GetEnvironmentVariable("TEMP") + "\\Output";
							}
							myProcessStartInfo.Arguments = "list nodb";
						}
						else
						{
							
							if(getFileName(temp[0]).StartsWith("Good") == true)
							{
								// "GoodABC.exe" with list "Have" gives "ABCHave", opened as
								// "ABCHave.txt".
								header = getFileName(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]).Replace("Good","").Replace(".exe","");
								header += list;
							}
							else
							{
								header = getFileName(temp[0]).Substring(getFileName(temp[0]).LastIndexOf("\\")+1).Replace("Good","").Replace(".exe",list);
							}

							// List files are looked for in the txt folder when Move txt is ticked,
							// since Go moved them there.
							if(txtMove.Checked == false)
								myProcessStartInfo.WorkingDirectory = getRomDir(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]);
							else
								myProcessStartInfo.WorkingDirectory = txtDir;
							
							myProcessStartInfo.Arguments = header + ".txt";
							if(txtMove.Checked == false)
								fileName = getRomDir(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]) + "\\" + header + ".txt";
							else
								fileName = txtDir + "\\" + header + ".txt";

						}
					
						// The notepad modes need an existing file; the tool modes create theirs.
						if(System.IO.File.Exists(fileName) == true || list == "showall" || list == "fillMiss")
						{
							myProcessStartInfo.UseShellExecute = false;
							myProcessStartInfo.RedirectStandardOutput  = true;
							myProcessStartInfo.CreateNoWindow=true;
							myProcess.StartInfo = myProcessStartInfo;
							myProcess.Start();

							if(list == "showall" || list == "fillMiss")
							{
								// The tool's output is read to its end and dropped, so that a full pipe
								// cannot stall it; the list is read from the file the tool writes.
								myProcess.StandardOutput.ReadToEnd();
								myProcess.WaitForExit();
								StreamReader sr;
								if(getFileName(temp[0]).StartsWith("Good") == true)
								{
									sr = new StreamReader(Environment.GetEnvironmentVariable("TEMP") + "\\Output\\" +
										getFileName(temp[0])
											.Replace("Good","").Replace(".exe","Miss.txt"));
								}
								else
								{
									sr = new StreamReader(Environment.GetEnvironmentVariable("TEMP") + "\\Output\\" + 
										getFileName(temp[0])
										.Substring(getFileName(temp[0]).LastIndexOf("\\")+1).Replace("Good","").Replace(".exe","Miss.txt"));
								}
								// Skips the summary line and blank line at the head of the Miss
								// file.
								sr.ReadLine();
								sr.ReadLine();
								if(list == "showall")
								{
									Invoke(uct, new object[]{textBox1,sr.ReadToEnd()});
								}
								else if(list == "fillMiss")
								{
									while(sr.Peek() >= 0)
									{
										missList.Add(sr.ReadLine());
									}
								}
								sr.Close();
								Directory.Delete(Environment.GetEnvironmentVariable("TEMP") + "\\Output",true);
								
							}
						}
						else
						{
							MessageBox.Show(fileName,"Warning - File Not Found",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						}
					}
				}
			}
			catch(Exception e)
			{
                Invoke(uct, new object[]{textBox1, e.ToString()});
			}
		}

		/// <summary>
		/// Load GoodGUI Collection Summary
		/// </summary>
		private delegate void loadDataDelegate(string task);
		/// <summary>
		/// "collection" rebuilds the summary grid, one row per active system: slot 2 is the missing
		/// count, slot 6 the bracketed text from the Miss header, slot 3 the have count, slot 5 the
		/// total, and slot 4 the excluded count. "config" opens the Config dialog on the current
		/// settings.
		/// </summary>
		private void loadData(string task)
		{
			try
			{
				if(task == "collection")
				{
					
					workingDelegate work = new workingDelegate(working);
					Invoke(work,new object[]{"start"});
					myTable.Clear();
					ds.Clear();

					// One array is reused for every row; Rows.Add copies its values into a new row
					// each time.
					object[] row = new object[8];
					String[] temp;
					String have = "";
					Invoke(uct,new object[]{textBox1,""});

					foreach(String s in activeSystems)
					{
						row[0] = s;

						// getMissing returns text such as "7$(x)", split here into the count and
						// the bracketed text.
						temp = getMissing(s).Split(new char[]{'$'});
						row[1] = getSystemName(s);
						// Missing files are reported with text ending in "Found", which leaves the
						// cells empty.
						if(!temp[0].EndsWith("Found"))
						{
							row[2] = temp[0];
							row[6] = temp[1];
						}
						else
						{
							row[2] = null;
							row[6] = null;
						}

						have = getHave(s);
						if(!have.EndsWith("Found"))
						{
							temp = have.Split(new char[]{' '});
							row[3] = temp[0];
							if(row[2] != null)
								row[4] = Convert.ToString(Convert.ToInt32(temp[1]) - ( Convert.ToInt32(temp[0]) + Convert.ToInt32(row[2])));
							else
								row[4] = null;
							row[5] = temp[1];
						}
						else
						{
							row[3] = null;
							row[4] = null;
							row[5] = null;
						}
						row[7] = getRomDir(s);
						myTable.Rows.Add(row);
					}
					// Turns off the grid's blank new-row line through the view behind its binding.
					CurrencyManager cm = (CurrencyManager)this.BindingContext[customDataGrid1.DataSource, customDataGrid1.DataMember];
					((DataView)cm.List).AllowNew = false;
				}
				else if(task == "config")
				{
					// Settings go to the dialog as text and values; Configuration_Click reloads
					// the ini once this returns.
					Config myConfig = new Config(romDir, fileName, systemName, goodExeDir, sameAsRomDir.ToString(), checkVer.ToString(), loadSum, txtDir);
					myConfig.ShowDialog();
				}
			}
			catch(Exception e)
			{
				Invoke(uct, new object[]{textBox1, e.ToString()});
			}
		}

		private void loadConfig()
		{
			// Opens a Config dialog built with no arguments.
			Config myConfig = new Config();
			myConfig.ShowDialog();
		}

		/// <summary>
		/// Get how many miss from selected system
		/// </summary>
		public string getMissing(string key)
		{
			StreamReader sr;
			String temp = "";
			String romDir = getRomDir(key);
			String fileName = getFileName(key);
			String line = "";
			String placeHolder = fileName.Replace(".exe","");

			if(fileName.StartsWith("Good") == true)
				placeHolder = fileName.Replace(".exe","");
			else
				placeHolder = fileName.Substring(fileName.LastIndexOf("\\")+1).Replace(".exe","");

			placeHolder = placeHolder.Replace("Good","");
			// Follows Go: list files sit in the txt folder when Move txt is ticked.
			if(txtMove.Checked == false)
				fileName = romDir + "\\" + placeHolder + "Miss.txt";
			else
				fileName = txtDir + "\\" + placeHolder + "Miss.txt";

			if(System.IO.File.Exists(fileName))
			{
				sr = new StreamReader(fileName);
				line = sr.ReadLine();
				sr.Close();
				if(line.StartsWith(" You are"))
				{
					if(line.IndexOf(")") > 0 && line.IndexOf("(") > 0)
					{
						temp = line.Substring(line.IndexOf("("));
						temp = temp.Substring(0,temp.IndexOf(")")+1);
					}
					else
						temp = "UNKNOWN";
					String[] s = line.Split(new char[]{' '});
					return s[4] + "$" + temp;
				}
			}
			
			return placeHolder + "Miss.txt Not Found";
		}

		/// <summary>
		/// Get how many have from selected system
		/// </summary>
		public string getHave(string key)
		{
			StreamReader sr;
			String romDir = getRomDir(key);
			String fileName = getFileName(key);
			String line = "";
			String placeHolder = fileName.Replace(".exe","");

			if(fileName.StartsWith("Good") == true)
				placeHolder = fileName.Replace(".exe","");
			else
				placeHolder = fileName.Substring(fileName.LastIndexOf("\\")+1).Replace(".exe","");

			placeHolder = placeHolder.Replace("Good","");
			if(txtMove.Checked == false)
				fileName = romDir + "\\" + placeHolder + "Have.txt";
			else
				fileName = txtDir + "\\" + placeHolder + "Have.txt";

			if(System.IO.File.Exists(fileName))
			{
				sr = new StreamReader(fileName);
				line = sr.ReadLine();
				sr.Close();

				if(line.StartsWith(" You"))
				{
					String[] s = line.Split(new char[]{' '});
					return (s[3] + " " + s[5]);
				}
			}
			
			return placeHolder + "Have.txt Not Found";
		}

		private delegate void getVersionDelegate();
		/// <summary>
		/// Runs on a pool thread. It reads the version text byte by byte up to the first 'S' or the
		/// end, parses it as a double, and offers the update dialog when it is newer than
		/// versionNumber.
		/// </summary>
		private void getVersion()
		{
			HttpWebRequest wr;
			HttpWebResponse ws = null;
			Stream stream;

			String version = "";
			try
			{
				wr = (HttpWebRequest)HttpWebRequest.Create("http://updates.example/version.txt");
				// GetResponse blocks this pool thread until the server answers; any failure goes
				// to the catch.
				ws = (HttpWebResponse)wr.GetResponse();
				stream = ws.GetResponseStream();

				char temp;
				int b;
				while(true)
				{
					// ReadByte returns -1 at end of stream, which ends the text as an 'S' does.
					b = stream.ReadByte();
					// The byte is taken as a character directly, so only single-byte text reads
					// correctly.
					temp = (Char)b;
					if(temp == 'S' || b == -1)
						break;
					version += temp;
				}
				ws.Close();
				stream.Close();
				
				// The invariant culture makes "1.5" parse with '.' whatever the user's locale.
				if(Convert.ToDouble(version, CultureInfo.InvariantCulture) > versionNumber)
				{
					UpdateDialog myUpdateDialog = new UpdateDialog(version);
					myUpdateDialog.ShowDialog();
				}
				else
					MessageBox.Show("Your GoodGUI is up to date.","Current Version", 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				
			}
			catch(Exception)
			{
				// The response is closed on failure too; the error is reported the same way for
				// every failure.
				if(ws != null)
					ws.Close();
				MessageBox.Show("Error getting version number","Error");
				return;
			}
		}

		/// <summary>
		/// Gives every cell of the summary grid the same light background.
		/// </summary>
		private void PaintHandler(object o, ref FormatEventArgs e)
		{
			e.BackBrush = Brushes.OldLace;
		}

		/// <summary>
		/// Target of ubd; the caption it sets is also the state that button1_Click and Go's
		/// multi-dir loop read.
		/// </summary>
		private void updateButton(string text, Color c, Button b)
		{
			b.BackColor = c;
			b.Text = text;
		}

		/// <summary>
		/// Target of uct, used from worker threads through Invoke.
		/// </summary>
		private delegate void updateControlTextDelegate(Control c, string text);
		private void updateControlText(Control c, string text)
		{
			c.Text = text;
		}

		delegate string getControlTextDelegate(Control c);

		/// <summary>
		/// Resets one panel: radio buttons and check boxes are cleared, except txtMove, whose state
		/// comes from whether the txt folder exists; text and combo boxes are blanked.
		/// </summary>
		private void clearTable(Panel p)
		{
			RadioButton rb = null;
			CheckBox cb = null;
			TextBox tb = null;
			ComboBox cbox = null;

			IEnumerator ie = p.Controls.GetEnumerator();

			while(ie.MoveNext())
			{
				if(ie.Current is RadioButton)
				{
					rb = ie.Current as RadioButton;
					rb.Checked = false;
				}
				else if(ie.Current is CheckBox)
				{
					cb = ie.Current as CheckBox;
					if(cb.Name != "txtMove")
						cb.Checked = false;
				}
				else if(ie.Current is TextBox)
				{
					tb = ie.Current as TextBox;
					tb.Text = "";
				}
				else if(ie.Current is ComboBox)
				{
					cbox = ie.Current as ComboBox;
					cbox.Text = "";
				}
			}
		}

		/// <summary>
		/// getArgs reads checked state whether or not a panel is visible, so the options of the
		/// previous operation are cleared before this operation's panels are shown.
		/// </summary>
		private void renameSelect()
		{
			clearNonMain();

			panel3.Show();
			panel4.Show();
			panel5.Show();
			panel6.Show();
			panel8.Show();
			panel9.Show();
			panel10.Show();
			deepCB.Hide();
		}

		private void moveSelect()
		{
			clearNonMain();

			panel3.Show();
			panel4.Hide();
			panel5.Show();
			panel6.Show();
			panel8.Show();
			panel9.Hide();
			panel10.Show();
			deepCB.Hide();
		}

		/// <summary>
		/// Scan operations get deep but not the rename and move panels.
		/// </summary>
		private void scanSelect()
		{
			clearNonMain();

			panel3.Hide();
			panel4.Hide();
			panel5.Show();
			panel6.Hide();
			panel8.Show();
			panel9.Hide();
			panel10.Show();
			deepCB.Show();
		}

		private void clearNonMain()
		{
			clearTable(panel3);
			clearTable(panel4);
			clearTable(panel5);
			clearTable(panel6);
			clearTable(panel8);
			clearTable(panel9);
			clearTable(panel10);
		}

		/// <summary>
		/// Unlike the other select methods, this keeps the options already checked.
		/// </summary>
		private void listSelect()
		{
			panel3.Hide();
			panel4.Hide();
			panel5.Show();
			panel6.Hide();
			panel8.Show();
			panel9.Hide();
			panel10.Show();
			deepCB.Hide();
		}

		#region Events

		/// <summary>
		/// Resets the dirs caption and tip and, when the cfg follows the rom folder, points cfgFile
		/// at the new system. For the three key prefixes tested below it shows convertRB above the
		/// free-text row; the third prefix gives it the "fixnes Script" caption and colours it and
		/// dirsRB blue, the colour used on buttons with right-click variants. Any other system
		/// hides convertRB and moves the free-text row back up.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Invoke(uct, new object[]{dirsRB,"dirs"});
			if(sameAsRomDir == true && comboBox1.SelectedIndex >= 0)
				cfgFile = getRomDir(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]) + "\\Goodinfo.cfg";

			dirsRB.ForeColor = System.Drawing.Color.Black;
			convertRB.ForeColor = System.Drawing.Color.Black;
			toolTip10.SetToolTip(this.dirsRB, "Rename/move to dirs using Goodinfo.cfg info");

			if(((string)Invoke(gct,new object[]{comboBox1})).StartsWith("[SNES") == true)
			{
				unknownArgsRB.Location = new System.Drawing.Point(8, 176);
				otherTxtBox.Location = new System.Drawing.Point(26, 178);
				convertRB.Location = new System.Drawing.Point(8, 152);
				toolTip27.SetToolTip(this.convertRB, "Convert SNES interleave to non-interleave");
				convertRB.Text = "convert";
				convertRB.Show();
			}
			else if(((string)Invoke(gct,new object[]{comboBox1})).StartsWith("[Gen") == true)
			{
				unknownArgsRB.Location = new System.Drawing.Point(8, 176);
				otherTxtBox.Location = new System.Drawing.Point(26, 178);
				convertRB.Location = new System.Drawing.Point(8, 152);
				toolTip27.SetToolTip(this.convertRB, "Convert SMD format files to BIN format");
				convertRB.Text = "convert";
				convertRB.Show();
			}
			else if(((string)Invoke(gct,new object[]{comboBox1})).StartsWith("[NES") == true)
			{
				unknownArgsRB.Location = new System.Drawing.Point(8, 176);
				otherTxtBox.Location = new System.Drawing.Point(26, 178);
				convertRB.Location = new System.Drawing.Point(8, 152);
				toolTip27.SetToolTip(this.convertRB, "Fix iNES header information using the script in Good.doc");
				convertRB.Text = "fixnes Script";
				convertRB.Show();
				convertRB.ForeColor = System.Drawing.Color.Blue;
				dirsRB.ForeColor = System.Drawing.Color.Blue;
			}
			else
			{
				convertRB.Hide();
				unknownArgsRB.Location = new System.Drawing.Point(8, 152);
				otherTxtBox.Location = new System.Drawing.Point(26, 154);
				convertRB.Location = new System.Drawing.Point(8, 176);
			}
		}

		/// <summary>
		/// Runs on the UI thread, so Invoke here runs its target straight away; with loadSum the
		/// grid is filled before the window shows.
		/// </summary>
		private void Form1_Load_1(object sender, System.EventArgs e)
		{
			if(System.IO.File.Exists(Application.StartupPath + "\\GoodGUI.ini"))
			{
				this.Text = "GoodGUI " + versionNumber.ToString();

				if(loadSum == true)
				{
					workingDelegate work = new workingDelegate(working);

					loadDataDelegate ld = new loadDataDelegate(loadData);
					Invoke(ld, new object[]{"collection"});
					Invoke(work, new object[]{"stop"});
				}
			}
			else
				Application.Exit();
		}

		private void Form1_SizeChanged(object sender, System.EventArgs e)
		{
			Control c = (Control)sender;
			// The last column takes what is left of the form's width: a width of 800 gives 239.
			formattedTextBoxColumn8.Width = c.Width - 561;
		}

		#region Top Menu Strip
		/// <summary>
		/// Config is modal, so the ini is re-read with refresh true only after the dialog closes.
		/// </summary>
		private void Configuration_Click(object sender, System.EventArgs e)
		{
			loadDataDelegate ld = new loadDataDelegate(loadData);
			Invoke(ld, new object[]{"config"});
			getRomPaths(true);
		}

		private void Exit_Click(object sender, System.EventArgs e)
		{
			Application.Exit(); 
		}

		/// <summary>
		/// viewList runs on a pool thread so notepad starting does not block the menu.
		/// </summary>
		private void HaveList_Click(object sender, System.EventArgs e)
		{
			viewListDelegate vld = new viewListDelegate(viewList);
			vld.BeginInvoke("Have",null,null);
		}

		private void MissList_Click(object sender, System.EventArgs e)
		{
			viewListDelegate vld = new viewListDelegate(viewList);
			vld.BeginInvoke("Miss",null,null);
		}

		private void ViewIni_Click(object sender, System.EventArgs e)
		{
			viewListDelegate vld = new viewListDelegate(viewList);
			vld.BeginInvoke("GoodGUI",null,null);
		}

		private void ViewCfg_Click(object sender, System.EventArgs e)
		{
			viewListDelegate vld = new viewListDelegate(viewList);
			vld.BeginInvoke("Goodinfo",null,null);
		}

		private void OpenRomDirectory_Click(object sender, System.EventArgs e)
		{
			try
			{
				string p = System.Environment.GetEnvironmentVariable("windir")+"\\explorer.exe";
				// With no system chosen the lookup fails and the catch shows the same message as
				// for a missing folder.
				Process.Start(p,getRomDir(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]));
			}
			catch(Exception)
			{
				MessageBox.Show("Rom directory doesn't exist","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void PreviewAllRoms_Click(object sender, System.EventArgs e)
		{
			// Called directly, so the UI thread waits while the tool runs.
			viewList("showall");
		}

		private void RomSummary_Click(object sender, System.EventArgs e)
		{
			workingDelegate work = new workingDelegate(working);

			loadDataDelegate ld = new loadDataDelegate(loadData);
			Invoke(ld, new object[]{"collection"});
			Invoke(work, new object[]{"stop"});
		}

		private void TxtToQueue_Click(object sender, System.EventArgs e)
		{
			// When the cfg follows the rom folder a system must be chosen to locate it. The fxp
			// window opens without blocking.
			if((string)Invoke(gct,new object[]{comboBox1}) == "Select System" && sameAsRomDir == true)
				MessageBox.Show("System must be set when 'Same As Rom Dir' is set to true","Error",
					MessageBoxButtons.OK,MessageBoxIcon.Error);
			else
			{
				if(sameAsRomDir == true)
					cfgFile = getRomDir(((string)Invoke(gct,new object[]{comboBox1})).Split(new char[]{})[0]) + "\\Goodinfo.cfg";
				fxp make = new fxp(getKeys(),cfgFile, systemName);
				make.Show();
			}
		}

		private void CompareMissList_Click(object sender, System.EventArgs e)
		{
			TxtCompare tComp = new TxtCompare();
			tComp.ShowDialog();
        }

		private void FilesTxtToDir_Click(object sender, System.EventArgs e)
		{
			// Gets cfgFile as it currently stands.
			FixFile ff = new FixFile(getKeys(),cfgFile);
			ff.ShowDialog();
		}

		private void DeleteLists_Click(object sender, System.EventArgs e)
		{
			CleanLists cl = new CleanLists(getKeys(), romDir, sameAsRomDir, goodExeDir, fileName, txtDir);
			cl.ShowDialog();
		}

		private void DeleteRoms_Click(object sender, System.EventArgs e)
		{
			DeleteFiles df = new DeleteFiles(getKeys(), romDir);
			df.ShowDialog();
		}

		private void CfgSwipe_Click(object sender, System.EventArgs e)
		{
			cfgEdit cedit = new cfgEdit(cfgFile, getKeys());
			cedit.ShowDialog();
		}

		private void RenToRoot_Click(object sender, System.EventArgs e)
		{
			// moveGo runs on a pool thread so the Stop Move button stays responsive.
			moveGoDelegate mGo = new moveGoDelegate(moveGo);
			mGo.BeginInvoke(null,null);
		}

		private void AboutMenu_Click(object sender, System.EventArgs e)
		{
			About about = new About();
			about.ShowDialog();
		}

		private void UpdateCheck_Click(object sender, System.EventArgs e)
		{
			getVersionDelegate gvd = new getVersionDelegate(getVersion);
			// Same background check the constructor starts when checkVer is set.
			gvd.BeginInvoke(null,null);
		}

		private void HelpFileOpen_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A bare name is resolved against the current directory and opened by the shell
				// with its associated program.
				Process.Start("ReadMe.doc");
			}
			catch(Exception)
			{
				MessageBox.Show("ReadMe.doc Not Found","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion
		/// <summary>
		/// Levels 1 to 5 each have their own text; any other value leaves the previous tip.
		/// </summary>
		private void auditRB_MouseEnter(object sender, System.EventArgs e)
		{
			if(comboBox2.Text == "1")
				toolTip9.SetToolTip(this.auditRB, "Various reports: audit1 = long names");
			else if(comboBox2.Text == "2")
				toolTip9.SetToolTip(this.auditRB, "Various reports: audit2 = not matched in .cfg");
			else if(comboBox2.Text == "3")
				toolTip9.SetToolTip(this.auditRB, "Various reports: audit3 = flag counter ()");
			else if(comboBox2.Text == "4")
				toolTip9.SetToolTip(this.auditRB, "Various reports: audit4 = flag counter []");
			else if(comboBox2.Text == "5")
				toolTip9.SetToolTip(this.auditRB, "Various reports: audit5 = # of names matched each line in the .cfg");
		}

		/// <summary>
		/// A right click toggles a "-" suffix on the caption, which getArgs passes to the tool as
		/// it stands.
		/// </summary>
		private void changesRB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch (e.Button) 
			{
				case System.Windows.Forms.MouseButtons.Right:
					if(changesRB.Text == "changes")
						Invoke(uct,new object[]{changesRB, "changes-"});
					else
						Invoke(uct,new object[]{changesRB, "changes"});
					break;
			}
		}

		private void changesnewRB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch (e.Button) 
			{
				case System.Windows.Forms.MouseButtons.Right:
					if(changesnewRB.Text == "changesnew")
						Invoke(uct,new object[]{changesnewRB, "changesnew-"});
					else
						Invoke(uct,new object[]{changesnewRB, "changesnew"});
					break;
			}
		}

		/// <summary>
		/// A right click toggles the caption between "fixnes" and "fixnes Script"; only the latter
		/// makes Go run the extra script steps. Other captions leave the button black.
		/// </summary>
		private void convertRB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if((string)Invoke(gct,new object[]{convertRB}) == "fixnes")
			{
				convertRB.ForeColor = System.Drawing.Color.Blue;
				switch (e.Button) 
				{
					case System.Windows.Forms.MouseButtons.Right:
						convertRB.Text = "fixnes Script";
						toolTip27.SetToolTip(this.convertRB, "Fix iNES header information using Marlowe's script in Good.doc");
						break;
				}
			}
			else if((string)Invoke(gct,new object[]{convertRB}) == "fixnes Script")
			{
				convertRB.ForeColor = System.Drawing.Color.Blue;
				switch (e.Button) 
				{
					case System.Windows.Forms.MouseButtons.Right:
						convertRB.Text = "fixnes";
						toolTip27.SetToolTip(this.convertRB, "Fix iNES header information");
						break;
				}
			}
			else
				convertRB.ForeColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// Only for the third prefix tested in comboBox1_SelectedIndexChanged, right clicks cycle
		/// dirs, dirsmd, dirsmh: dirCount goes 1, 2, then is set to -1 so the next click lands on
		/// 0. A system change resets the caption but not dirCount, so the cycle resumes from its
		/// stored position.
		/// </summary>
		private void dirsRB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(((string)Invoke(gct,new object[]{comboBox1})).StartsWith("[NES"))
			{
				string[] dirs = new String[]{"dirs","dirsmd","dirsmh"};

				switch (e.Button) 
				{
					case System.Windows.Forms.MouseButtons.Right:
						dirCount++;
						Invoke(uct,new object[]{dirsRB,dirs[dirCount]});
						if(dirCount == 2)
							dirCount = -1;

						if((string)Invoke(gct,new object[]{dirsRB}) == "dirs")
							toolTip10.SetToolTip(this.dirsRB, "Rename/move to dirs using Goodinfo.cfg info");
						else if((string)Invoke(gct,new object[]{dirsRB}) == "dirsmd")
							toolTip10.SetToolTip(this.dirsRB, "Rename/move to dirs using GoodNES mapper database");
						else if((string)Invoke(gct,new object[]{dirsRB}) == "dirsmh")
							toolTip10.SetToolTip(this.dirsRB, "Rename/move to dirs using the iNES header's mapper#");
						break;
				}
			}
		}

		/// <summary>
		/// A right click toggles the "d" suffix on the caption; getArgs sends whichever text is
		/// shown.
		/// </summary>
		private void listRB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch (e.Button) 
			{
				case System.Windows.Forms.MouseButtons.Right:
					if(listRB.Text == "list")
						Invoke(uct,new object[]{listRB, "listd"});
					else
						Invoke(uct,new object[]{listRB, "list"});
					break;
			}
		}

		private void scanRB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch (e.Button) 
			{
				case System.Windows.Forms.MouseButtons.Right:
					if(scanRB.Text == "scan")
						Invoke(uct,new object[]{scanRB, "scand"});
					else
						Invoke(uct,new object[]{scanRB, "scan"});
					break;
			}
		}

		private void scannewRB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch (e.Button) 
			{
				case System.Windows.Forms.MouseButtons.Right:
					if(scannewRB.Text == "scannew")
						Invoke(uct,new object[]{scannewRB, "scannewd"});
					else
						Invoke(uct,new object[]{scannewRB, "scannew"});
					break;
			}
		}

		private delegate void getRomPathsDelegate(bool refresh);

		private delegate void updateButtonDelegate(string text, Color c, Button b);

		/// <summary>
		/// Acts on the caption. "Go" checks the config and system choices, turns the button red as
		/// "Stop" and starts Go on a pool thread. "Stop" kills the running tool. "Stop Move" sets
		/// the flag that moveToRoot checks.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			// With config ticked a section key must be chosen, or getArgs would add "config" with
			// nothing after it.
			if(configCB.Checked == true && comboBox3.Text != null && comboBox3.Text.Length == 0)
			{
				MessageBox.Show("Please Select System For Config","Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			
			//Check to make sure we have selected a goodtool
			if((string)Invoke(gct,new object[]{comboBox1}) == "Select System" && sysRB.Checked == false)
				MessageBox.Show("No System Selected","Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			else if(button1.Text == "Go" && getArgs() != "argError")
			{
				// The caption changes before Go starts, so Go's multi-dir loop sees "Stop" while
				// it runs.
				Invoke(ubd,new object[]{"Stop",Color.Red,button1});
				delegateGo dg = new delegateGo(Go);
				dg.BeginInvoke(batchRB.Checked,null,null);
			}
			else if(button1.Text == "Stop")
			{
				// The lock keeps both stop branches from running at the same time on this form.
				lock(this)
				{
					workingDelegate work = new workingDelegate(working);
					// Killing the tool makes Go's output loop end. The caption goes back to "Go",
					// which also breaks the multi-dir loop.
					// Between two runs of a multi run, or once the tool has ended, there is no tool
					// to kill.
					try
					{
						// Killing the tool ends Go's output loop; when no process is running, Kill
						// throws InvalidOperationException, which is ignored.
						myProcess.Kill();
					}
					catch(InvalidOperationException) {}
					// Shows the tool path from the shared start info.
					MessageBox.Show(myProcessStartInfo.FileName + " Stopped Successfully","Status");
					Invoke(ubd,new object[]{"Go",Color.LightGreen,button1});
					Invoke(work,new object[]{"stop"});
				}
			}
			else if(button1.Text == "Stop Move")
			{
				lock(this)
				{
					stopRequested = true;
				}
			}
        
		}

		/// <summary>
		/// Unlike clearNonMain this also clears panel2's operation, free-text and audit level, and
		/// empties the output box.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			clearTable(panel2);
			clearTable(panel3);
			clearTable(panel4);
			clearTable(panel5);
			clearTable(panel6);
			clearTable(panel8);
			clearTable(panel9);
			clearTable(panel10);
			Invoke(uct,new object[]{this.textBox1, ""});
		}

		/// <summary>
		/// CheckedChanged fires on unchecking as well, so switching operations runs the handlers of
		/// both buttons.
		/// </summary>
		private void renameRB_CheckedChanged(object sender, System.EventArgs e)
		{
			renameSelect();
		}

		private void moveRB_CheckedChanged(object sender, System.EventArgs e)
		{
			moveSelect();
		}

		private void scanRB_CheckedChanged(object sender, System.EventArgs e)
		{
			scanSelect();
		}

		private void listRB_CheckedChanged(object sender, System.EventArgs e)
		{
			listSelect();
		}

		/// <summary>
		/// Enables the free-text box only while its button is checked, and shows every option
		/// panel, deep included, so any mix can be sent.
		/// </summary>
		private void unknownArgsRB_CheckedChanged(object sender, System.EventArgs e)
		{
			if(unknownArgsRB.Checked == true)
				otherTxtBox.Enabled = true;
			else
				otherTxtBox.Enabled = false;

			clearNonMain();
			
			panel3.Show();
			panel4.Show();
			panel5.Show();
			panel6.Show();
			panel8.Show();
			panel9.Show();
			panel10.Show();
			deepCB.Show();
		}

		/// <summary>
		/// Enter in the free-text box acts like pressing Go, then focus moves to the output box.
		/// </summary>
		private void otherTxtBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				button1_Click(sender, e);
				textBox1.Focus();
			}
		}

		#endregion
	}
}
