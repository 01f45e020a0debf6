/*
 * Checks what each build shows at start, given the ini written by Setup.Ini. That covers the
 * window title, which systems reach the two combo boxes, and the summary table and grid built from
 * the lists Setup.Lists leaves. It also checks the messages and the exit when the ini is missing
 * or lacks a line. Items copies a combo box's entries on the window's own thread.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace GoodGUI.Tests
{
	public class StartTests
	{
		static string[] Items(Ui ui, string combo)
		{
			return ui.Get(() =>
			{
				var c = Ui.Field<ComboBox>(ui.Form, combo);
				var a = new string[c.Items.Count];
				c.Items.CopyTo(a, 0);
				return a;
			});
		}

		/// <summary>The summary grid's rows, and whether its cells came out in
		/// PaintHandler's old lace.</summary>
		static void AssertSummary(Ui ui, string snes, int rows)
		{
			Assert.True(Ui.WaitFor(() => ui.Field<DataTable>("myTable").Rows.Count == rows));
			// Picks the row by its tag, so the check holds whatever order the table's rows are in.
			object[] row = ui.Get(() => ui.Field<DataTable>("myTable").Select("Column1 = '[SNES]'")[0].ItemArray);
			// The counts passed to Setup.Lists (3, 5 and 10) come back here as 5, 3, 2 and 10,
			// followed by the version tag and the folder.
			Assert.Equal(new object[] { "[SNES]", "Super Nintendo", 5, 3, 2, 10, "(v1.00)", snes }, row);
			Color cell = ui.Get(() =>
			{
				var grid = Ui.Field<Control>(ui.Form, "customDataGrid1");
				var bmp = new Bitmap(grid.Width, grid.Height);
				grid.DrawToBitmap(bmp, new Rectangle(0, 0, grid.Width, grid.Height));
				Rectangle r = ((DataGrid)grid).GetCellBounds(0, 1);
				// Samples the pixel 3 in from the bottom-right corner of the cell at row 0, column
				// 1, which keeps clear of the grid lines.
				return bmp.GetPixel(r.Right - 3, r.Bottom - 3);
			});
			Assert.Equal(Color.OldLace.ToArgb(), cell.ToArgb());
		}

		[Fact]
		public void Start09ListsTheSystemsWhoseToolIsInTheRomFolder()
		{
			string root = Setup.NewDir();
			// Only the first system's rom folder holds its tool, so 0.9 lists only that system.
			string snes = Setup.Sub(root, "snes", "GoodSNES.exe");
			string gen = Setup.Sub(root, "gen");
			Setup.Lists(snes, "SNES", 3, 5, 10);
			Setup.Ini("", true, "", true, null,
				new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" },
				new[] { "Gen", "Sega Genesis", gen, "GoodGen.exe" });
			using (var ui = new Ui(() => new ColoredRowTestApp.Form1()))
			{
				Assert.True(Ui.WaitFor(() => ui.Get(() => ui.Form.Text) == "GoodGUI  0.9"));
				Assert.Equal(new[] { "[SNES] Super Nintendo" }, Items(ui, "comboBox1"));
				// comboBox3 lists every system in the ini, sorted, whether or not its tool is
				// found.
				Assert.Equal(new[] { "[Gen]", "[SNES]" }, Items(ui, "comboBox3"));
				AssertSummary(ui, snes, 1);
			}
		}

		[Fact]
		public void Start14ListsTheSystemsWhoseToolIsInTheToolFolderOrAtItsFullPath()
		{
			string root = Setup.NewDir();
			string tools = Setup.Sub(root, "tools", "GoodSNES.exe");
			string other = Setup.Sub(root, "other", "GoodNES.exe");
			string snes = Setup.Sub(root, "snes");
			string gen = Setup.Sub(root, "gen", "GoodGen.exe");
			string nes = Setup.Sub(root, "nes");
			Setup.Lists(snes, "SNES", 3, 5, 10);
			// 1.4 finds a tool in the Good*.exe folder or at a full path. The system whose tool is
			// only in its rom folder is left out of comboBox1.
			Setup.Ini(tools, false, null, true, "",
				new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" },
				new[] { "Gen", "Sega Genesis", gen, "GoodGen.exe" },
				new[] { "NES", "Nintendo", nes, Path.Combine(other, "GoodNES.exe") });
			using (var ui = new Ui(() => new GoodGUI.Form1()))
			{
				Assert.True(Ui.WaitFor(() => ui.Get(() => ui.Form.Text) == "GoodGUI 1.4"), ui.Get(() => ui.Form.Text));
				Assert.Equal(new[] { "[NES] Nintendo", "[SNES] Super Nintendo" }, Items(ui, "comboBox1"));
				Assert.Equal(new[] { "[Gen]", "[NES]", "[SNES]" }, Items(ui, "comboBox3"));
				AssertSummary(ui, snes, 2);
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void WithoutTheIniTheProgramSaysSoAndEnds(bool v14)
		{
			// Deleting the ini from Ui.Dir makes startup fail.
			File.Delete(Path.Combine(Ui.Dir, "GoodGUI.ini"));
			using (var ui = Ui.Program(v14))
			{
				ui.WaitSaid("GoodGUI.ini Not Found");
				Assert.True(Ui.WaitFor(() => ui.Ended));
			}
		}

		[Fact]
		public void Start09WithoutTheLoadSummaryLineSaysItIsMissing()
		{
			File.WriteAllLines(Path.Combine(Ui.Dir, "GoodGUI.ini"), new[] { "Good*.exe Directory=", "Same as Rom Path=True" });
			using (var ui = new Ui(() => new ColoredRowTestApp.Form1()))
			{
				ui.WaitSaid("Load Summary Item Not Found");
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void MainExitEndsTheProgram(bool v14)
		{
			Setup.Ini("", true, "", false, v14 ? "" : null);
			using (var ui = Ui.Program(v14))
			{
				Assert.True(Ui.WaitFor(() => ui.Get(() => ui.Form.Visible)));
				ui.Click("Exit");
				Assert.True(Ui.WaitFor(() => ui.Ended));
			}
		}
	}
}
