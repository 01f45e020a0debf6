/*
 * Runs the 1.4 window's Go button against tools that Setup.Tool places in each rom folder. Modes
 * are picked through private radio buttons, and the dialogs Go opens are answered through
 * ui.OnDialog. The Go helper waits for button1 to read Stop and then Go again, which marks a run's
 * start and end. Each test then checks the files the run wrote or moved.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace GoodGUI.Tests
{
	/// <summary>What only GoodGUI 1.4's Go and View do: multi sys, multi dir, Move txt, the
	/// fixnes script and the preview of the available roms.</summary>
	public class Go14Tests
	{
		static T C<T>(Ui ui, string name) { return Ui.Field<T>(ui.Form, name); }

		static string Output(Ui ui) { return ui.Get(() => C<TextBox>(ui, "textBox1").Text); }

		static Ui Start(string txtDir, params string[][] systems)
		{
			Setup.Ini("", true, null, false, txtDir, systems);
			return new Ui(() => new GoodGUI.Form1());
		}

		static string Rom(string root, string tag)
		{
			string d = Setup.Sub(root, tag.ToLower());
			Setup.Tool(d, tag, d);
			return d;
		}

		static void Go(Ui ui)
		{
			ui.Click("button1");
			// Waiting for Stop first keeps the later check for Go from passing before the run has
			// begun.
			Assert.True(Ui.WaitFor(() => ui.Get(() => C<Button>(ui, "button1").Text) == "Stop"));
			Assert.True(Ui.WaitFor(() => ui.Get(() => C<Button>(ui, "button1").Text) == "Go"), Output(ui));
		}

		[Fact]
		public void MultiSysRunsGoAndMoveToRootForEachPickedSystem()
		{
			string root = Setup.NewDir(), snes = Rom(root, "SNES"), gen = Rom(root, "Gen");
			using (var ui = Start("", new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }, new[] { "Gen", "Sega Genesis", gen, "GoodGen.exe" }))
			{
				// Answers the system picker by checking every entry and pressing OK, so both
				// systems run.
				ui.OnDialog = f =>
				{
					var list = Ui.Field<CheckedListBox>(f, "checkedListBox1");
					for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, true);
					Ui.Call(f, "okButton_Click", null, null);
				};
				ui.Do(() => { C<RadioButton>(ui, "renameRB").Checked = true; C<RadioButton>(ui, "sysRB").Checked = true; });
				Go(ui);
				// Renamed files land in a per-system folder named after the tag followed by Ren.
				Assert.True(File.Exists(Path.Combine(snes, "SNESRen", "Alpha (U).snes")), Output(ui));
				Assert.True(File.Exists(Path.Combine(gen, "GenRen", "Alpha (U).gen")));
				ui.Click("RenToRoot");
				Assert.True(Ui.WaitFor(() => !Directory.Exists(Path.Combine(snes, "SNESRen")) && !Directory.Exists(Path.Combine(gen, "GenRen"))));
				// Moving to root empties each Ren folder back into its rom folder and removes the
				// Ren folder.
				Assert.True(File.Exists(Path.Combine(gen, "Beta (J).gen")));
			}
		}

		[Fact]
		public void MultiDirMergesTheListsOfTheExtraFoldersAndDeletesTheirs()
		{
			string root = Setup.NewDir(), snes = Rom(root, "SNES");
			string extra = Setup.Sub(root, "extra");
			// listd, the command run in each extra folder too, finds it in a subfolder.
			File.WriteAllBytes(Path.Combine(Setup.Sub(extra, "sub"), "g.bin"), new byte[] { 3 });
			bool onWindowThread = false;
			using (var ui = Start("", new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }))
			{
				ui.OnDialog = f =>
				{
					// The folder picker of Add hangs on any other thread.
					onWindowThread = !ui.Form.InvokeRequired;
					// Fills the list directly rather than through Add, and turns on deletion of
					// the merged lists.
					Ui.Field<ListBox>(f, "listBox1").Items.Add(extra);
					Ui.Field<CheckBox>(f, "deleteCB").Checked = true;
					Ui.Call(f, "okButton_Click", null, null);
				};
				ui.Select("[SNES]");
				ui.Do(() =>
				{
					// The right click switches the list option to its listd variant, which the
					// multi dir run uses in every folder.
					Ui.Call(ui.Form, "listRB_MouseDown", C<RadioButton>(ui, "listRB"), new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
					C<RadioButton>(ui, "listRB").Checked = true;
					C<RadioButton>(ui, "batchRB").Checked = true;
				});
				Go(ui);
				Assert.True(onWindowThread);
				string[] have = File.ReadAllLines(Path.Combine(snes, "SNESHave.txt"));
				// The merged lists have recounted headers: 3 found and 1 missing out of 4 known.
				Assert.Equal(new[] { " You have 3 of 4 known SNES (v1.00)", "", "Alpha (U)", "Beta (J)", "Gamma (E)" }, have);
				Assert.Equal(new[] { " You are missing 1 of 4 known SNES (v1.00)", "", "Delta (U)" }, File.ReadAllLines(Path.Combine(snes, "SNESMiss.txt")));
				// Because deleteCB was checked, the extra folder keeps neither list.
				Assert.False(File.Exists(Path.Combine(extra, "SNESHave.txt")) || File.Exists(Path.Combine(extra, "SNESMiss.txt")));
			}
		}

		[Fact]
		public void MoveTxtPutsTheListsInTheTxtDirectoryWhereTheSummaryReadsThem()
		{
			string root = Setup.NewDir(), snes = Rom(root, "SNES"), txt = Setup.Sub(root, "txt");
			using (var ui = Start(txt, new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }))
			{
				// A non-empty txt directory in the ini turns Move txt on at start.
				Assert.True(ui.Get(() => C<CheckBox>(ui, "txtMove").Checked));
				ui.Select("[SNES]");
				ui.Do(() => C<RadioButton>(ui, "listRB").Checked = true);
				Go(ui);
				Assert.True(File.Exists(Path.Combine(txt, "SNESHave.txt")) && !File.Exists(Path.Combine(snes, "SNESHave.txt")));
				ui.Click("RomSummary");
				Assert.True(Ui.WaitFor(() => ui.Field<DataTable>("myTable").Rows.Count == 1));
				// The summary row is filled from the list that now lives in the txt directory,
				// which shows that the summary reads from there.
				Assert.Equal(2, ui.Get(() => ui.Field<DataTable>("myTable").Rows[0][3]));
			}
		}

		[Fact]
		public void FixnesScriptLeavesTheFixedImagesRenamed()
		{
			string root = Setup.NewDir(), nes = Rom(root, "NES");
			using (var ui = Start("", new[] { "NES", "Nintendo", nes, "GoodNES.exe" }))
			{
				ui.Select("[NES]");
				ui.Do(() => C<RadioButton>(ui, "convertRB").Checked = true);
				Go(ui);
				// On failure, the message lists every entry under the folder along with the run's
				// output, to show where the files went.
				Assert.True(File.Exists(Path.Combine(nes, "NESRen", "Delta (U).nes")), string.Join(" ", Directory.GetFileSystemEntries(nes, "*", SearchOption.AllDirectories)) + Output(ui));
				Assert.True(File.Exists(Path.Combine(nes, "NESRen", "Alpha (U).nes")) && File.Exists(Path.Combine(nes, "NESDupes", "Alpha (U).nes")));
				Assert.False(Directory.Exists(Path.Combine(nes, "NESNew")));
			}
		}

		[Fact]
		public void PreviewShowsTheMissListOfAnEmptyFolder()
		{
			string root = Setup.NewDir(), snes = Rom(root, "SNES");
			using (var ui = Start("", new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }))
			{
				ui.Select("[SNES]");
				ui.Click("PreviewAllRoms");
				// Carriage returns are stripped so the four names can be matched as one block in
				// sorted order.
				Assert.True(Ui.WaitFor(() => Output(ui).Replace("\r", "").Contains("Alpha (U)\nBeta (J)\nDelta (U)\nGamma (E)")), Output(ui));
			}
		}
	}
}
