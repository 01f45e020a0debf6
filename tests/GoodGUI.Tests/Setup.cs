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

		static string Sha1(byte[] b)
		{
			using (var sha = System.Security.Cryptography.SHA1.Create())
				return BitConverter.ToString(sha.ComputeHash(b)).Replace("-", "").ToLowerInvariant();
		}

		/// <summary>The Good tool stand-in of a system (copied from stubs/ready's tools folder)
		/// with its dat and Goodinfo.cfg in toolDir, and in romDir (when not null) images: two
		/// known, a duplicate of the first, an unknown one, and for NES an image whose header
		/// bytes 7 to 15 are dirty and that is known only once cleaned.</summary>
		public static void Tool(string toolDir, string tag, string romDir)
		{
			File.Copy(Path.Combine(Environment.GetEnvironmentVariable("GOODGUI_RUN"), "tools", "Good" + tag + ".exe"), Path.Combine(toolDir, "Good" + tag + ".exe"), true);
			byte[] dirty = new byte[32];
			dirty[0] = (byte)'N'; dirty[9] = 7;
			byte[] clean = (byte[])dirty.Clone();
			clean[9] = 0;
			File.WriteAllLines(Path.Combine(toolDir, "Good" + tag + ".dat"), new[] { "v1.00",
				Sha1(new byte[] { 1 }) + " Alpha (U)", Sha1(new byte[] { 2 }) + " Beta (J)", Sha1(new byte[] { 3 }) + " Gamma (E)", Sha1(clean) + " Delta (U)" });
			File.WriteAllLines(Path.Combine(toolDir, "Goodinfo.cfg"), new[] { "[" + tag + "]", "ext=." + tag.ToLower(), "(U)=USA", "(J)=Japan" });
			if (romDir == null) return;
			File.WriteAllBytes(Path.Combine(romDir, "a.bin"), new byte[] { 1 });
			File.WriteAllBytes(Path.Combine(romDir, "b.bin"), new byte[] { 2 });
			File.WriteAllBytes(Path.Combine(romDir, "c.bin"), new byte[] { 1 });
			File.WriteAllBytes(Path.Combine(romDir, "z.bin"), new byte[] { 9 });
			if (tag == "NES") File.WriteAllBytes(Path.Combine(romDir, "d.nes"), dirty);
		}

		public static void Lists(string dir, string tag, int have, int miss, int total)
		{
			File.WriteAllText(Path.Combine(dir, tag + "Have.txt"), " You have " + have + " of " + total + " known " + tag + " (v1.00)\r\n\r\n");
			File.WriteAllText(Path.Combine(dir, tag + "Miss.txt"), " You are missing " + miss + " of " + total + " known " + tag + " (v1.00)\r\n\r\n");
		}
	}
}
