using System;
using System.Collections.Generic;
using System.IO;

namespace GoodGUI.Tests
{
	/// <summary>Writes the GoodGUI.ini and the rom folders that a test starts a window on.</summary>
	public static class Setup
	{
		public static string NewDir()
		{
			string d = Path.Combine(Path.GetTempPath(), "goodgui-" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(d);
			return d;
		}

		public static string Sub(string dir, string name, params string[] files)
		{
			string d = Path.Combine(dir, name);
			Directory.CreateDirectory(d);
			foreach (string f in files) File.WriteAllText(Path.Combine(d, f), "");
			return d;
		}

		/// <summary>The settings lines of 0.9 (txtDir null) or 1.4, then a section a system
		/// ({key, name, rom path, file name}).</summary>
		public static void Ini(string goodExeDir, bool same, string cfgOrTxt, bool load, string txtDir, params string[][] systems)
		{
			var l = new List<string> { "Good*.exe Directory=" + goodExeDir, "Same as Rom Path=" + same };
			l.Add(txtDir == null ? "Goodinfo.cfg=" + cfgOrTxt : "txt Directory=" + txtDir);
			l.Add("Check Version At Startup=False");
			l.Add("Load Summary At Startup=" + load);
			l.Add("");
			foreach (string[] s in systems)
			{
				l.AddRange(new[] { "[" + s[0] + "]=" + s[1], "Rom Path=" + s[2], "File Name=" + s[3], "" });
			}
			File.WriteAllLines(Path.Combine(Ui.Dir, "GoodGUI.ini"), l);
		}

		public static void Lists(string dir, string tag, int have, int miss, int total)
		{
			File.WriteAllText(Path.Combine(dir, tag + "Have.txt"), " You have " + have + " of " + total + " known " + tag + " (v1.00)\r\n\r\n");
			File.WriteAllText(Path.Combine(dir, tag + "Miss.txt"), " You are missing " + miss + " of " + total + " known " + tag + " (v1.00)\r\n\r\n");
		}
	}
}
