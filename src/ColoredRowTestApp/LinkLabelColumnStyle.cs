using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ColoredRowTestApp
{

	//This class holds the formatting arguments for a link cell:
	//its row number, background brush and strike-through flag.
	public class FormatEventArgs: EventArgs
	{
		public int RowNum;
		public Brush BackBrush;
		public bool strikeThrough = false;
		
		public FormatEventArgs(int Rownum)
		{
			this.RowNum = Rownum;
			// Old lace is the default, so a caller that sets nothing gets the colour Paint uses
			// for rows whose status is not "0".
			this.BackBrush = Brushes.OldLace;
		}
	}

	// The LinkLabelColumnStyle class is a custom DataGridColumnStyle class
	// that overrides the Edit and Paint methods defined on the base class.   
	public class LinkLabelColumnStyle : DataGridTextBoxColumn
	{

		//The custom LinkLabelColumnsStyle class supports a LinkLabel that will appear
		//as the cell displays for rows in a table.
		private DataLinkLabel columnLinkLabel;

		/// <summary>
		/// Exposes the single label shared by every cell of this column; it is created once and
		/// moved to whichever cell is edited.
		/// </summary>
		public LinkLabel LinkLabel
		{
			
			get{return columnLinkLabel;}
			
		}

		//Constructor.
		public LinkLabelColumnStyle()
		{
			
			columnLinkLabel = new DataLinkLabel();
			
			// Subscribed once here, so repeated edits never add more Click handlers.
			columnLinkLabel.Click += new System.EventHandler(this.ColumnLinkLabel_Click);
			 
		}

		//This method is declared as a protected method in the base class. You need to override
		//this method to allow the DataGrid to use the cells that are in edit mode.
		//Make the LinkLabel visible  instead of the TextBox when the DataGrid sets a cell to edit mode.
		//Set the columnLinkLabel's size, parent, and location so that it appears at the at the exact 
		//location of the cell that is in edit mode. Finally, make the TextBox invisible and
		//make the LinkLabel visible.
		protected override void Edit(CurrencyManager source, int rowNum,
									Rectangle bounds, bool readOnly, string 
										instantText, bool cellIsVisible)
		{
			//Call the base class's Edit method.
			base.Edit(source, rowNum, bounds, readOnly, 
									instantText, cellIsVisible);
			
			// Read after base.Edit, because the base call is what places and sizes the TextBox
			// over the edited cell.
			columnLinkLabel.Parent = this.TextBox.Parent;
			columnLinkLabel.Location = this.TextBox.Location;
			columnLinkLabel.Size = new Size(this.TextBox.Width, this.TextBox.Height);
			// The TextBox stays as the editing control underneath, and the label covers it.
			TextBox.Visible = false;
			// Copies the text the base call put in the TextBox, so the label shows the current
			// cell value.
			columnLinkLabel.Text = TextBox.Text;
			columnLinkLabel.Visible = true;
			// Puts the label above the hidden TextBox so clicks reach it; Focus then routes keys
			// to it.
			columnLinkLabel.BringToFront();
			columnLinkLabel.Focus();
		}

		//Opens the web page that matches the platform named in the LinkLabel,
		//then hides the LinkLabel.
		private void ColumnLinkLabel_Click(object sender, System.EventArgs e)
		{
			// LinkLabel.ToString ends with the label text, so EndsWith matches a platform name at
			// the end of the cell value, even after leading words. The first match wins; text
			// matching none opens nothing but still hides the label.
			if (sender != null)
			{
				if (sender.ToString().EndsWith("Atari 2600"))
				{
					Process.Start("http://www.classicgaming.com/gamingmuseum/2600a2.html");
				}
	
				else
					if (sender.ToString().EndsWith("Atari 5200"))
				{
					Process.Start("http://www.classicgaming.com/gamingmuseum/5200.html");
				}
					else
						if (sender.ToString().EndsWith("Atari 7800"))
				{	
					Process.Start("http://www.classicgaming.com/gamingmuseum/7800.html");
				}
						else
							if (sender.ToString().EndsWith("SABA Channel F"))
				{	
					Process.Start("http://www.classicgaming.com/gamingmuseum/channelf.html");
				}
							else
								if (sender.ToString().EndsWith("Color Computer"))
				{	
					Process.Start("http://homepage.example/cocopage.htm");
				}
					else
						if (sender.ToString().EndsWith("Colecovision"))
				{	
					Process.Start("http://www.classicgaming.com/gamingmuseum/colecovision.html");
				}
							else
								if (sender.ToString().EndsWith("Amstrad CPC"))
				{	
					Process.Start("http://www.old-computers.com/museum/company.asp?st=1&m=6");
				}
								else
									if (sender.ToString().EndsWith("Gameboy Advance"))
				{	
					Process.Start("http://consoledatabase.retrofaction.com/consoleinfo/nintendogameboyadvance/index.html");
				}
										else
											if (sender.ToString().EndsWith("Gameboy Color"))
				{	
					Process.Start("http://consoledatabase.retrofaction.com/consoleinfo/nintendogameboy/index.html");
				}
								else
									if (sender.ToString().EndsWith("Sega Genesis"))
				{	
					Process.Start("www.geekcomix.com/vgh/fifth/genesis.shtml");
				}
					else
						if (sender.ToString().EndsWith("Game Gear"))
				{	
					Process.Start("http://consoledatabase.retrofaction.com/consoleinfo/segagamegear/index.html");
				}
							else
								if (sender.ToString().EndsWith("Intellivision"))
				{	
					Process.Start("http://www.intellivisionlives.com/");
				}
									else
										if (sender.ToString().EndsWith("Jaguar"))
				{	
					Process.Start("http://www.classicgaming.com/gamingmuseum/jaguar.html");
				}
										else
											if (sender.ToString().EndsWith("Lynx"))
				{	
					Process.Start("http://www.classicgaming.com/gamingmuseum/lynx.html");
				}
									else
										if (sender.ToString().EndsWith("MO5"))
				{	
					Process.Start("http://emul5.thomsonistes.org/mo5e.html");
				}
										else
											if (sender.ToString().EndsWith("MSX-1"))
				{	
					Process.Start("http://www.old-computers.com/museum/computer.asp?c=90");
				}
											else
												if (sender.ToString().EndsWith("MSX-2"))
				{	
					Process.Start("http://www.old-computers.com/museum/computer.asp?st=1&c=288");
				}
													else
														if (sender.ToString().EndsWith("MTX512"))
				{	
					Process.Start("http://www.old-computers.com/museum/computer.asp?st=1&c=168");
				}
								else
									if (sender.ToString().EndsWith("Nintendo 64"))
				{	
					Process.Start("http://www.world-of-video-games.com/n64/nintendo_64.shtml");
				}
					else
						if (sender.ToString().EndsWith("Entertainment System"))
				{	
					Process.Start("www.geekcomix.com/vgh/fourth/nes.shtml");
				}
						else
							if (sender.ToString().EndsWith("NeoGeo Pocket"))
				{	
					Process.Start("http://www.neogeoforlife.com/ngpc/");
				}
							else
								if (sender.ToString().EndsWith("Oric CPC"))
				{	
					Process.Start("http://www.old-computers.com/museum/computer.asp?st=1&c=180");
				}
										else
											if (sender.ToString().EndsWith("Grafix 16"))
				{	
					Process.Start("http://www.geekcomix.com/vgh/fifth/tg16.shtml");
				}
											else
												if (sender.ToString().EndsWith("PSID Music"))
				{	
					Process.Start("http://www.hvsc.c64.org/");
				}
								else
									if (sender.ToString().EndsWith("Sam Coupe"))
				{	
					Process.Start("http://www.old-computers.com/museum/computer.asp?st=1&c=545");
				}
					else
						if (sender.ToString().EndsWith("Master System"))
				{	
					Process.Start("www.geekcomix.com/vgh/fourth/sms.shtml");
				}
						else
							if (sender.ToString().EndsWith("Super Nintendo"))
				{	
					Process.Start("http://www.geekcomix.com/vgh/fifth/snes.shtml");
				}
								else
									if (sender.ToString().EndsWith("SFC-SNES Music"))
				{	
					Process.Start("http://www.retrogames.com/cowering.html");
				}
							else
								if (sender.ToString().EndsWith("Supervision"))
				{	
					Process.Start("http://consoledatabase.retrofaction.com/consoleinfo/supervision/index.html");
				}
										else
											if (sender.ToString().EndsWith("Visual Boy"))
				{	
					Process.Start("http://consoledatabase.retrofaction.com/consoleinfo/nintendovirtualboy/index.html");
				}
										else
											if (sender.ToString().EndsWith("Vectrex"))
				{	
					Process.Start("http://www.classicgaming.com/gamingmuseum/vectrex.html");
				}
					else
						if (sender.ToString().EndsWith("Wonderswan"))
				{	
					Process.Start("http://www.retro-games.co.uk/bandai/wonderswan.htm");
				}
			}
			((DataLinkLabel)sender).Visible = false;
		}

		//This method is declared as a protected method in the base class. Because you are providing
		//custom painting ability, you need to override this method in your custom column style class.
		//The cell is painted light green when the row's third column holds "0", otherwise old lace,
		//and the cell value is drawn on top of it.
		protected override void Paint(Graphics g, Rectangle Bounds, 
			CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, 
			bool AlignToRight)
		{
			object obj = GetColumnValueAtRow(Source, RowNum);
			string text;
			// Source.List must be a DataView; the cast throws for any other list.
			DataView dv = (DataView)Source.List;
			text = obj.ToString();
			
			FormatEventArgs e1 = new FormatEventArgs(RowNum);
			// Column 2 is read by ordinal, so reordering the table's columns changes which value
			// sets the colour. ToString makes a numeric 0 and the string "0" both match.
			if (dv[e1.RowNum].Row[2].ToString() == "0")
			{
				e1.BackBrush = Brushes.LightGreen;
 			}
			else
			{
				e1.BackBrush = Brushes.OldLace;
			}
			// Paint runs for every cell on every repaint; removing before adding keeps exactly one
			// ListChanged handler on the view.
			dv.ListChanged -= new ListChangedEventHandler(this.dv_ListChanged);
			dv.ListChanged += new ListChangedEventHandler(this.dv_ListChanged);
			g.FillRectangle(e1.BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
			
			FontStyle fontStyles = new FontStyle();
			// new FontStyle() is Regular, so only the strike-out bit can be added here.
			if (e1.strikeThrough==true) fontStyles |= FontStyle.Strikeout;
			
			Font textFont = new Font(FontFamily.GenericSansSerif, 8.25f, fontStyles);
			g.DrawString(text, textFont, Brushes.Black, Bounds.X, Bounds.Y);
			textFont.Dispose();
		}

    private void dv_ListChanged(object sender, 
      ListChangedEventArgs e)
    {
      // A change to the view can move rows, so the label is hidden rather than left over a cell
      // that may now hold other data.
      columnLinkLabel.Visible = false;
    }

	}

}
