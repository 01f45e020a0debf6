/*
 * Checks the argument string getArgs builds from the main window's options, and runs of the tool
 * that Setup.Tool writes into a rom folder, for both builds. Start writes an ini with the given
 * tool folder, and Snes makes the rom folder with its tool. Go clicks button1 and waits until the
 * expected output appears and the button reads Go again. The slow and stopped runs use a named
 * pipe made by mkfifo, which keeps a reader blocked until data is written to it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GoodGUI.Tests
{
	/// <summary>The argument builder, and the jobs that run the Good tool stand-in from the
	/// window.</summary>
	public class ToolTests
	{
		static Ui Start(bool v14, string goodExeDir, params string[][] systems)
		{
			Setup.Ini(goodExeDir, true, "", false, v14 ? "" : null, systems);
			return Ui.Program(v14);
		}

		static string Snes(out string snes)
		{
			string root = Setup.NewDir();
			snes = Setup.Sub(root, "snes");
			Setup.Tool(snes, "SNES", snes);
			return root;
		}

		static T C<T>(Ui ui, string name) { return Ui.Field<T>(ui.Form, name); }

		static string Args(Ui ui) { return ui.Get(() => (string)Ui.Call(ui.Form, "getArgs")); }

		static string Output(Ui ui) { return ui.Get(() => C<TextBox>(ui, "textBox1").Text); }

		static void Go(Ui ui, string expect)
		{
			ui.Click("button1");
			Assert.True(Ui.WaitFor(() => Output(ui).Contains(expect) && ui.Get(() => C<Button>(ui, "button1").Text) == "Go"), Output(ui));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ArgumentsComeFromTheCheckedOptionsAndClearEmptiesThem(bool v14)
		{
			string snes;
			Snes(out snes);
			using (var ui = Start(v14, "", new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }))
			{
				// With no option picked, getArgs returns the marker argError and reports a
				// message.
				Assert.Equal("argError", Args(ui));
				ui.WaitSaid("Must select at least 1 argument");
				ui.Do(() => C<RadioButton>(ui, "renameRB").Checked = true);
				Assert.True(ui.Get(() => C<Panel>(ui, "panel3").Visible && C<Panel>(ui, "panel4").Visible));
				ui.Do(() =>
				{
					C<RadioButton>(ui, "dirsRB").Checked = true;
					C<RadioButton>(ui, "sepXRB").Checked = true;
					C<TextBox>(ui, "sepChar").Text = "_";
					C<CheckBox>(ui, "quietCB").Checked = true;
					C<CheckBox>(ui, "configCB").Checked = true;
					C<ComboBox>(ui, "comboBox3").Text = "[SNES]";
				});
				// Each checked option adds a word led by a space. The separator option carries its
				// character (sep_), and the system comes from comboBox3 without its brackets.
				Assert.Equal(" rename dirs sep_ quiet config SNES", Args(ui));
				if (v14)
				{
					ui.Do(() => { C<RadioButton>(ui, "unknownArgsRB").Checked = true; C<TextBox>(ui, "otherTxtBox").Text = "audit2 forceDC"; C<CheckBox>(ui, "quietCB").Checked = true; });
					// The free-text option takes the place of the other options with its own text
					// and keeps quiet, leaving out config and the system.
					Assert.Equal(" audit2 forceDC quiet ", Args(ui));
				}
				ui.Click("button2");
				// button2 clears every option and empties the system box.
				Assert.True(Ui.WaitFor(() => ui.Get(() => !C<RadioButton>(ui, "renameRB").Checked && !C<CheckBox>(ui, "quietCB").Checked && C<ComboBox>(ui, "comboBox3").Text == "")));
			}
		}

		static void RightClick(Ui ui, string handler, string control)
		{
			ui.Do(() => Ui.Call(ui.Form, handler, C<Control>(ui, control), new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
		}

		[Fact]
		public void Variants14ComeByRightClickAndBySystem()
		{
			string root = Snes(out string snes);
			string nes = Setup.Sub(root, "nes");
			Setup.Tool(nes, "NES", null);
			using (var ui = Start(true, "", new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }, new[] { "NES", "Nintendo", nes, "GoodNES.exe" }))
			{
				// Each entry holds a handler, a control and the text that one right click gives
				// that control.
				var right = new[] { "changesRB_MouseDown changesRB changes-", "changesnewRB_MouseDown changesnewRB changesnew-", "listRB_MouseDown listRB listd", "scanRB_MouseDown scanRB scand", "scannewRB_MouseDown scannewRB scannewd" };
				foreach (string r in right)
				{
					string[] p = r.Split(' ');
					RightClick(ui, p[0], p[1]);
					Assert.Equal(p[2], ui.Get(() => C<RadioButton>(ui, p[1]).Text));
				}
				ui.Select("[SNES]");
				Assert.Equal("convert", ui.Get(() => C<RadioButton>(ui, "convertRB").Text));
				ui.Select("[NES]");
				// The second system's tag turns convert into the fixnes script, and a right click
				// then makes it plain fixnes.
				Assert.Equal("fixnes Script", ui.Get(() => C<RadioButton>(ui, "convertRB").Text));
				RightClick(ui, "convertRB_MouseDown", "convertRB");
				Assert.Equal("fixnes", ui.Get(() => C<RadioButton>(ui, "convertRB").Text));
				// dirs cycles through three variants and comes back to dirs on the third right
				// click.
				foreach (string d in new[] { "dirsmd", "dirsmh", "dirs" })
				{
					RightClick(ui, "dirsRB_MouseDown", "dirsRB");
					Assert.Equal(d, ui.Get(() => C<RadioButton>(ui, "dirsRB").Text));
				}
				ui.Select("[SNES]");
				ui.Do(() =>
				{
					C<RadioButton>(ui, "unknownArgsRB").Checked = true;
					C<TextBox>(ui, "otherTxtBox").Text = "list";
					// Pressing Return in the free-text box starts a run at once, without Go.
					Ui.Call(ui.Form, "otherTxtBox_KeyUp", C<TextBox>(ui, "otherTxtBox"), new KeyEventArgs(Keys.Return));
				});
				Assert.True(Ui.WaitFor(() => Output(ui).Contains("wrote SNESHave.txt")), Output(ui));
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void GoRunsTheToolAndTheSummaryReadsItsLists(bool v14)
		{
			string snes;
			Snes(out snes);
			using (var ui = Start(v14, "", new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }))
			{
				if (!v14)
				{
					ui.Click("menuItem6");
					Assert.True(Ui.WaitFor(() => Output(ui).Contains("SNESMiss.txt Not Found\r\nSNESHave.txt Not Found")), Output(ui));
				}
				ui.Do(() => C<RadioButton>(ui, "listRB").Checked = true);
				ui.Click("button1");
				// Go with no system selected reports that and starts nothing.
				ui.WaitSaid("No System Selected");
				ui.Select("[SNES]");
				ui.Do(() => C<CheckBox>(ui, "configCB").Checked = true);
				ui.Click("button1");
				// With config checked, Go asks for a system for it; the two builds' messages
				// differ only in case.
				ui.WaitSaid("Please Select System For " + (v14 ? "Config" : "config"));
				ui.Do(() => C<CheckBox>(ui, "configCB").Checked = false);
				// Go runs on a pool thread: a write to a control from there, which a paint of the
				// window can meet halfway and end the program, now throws.
				Control.CheckForIllegalCrossThreadCalls = true;
				try { Go(ui, "wrote SNESHave.txt and SNESMiss.txt: have 2, missing 2 of 4"); }
				finally { Control.CheckForIllegalCrossThreadCalls = false; }
				ui.Click(v14 ? "RomSummary" : "menuItem6");
				Assert.True(Ui.WaitFor(() => ui.Field<DataTable>("myTable").Rows.Count == 1));
				// The summary reads the lists that the run just wrote in the rom folder.
				Assert.Equal(new object[] { "[SNES]", "Super Nintendo", 2, 2, 0, 4, "(v1.00)", snes }, ui.Get(() => ui.Field<DataTable>("myTable").Rows[0].ItemArray));
				if (v14)
					return;
				// 0.9 shows the output as it comes, in pieces: the tool's first 4096 characters are
				// 32 whole lines ("have 10...", 128 characters each), the rest comes once the tool
				// has read a named pipe, the last image, which the test writes after those lines.
				for (int i = 10; i < 50; i++)
					File.WriteAllBytes(Path.Combine(snes, i + new string('\u00e9', 104) + ".bin"), new byte[] { 1 });
				string pipe = Path.Combine(snes, "zz.bin");
				// mkfifo turns zz.bin into a named pipe, so the tool blocks when it reaches it;
				// being last by name, it is read after the other files.
				System.Diagnostics.Process.Start("mkfifo", "\"" + pipe + "\"").WaitForExit();
				ui.Click("button1");
				// The line reading have 41 is within the first chunk, so it shows while the tool
				// is still blocked.
				Assert.True(Ui.WaitFor(() => Output(ui).Contains("have 41")), Output(ui));
				// Writing to the pipe from a separate task unblocks the tool. The write itself
				// blocks until the tool opens the pipe, so it cannot run on the test thread.
				System.Threading.Tasks.Task.Run(() => File.WriteAllBytes(pipe, new byte[] { 2 }));
				// On failure only the last 200 characters of the long output are shown.
				Assert.True(Ui.WaitFor(() => Output(ui).Contains("wrote SNESHave.txt and SNESMiss.txt: have 2, missing 2 of 4") && ui.Get(() => C<Button>(ui, "button1").Text) == "Go"), Output(ui).Substring(Output(ui).Length - 200));
			}
		}

		/// <summary>1.4's Stop kills the tool it started; 0.9's kills the processes named after the
		/// tool.</summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void StopEndsTheRunningTool(bool v14)
		{
			string snes;
			Snes(out snes);
			// The last image is a named pipe: reading it, the tool waits until it is stopped.
			System.Diagnostics.Process.Start("mkfifo", "\"" + Path.Combine(snes, "zz.bin") + "\"").WaitForExit();
			// Searches /proc for a process whose command line names the rom folder. A process that
			// ends during the search throws, and that counts as not found.
			Func<bool> toolRuns = () => Directory.GetDirectories("/proc").Any(d =>
			{
				try { return File.ReadAllText(Path.Combine(d, "cmdline")).Contains(snes); }
				catch (Exception) { return false; }
			});
			using (var ui = Start(v14, "", new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }))
			{
				ui.Select("[SNES]");
				ui.Do(() => C<RadioButton>(ui, "renameRB").Checked = true);
				// 0.9's timer writes the progress from a timer thread; only through Invoke may it
				// reach the window (Mono's CheckForIllegalCrossThreadCalls lets a label's text by).
				bool offThread = false;
				if (!v14)
					ui.Do(() => C<Label>(ui, "label1").TextChanged += (s, e) => offThread |= ui.Form.InvokeRequired);
				ui.Click("button1");
				Assert.True(Ui.WaitFor(() => File.Exists(Path.Combine(snes, "SNESDupes", "Alpha (U).snes"))));
				// The tool is still blocked on the pipe after the third file has been moved.
				Assert.True(toolRuns());
				// 0.9's bar: 3 of the 8 files the folder held at the start have been renamed away.
				if (!v14)
					Assert.True(Ui.WaitFor(() => ui.Get(() => C<ProgressBar>(ui, "progressBar1").Value == 3 && C<Label>(ui, "label1").Text == "Progress 37.5%")), ui.Get(() => C<Label>(ui, "label1").Text));
				Assert.False(offThread);
				ui.Click("button1");
				ui.WaitSaid("GoodSNES.exe Stopped Successfully");
				Assert.True(Ui.WaitFor(() => ui.Get(() => C<Button>(ui, "button1").Text) == "Go" && !toolRuns()));
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void MoveFromRenToRootBringsTheRenamedFilesBack(bool v14)
		{
			string snes;
			Snes(out snes);
			using (var ui = Start(v14, "", new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }))
			{
				ui.Select("[SNES]");
				ui.Do(() => { C<RadioButton>(ui, "renameRB").Checked = true; C<RadioButton>(ui, "dirsRB").Checked = true; });
				Go(ui, "renamed b.bin");
				// dirs sorts renamed files into named subfolders of the Ren folder, Japan here.
				Assert.True(File.Exists(Path.Combine(snes, "SNESRen", "Japan", "Beta (J).snes")));
				// 0.9's move runs on a pool thread and writes the window's controls through Invoke.
				Control.CheckForIllegalCrossThreadCalls = !v14;
				try
				{
					ui.Click(v14 ? "RenToRoot" : "menuItem2");
					Assert.True(Ui.WaitFor(() => !Directory.Exists(Path.Combine(snes, "SNESRen"))));
				}
				finally { Control.CheckForIllegalCrossThreadCalls = false; }
				Assert.True(File.Exists(Path.Combine(snes, "Alpha (U).snes")) && File.Exists(Path.Combine(snes, "Beta (J).snes")));
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void StopMoveLeavesTheRestInRen(bool v14)
		{
			string snes;
			Snes(out snes);
			// Enough files that the move is still going when Stop Move is clicked.
			string ren = Setup.Sub(snes, "SNESRen", Enumerable.Range(0, v14 ? 5000 : 1000).Select(i => i + ".snes").ToArray());
			using (var ui = Start(v14, "", new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }))
			{
				ui.Select("[SNES]");
				ui.Click(v14 ? "RenToRoot" : "menuItem2");
				Assert.True(Ui.WaitFor(() => ui.Get(() => C<Button>(ui, "button1").Text) == "Stop Move"));
				ui.Click("button1");
				// A larger limit is passed here because the move ends only once it notices the
				// stop.
				Assert.True(Ui.WaitFor(() => ui.Get(() => C<Button>(ui, "button1").Text) == "Go", 60));
				if (v14)
					ui.WaitSaid("Move successfully stopped");
				// Files still in the Ren folder show that the move ended before it had moved
				// everything.
				Assert.NotEmpty(Directory.GetFiles(ren));
			}
		}
	}
}
