/*
 * Tests drive two form classes through the Ui helper: `ColoredRowTestApp.Form1` with numbered menu
 * items, and `GoodGUI.Form1` (the v14 case) with named controls. Each test first builds folders
 * and lists with Setup, then writes GoodGUI.ini through `Setup.Ini`. It then clicks controls and
 * waits either for a status message or for a window with a matching title. The update-check
 * outcome is driven by the text that `Version` writes into `version.txt`.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace GoodGUI.Tests
{
	/// <summary>The View and Help jobs that open the viewer stand-in, and the update check
	/// against the update stand-in.</summary>
	public class ViewTests
	{
		/// <summary>
		/// Builds a new root whose snes folder holds GoodSNES.exe, Goodinfo.cfg and generated SNES
		/// lists, then deletes SNESHave.txt so the Have action always takes its not-found path;
		/// returns the root and hands out the snes folder.
		/// </summary>
		static string Roms(out string snes)
		{
			string root = Setup.NewDir();
			snes = Setup.Sub(root, "snes", "GoodSNES.exe", "Goodinfo.cfg");
			Setup.Lists(snes, "SNES", 1, 1, 2);
			File.Delete(Path.Combine(snes, "SNESHave.txt"));
			return root;
		}

		[Fact]
		public void View09OpensTheListsAndFilesOfTheSelectedSystem()
		{
			string snes;
			Roms(out snes);
			Setup.Ini("", true, "", false, null, new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" });
			using (var ui = new Ui(() => new ColoredRowTestApp.Form1()))
			{
				// Clicked before any system is selected, so the form must report that rather than
				// open a list.
				ui.Click("menuItem3");
				ui.WaitSaid("No System Selected");
				ui.Select("[SNES]");
				ui.Click("menuItem3");
				Ui.Window("^SNESMiss.txt$");
				ui.Click("menuItem4");
				ui.WaitSaid("SNESHave.txt Not Found");
				ui.Click("menuItem10");
				Ui.Window("^GoodGUI.ini$");
				ui.Click("menuItem11");
				Ui.Window("^Goodinfo.cfg$");
			}
		}

		[Fact]
		public void View14OpensTheListsFromTheTxtDirectoryAndTheRomFolder()
		{
			string snes;
			// SNESMiss.txt is moved into a separate txt folder given to the ini, so v14 must read
			// lists from there; the missing Have list is then reported under that txt path.
			string txt = Setup.Sub(Roms(out snes), "txt");
			File.Move(Path.Combine(snes, "SNESMiss.txt"), Path.Combine(txt, "SNESMiss.txt"));
			Setup.Ini("", true, null, false, txt, new[] { "SNES", "Super Nintendo", snes, "GoodSNES.exe" });
			using (var ui = new Ui(() => new GoodGUI.Form1()))
			{
				ui.Click("MissList");
				ui.WaitSaid("No System Selected");
				// With no system selected, opening the rom directory reports that it doesn't
				// exist.
				ui.Click("OpenRomDirectory");
				ui.WaitSaid("Rom directory doesn't exist");
				ui.Select("[SNES]");
				ui.Click("MissList");
				Ui.Window("^SNESMiss.txt$");
				ui.Click("HaveList");
				ui.WaitSaid("Warning - File Not Found|" + txt + "\\SNESHave.txt");
				ui.Click("ViewCfg");
				Ui.Window("^" + Path.Combine(snes, "Goodinfo.cfg") + "$");
				ui.Click("ViewIni");
				Ui.Window("^" + Path.Combine(Ui.Dir, "GoodGUI.ini") + "$");
				ui.Click("OpenRomDirectory");
				Ui.Window("^" + snes + "$");
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void HelpOpensTheReadMeInTheViewer(bool v14)
		{
			Setup.Ini("", true, v14 ? null : "", false, v14 ? "" : null);
			using (var ui = Ui.Program(v14))
			{
				ui.Click(v14 ? "HelpFileOpen" : "menuItem17");
				Ui.Window("^" + Path.Combine(Ui.Dir, "ReadMe.doc") + "$");
			}
		}

		static void Version(string text)
		{
			File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("GOODGUI_RUN"), "updates", "version.txt"), text);
		}

		[Theory]
		[InlineData(false, "1.5S")]
		[InlineData(true, "1.5S")]
		[InlineData(false, "1.5")]
		public void StartWithCheckVersionSaysANewerOneIsAvailable(bool v14, string version)
		{
			Version(version);
			Setup.Ini("", true, v14 ? null : "", false, v14 ? "" : null);
			// Flips the startup flag in the ini just written, so the check runs when the program
			// starts, without any click.
			File.WriteAllText(Path.Combine(Ui.Dir, "GoodGUI.ini"), File.ReadAllText(Path.Combine(Ui.Dir, "GoodGUI.ini")).Replace("Check Version At Startup=False", "Check Version At Startup=True"));
			using (var ui = Ui.Program(v14))
			{
				// v14 shows a dialog whose label1 is checked, while the older form only posts a
				// message; for the older form, both "1.5S" and "1.5" must lead to the same 1.5
				// message.
				if (v14)
					Assert.True(Ui.WaitFor(() => ui.Dialogs.Count == 1 && Ui.Field<Label>(ui.Dialogs[0], "label1").Text == "GoodGUI version 1.5 is available at", 60));
				else
					ui.WaitSaid("GoodGUI Version 1.5 now available");
			}
		}

		[Fact]
		public void CheckForUpdates14ShowsTheUpdateDialogOrSaysItIsUpToDate()
		{
			Setup.Ini("", true, null, false, "");
			using (var ui = new Ui(() => new GoodGUI.Form1()))
			{
				// Each dialog has its link handler invoked and is then closed, so the link target
				// opens as a window and the dialog doesn't block later clicks.
				ui.OnDialog = f => { Ui.Call(f, "linkLabel1_LinkClicked", f, null); f.Close(); };
				Version("1.5S");
				ui.Click("UpdateCheck");
				// On timeout, the failure text lists everything said plus all open window names.
				Assert.True(Ui.WaitFor(() => ui.Dialogs.Count == 1, 60), string.Join("/", ui.Said) + " windows: " + Ui.Xdo("search --name . getwindowname %@"));
				Assert.Equal("GoodGUI version 1.5 is available at", Ui.Field<Label>(ui.Dialogs[0], "label1").Text);
				Ui.Window("^http://updates.example/GoodGUI.rar$");
				// A lower version makes the same click report up to date instead.
				Version("1.4S");
				ui.Click("UpdateCheck");
				ui.WaitSaid("Your GoodGUI is up to date.");
				// The default proxy is swapped so the fetch fails with the error message, and it
				// is restored in finally so later requests use the original.
				IWebProxy proxy = WebRequest.DefaultWebProxy;
				WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
				try
				{
					ui.Click("UpdateCheck");
					ui.WaitSaid("Error getting version number");
				}
				finally { WebRequest.DefaultWebProxy = proxy; }
			}
		}
	}
}
