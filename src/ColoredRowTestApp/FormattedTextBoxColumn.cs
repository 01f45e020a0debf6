using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	/// <summary>
	/// A text column whose cells are formatted by PaintHandle: for each cell it hands a
	/// FormatEventArgs for the row to the handler, fills the cell with the brush the handler
	/// left in it and draws the value on top, struck out when the handler asks for it.
	/// </summary>
	public class FormattedTextBoxColumn : DataGridTextBoxColumn
	{
		public CellPaint _handle;

		public CellPaint PaintHandle
		{
			get{return _handle;}
			set{_handle = value;}
		}

		protected override void Paint(Graphics g, Rectangle Bounds, 
			CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, 
			bool AlignToRight)
		{
			object obj = GetColumnValueAtRow(Source, RowNum);
			FormatEventArgs e1 = new FormatEventArgs(RowNum);
			if (_handle != null)
			{
				_handle(this, ref e1);
			}
			g.FillRectangle(e1.BackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);

			FontStyle fontStyles = new FontStyle();
			if (e1.strikeThrough==true) fontStyles |= FontStyle.Strikeout;

			using (Font textFont = new Font(FontFamily.GenericSansSerif, 8.25f, fontStyles))
			{
				g.DrawString(obj.ToString(), textFont, Brushes.Black, Bounds.X, Bounds.Y);
			}
		}
	}
}
