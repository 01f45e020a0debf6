/*
 * Opens the configuration dialog and the tools dialogs of both builds from their menu items; v14
 * chooses the 1.4 window and false the 0.9 one. Each test writes an ini with Setup.Ini, starts the
 * window through Ui and waits until a form of the dialog's type appears in ui.Dialogs. It then
 * sets the dialog's private controls and calls its private handlers by name on the dialog's own
 * thread. Results are checked through the files the dialogs write and the text their controls
 * show.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GoodGUI.Tests
{
	/// <summary>Main > Config, the Tools dialogs and Help > About, opened from the menus.</summary>
	public class DialogTests
	{
		static Ui Start(bool v14, string cfgOrTxt, params string[][] systems)
		{
			// The same text goes to whichever ini slot the build reads: the cfg argument for 0.9
			// and the txt-directory argument for 1.4, with null in the other.
			Setup.Ini("", true, v14 ? null : cfgOrTxt, false, v14 ? cfgOrTxt : null, systems);
			return Ui.Program(v14);
		}

		static Form Dialog(Ui ui, string type)
		{
			// Dialogs are matched by type name only, and Find returns the first match. That is why
			// the second Config dialog in the config test is fetched with Last.
			Assert.True(Ui.WaitFor(() => ui.Dialogs.Exists(f => f.GetType().Name == type)), type + " did not open");
			return ui.Dialogs.Find(f => f.GetType().Name == type);
		}

		static T On<T>(Form f, Func<T> fn) { return Ui.On(f, fn); }

		static void On(Form f, Action a) { Ui.On(f, () => { a(); return 0; }); }

		/// <summary>
		/// BeginInvoke queues the handler and returns at once. A handler that shows a message box
		/// or closes the dialog therefore does not hold up the test, which then waits for the
		/// handler's effect.
		/// </summary>
		static void Click(Form f, string handler) { f.BeginInvoke((MethodInvoker)(() => Ui.Call(f, handler, null, EventArgs.Empty))); }

		static T C<T>(Form f, string name) { return Ui.Field<T>(f, name); }

		static string Snes(out string root)
		{
			root = Setup.NewDir();
			string snes = Setup.Sub(root, "snes");
			Setup.Tool(snes, "SNES", null);
			return snes;
		}

		static string List(string dir, string name, params string[] names)
		{
			string f = Path.Combine(dir, name);
			// Writes a list in the tool's format: a header line giving the name count out of 9, a
			// blank line, then one name per line. For example, three names give a header reading 3
			// of 9.
			File.WriteAllLines(f, new[] { " You are missing " + names.Length + " of 9 known SNES (v1.00)", "" }.Concat(names).ToArray());
			return f;
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ConfigSavesTheIniAndTheWindowReloadsIt(bool v14)
		{
			string root, snes = Snes(out root), gen = Setup.Sub(root, "gen"), txt = Setup.Sub(root, "txt");
			Setup.Tool(gen, "Gen", null);
			using (var ui = Start(v14, "", new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }, new[] { "Gen", "Sega Genesis", "", "GoodGen.exe" }))
			{
				// Only one system is listed at first because the second system's rom path in the
				// ini is empty. The edit below points that path at the folder holding the second
				// tool, which raises the count to 2.
				Assert.True(Ui.WaitFor(() => ui.Get(() => Ui.Field<ComboBox>(ui.Form, "comboBox1").Items.Count) == 1));
				ui.Click(v14 ? "Configuration" : "menuItem9");
				Form f = Dialog(ui, "Config");
				Assert.Equal(v14 ? "txt Directory" : "Goodinfo.cfg", On(f, () => C<Label>(f, "cfgLabel").Text));
				On(f, () =>
				{
					C<TextBox>(f, "cfgTxt").Text = txt;
					foreach (Control p in C<Panel>(f, "mainPanel").Controls)
					{
						// Finds the row panel that holds the second system's tag label and sets
						// its textBoxThree field. The saved ini shows that field as the Rom Path.
						if (p.Controls.Cast<Control>().Any(c => c.Text == "[Gen]"))
							p.Controls.Cast<Control>().First(c => c.Name.StartsWith("textBoxThree")).Text = gen;
					}
				});
				// Save closes the dialog itself, whichever window has the focus.
				Click(f, "saveButton_Click");
				Assert.True(Ui.WaitFor(() => ui.Get(() => Ui.Field<ComboBox>(ui.Form, "comboBox1").Items.Count) == 2), string.Join("/", ui.Said));
				string[] ini = File.ReadAllLines(Path.Combine(Ui.Dir, "GoodGUI.ini"));
				// The first five ini lines are fixed settings in a fixed order. Only the third key
				// differs between the builds, and the boolean values keep the case they are
				// written with.
				Assert.Equal(new[] { "Good*.exe Directory=", "Same as Rom Path=true", (v14 ? "txt Directory=" : "Goodinfo.cfg=") + txt, "Check Version At Startup=False", "Load Summary At Startup=False" }, ini.Take(5).ToArray());
				Assert.Contains("Rom Path=" + gen, ini);
				// The close box saves too, and leaves the main window open.
				ui.Click(v14 ? "Configuration" : "menuItem9");
				// The closed first dialog still counts in ui.Dialogs, so two Config forms are
				// expected and Last picks the new one.
				Assert.True(Ui.WaitFor(() => ui.Dialogs.Count(d => d.GetType().Name == "Config") == 2));
				f = ui.Dialogs.Last(d => d.GetType().Name == "Config");
				// Closing with Form.Close takes the close-box path, and the asserts that follow
				// show that this path saves the ini too.
				On(f, () => { C<TextBox>(f, "goodTxt").Text = root; f.Close(); });
				Assert.True(Ui.WaitFor(() => !f.Visible));
				Assert.Equal("Good*.exe Directory=" + root, File.ReadAllLines(Path.Combine(Ui.Dir, "GoodGUI.ini"))[0]);
				Assert.True(ui.Get(() => ui.Form.Visible));
				Assert.False(ui.SaidSomething("Error|"), string.Join("/", ui.Said));
			}
		}

		[Fact]
		public void CompareListsShowsAndSavesTheNamesTheSecondLacks()
		{
			string root = Setup.NewDir();
			using (var ui = Start(false, ""))
			{
				ui.Click("menuItem13");
				Form f = Dialog(ui, "TxtCompare");
				Click(f, "compareButton_Click");
				ui.WaitSaid("Select two lists to compare");
				On(f, () =>
				{
					C<TextBox>(f, "list1Txt").Text = List(root, "a.txt", "Alpha", "Beta", "Gamma");
					C<TextBox>(f, "list2Txt").Text = List(root, "b.txt", "Beta");
					Ui.Call(f, "compareButton_Click", null, EventArgs.Empty);
					Ui.Call(f, "save", Path.Combine(root, "out.txt"));
				});
				Assert.Equal("2 names not in the second list", On(f, () => C<Label>(f, "countLabel").Text));
				// The output has a header naming the count and both file names, then a blank line,
				// then the first list's names that the second lacks, in list order.
				Assert.Equal(new[] { " 2 of a.txt not in b.txt", "", "Alpha", "Gamma" }, File.ReadAllLines(Path.Combine(root, "out.txt")));
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void FtpQueueFileNamesEachListedFileOnTheSite(bool v14)
		{
			string root, snes = Snes(out root);
			using (var ui = Start(v14, "", new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }))
			{
				ui.Select("[SNES]");
				ui.Click(v14 ? "TxtToQueue" : "menuItem5");
				Form f = Dialog(ui, "fxp");
				Click(f, "saveButton_Click");
				ui.WaitSaid("No System Selected");
				On(f, () =>
				{
					C<ComboBox>(f, "systemBox").SelectedIndex = 0;
					C<TextBox>(f, "listTxt").Text = List(root, "m.txt", "Alpha (U)", "Beta (J)");
					C<TextBox>(f, "siteTxt").Text = "/roms/snes/";
				});
				// save is queued instead of being called inside On, which leaves the test thread
				// free to wait for the message the call reports.
				f.BeginInvoke((MethodInvoker)(() => Ui.Call(f, "save", Path.Combine(root, "queue.txt"))));
				ui.WaitSaid("queue.txt written");
				// 1.4 reads Goodinfo.cfg from the selected system's rom folder; 0.9's ini names none.
				string ext = v14 ? ".snes" : "";
				// Each listed name gets the site prefix, and the extension is added only when a
				// cfg was read.
				Assert.Equal(new[] { "/roms/snes/Alpha (U)" + ext, "/roms/snes/Beta (J)" + ext }, File.ReadAllLines(Path.Combine(root, "queue.txt")));
				if (!v14) ui.WaitSaid("Goodinfo.cfg Not Found");
			}
		}

		/// <summary>1.4 takes Goodinfo.cfg from the selected system's rom folder, 0.9 from its
		/// ini.</summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void CopyFilesFromAListCopiesTheFoundOnesAndNamesTheOthers(bool v14)
		{
			string root, snes = Snes(out root), lists = Setup.Sub(root, "lists"), target = Setup.Sub(root, "target");
			// The only file that exists sits in a subfolder of the list's folder, so the copy has
			// to look below that folder to find it.
			File.WriteAllText(Path.Combine(Setup.Sub(lists, "sub"), "Alpha (U).snes"), "a");
			// For 0.9 the ini names the Goodinfo.cfg that Setup.Tool leaves in the rom folder, as
			// the file listing in the delete test shows.
			using (var ui = Start(v14, v14 ? "" : Path.Combine(snes, "Goodinfo.cfg"), new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }))
			{
				if (v14) ui.Select("[SNES]");
				ui.Click(v14 ? "FilesTxtToDir" : "menuItem12");
				Form f = Dialog(ui, "FixFile");
				On(f, () =>
				{
					C<ComboBox>(f, "systemBox").SelectedIndex = 0;
					C<TextBox>(f, "listTxt").Text = List(lists, "m.txt", "Alpha (U)", "Beta (J)");
					C<TextBox>(f, "targetTxt").Text = target;
					Ui.Call(f, "copyButton_Click", null, EventArgs.Empty);
				});
				Assert.True(File.Exists(Path.Combine(target, "Alpha (U).snes")));
				Assert.Contains("not found Beta (J).snes", On(f, () => C<TextBox>(f, "resultTxt").Text));
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void DeleteListsRemovesTheCheckedSystemsListsAndDb(bool v14)
		{
			string root, snes = Snes(out root), txt = Setup.Sub(root, "txt");
			// Writes the system's have and miss lists, its db file and an unrelated file. Only the
			// unrelated file and the tool's own files may survive the delete.
			foreach (string f in new[] { "SNESHave.txt", "SNESMiss.txt", "GoodSNES.db", "notes.txt" }) File.WriteAllText(Path.Combine(snes, f), "");
			File.WriteAllText(Path.Combine(txt, "SNESScan.txt"), "");
			using (var ui = Start(v14, v14 ? txt : "", new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }))
			{
				ui.Click(v14 ? "DeleteLists" : "menuItem15");
				Form f = Dialog(ui, "CleanLists");
				On(f, () => C<CheckedListBox>(f, "systemList").SetItemChecked(0, true));
				Click(f, "deleteButton_Click");
				Assert.True(Ui.WaitFor(() => On(f, () => C<TextBox>(f, "resultTxt").Text).Contains("done")));
				// An ordinal sort puts the upper-case tool file names before Goodinfo.cfg by
				// character code; a culture sort would reverse that order.
				Assert.Equal(new[] { "GoodSNES.dat", "GoodSNES.exe", "Goodinfo.cfg", "notes.txt" }, Directory.GetFiles(snes).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray());
				// The scan list in the txt directory is removed only by 1.4, whose ini names that
				// directory.
				Assert.Equal(!v14, File.Exists(Path.Combine(txt, "SNESScan.txt")));
			}
		}

		[Fact]
		public void DeleteRomsRemovesTheFilesThatMatchThePattern()
		{
			string root, snes = Snes(out root);
			File.WriteAllText(Path.Combine(snes, "Beta (J).snes"), "");
			File.WriteAllText(Path.Combine(snes, "Alpha (U).snes"), "");
			using (var ui = Start(true, "", new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }))
			{
				ui.Click("DeleteRoms");
				Form f = Dialog(ui, "DeleteFiles");
				On(f, () => { C<ComboBox>(f, "systemBox").SelectedIndex = 0; Ui.Call(f, "findButton_Click", null, EventArgs.Empty); });
				Assert.Equal(1, On(f, () => C<ListBox>(f, "fileList").Items.Count));
				Click(f, "deleteButton_Click");
				ui.WaitSaid("1 files deleted");
				Assert.False(File.Exists(Path.Combine(snes, "Beta (J).snes")));
				Assert.True(File.Exists(Path.Combine(snes, "Alpha (U).snes")));
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void CfgSwipeEditsOneSectionAndKeepsTheOthers(bool v14)
		{
			string root, snes = Snes(out root), cfg = Path.Combine(snes, "Goodinfo.cfg");
			// Three sections separated by blank lines, with the edited section in the middle. The
			// save must therefore keep the sections on both sides of it and the blank separators.
			File.WriteAllLines(cfg, new[] { "[Gen]", "ext=.bin", "", "[SNES]", "ext=.smc", "(U)=USA", "", "[NES]", "ext=.nes" });
			using (var ui = Start(v14, v14 ? "" : cfg, new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" }, new[] { "NES", "Nintendo", "", "GoodNES.exe" }))
			{
				if (v14) ui.Select("[SNES]");
				ui.Click(v14 ? "CfgSwipe" : "menuItem14");
				Form f = Dialog(ui, "cfgEdit");
				On(f, () => C<ComboBox>(f, "systemBox").SelectedIndex = 1);
				Assert.Equal(new[] { "ext=.smc", "(U)=USA" }, On(f, () => C<TextBox>(f, "sectionTxt").Lines));
				On(f, () => C<TextBox>(f, "sectionTxt").Lines = new[] { "ext=.sfc" });
				Click(f, "saveButton_Click");
				ui.WaitSaid("[SNES] saved");
				// Only the section's body lines are replaced. Its header and the blank line after
				// it stay.
				Assert.Equal(new[] { "[Gen]", "ext=.bin", "", "[SNES]", "ext=.sfc", "", "[NES]", "ext=.nes" }, File.ReadAllLines(cfg));
			}
			if (v14) return;
			// Reruns 0.9 with an empty cfg path; the cfg editor's menu item then reports that the
			// file is missing.
			Setup.Ini("", true, "", false, null);
			using (var ui = new Ui(() => new ColoredRowTestApp.Form1()))
			{
				ui.Click("menuItem14");
				ui.WaitSaid("Goodinfo.cfg Not Found");
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void AboutNamesTheProgramAndItsVersion(bool v14)
		{
			using (var ui = Start(v14, ""))
			{
				ui.Click(v14 ? "AboutMenu" : "menuItem8");
				Form f = Dialog(ui, "About");
				AssemblyName a = Assembly.GetEntryAssembly().GetName();
				// The label shows only the major and minor parts of the entry assembly's version.
				Assert.Equal("GoodGUI version " + a.Version.ToString(2), On(f, () => C<Label>(f, "label1").Text));
			}
		}
	}
}
