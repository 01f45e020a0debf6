// Stand-in for the Good*.exe rom tools (GoodSNES, GoodGen, GoodNES, ...) that GoodGUI runs.
// Its tag is its file name less "Good" and ".exe". Beside its exe it reads Good<TAG>.dat (first
// line the version, then "<sha1> <name>" a known image) and Goodinfo.cfg (section [TAG], or the
// one "config X" names: "ext=.smc" and "tag=folder" lines such as "(U)=USA"). It works on the
// files of its current folder and prints a line for each thing it does. Its process carries its
// file's name, as the real tool's does (see RunUnderOwnName).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace GoodTool
{
	public static class Program
	{
		static string tag, home, version = "";
		static readonly Dictionary<string, string> known = new Dictionary<string, string>();
		static readonly List<string> order = new List<string>();
		static string ext = "";
		static readonly List<KeyValuePair<string, string>> dirTags = new List<KeyValuePair<string, string>>();
		static readonly Dictionary<string, string> db = new Dictionary<string, string>();
		static bool useDb = true;

		[DllImport("libc")]
		static extern int readlink(string path, byte[] buf, int size);

		[DllImport("libc")]
		static extern int prctl(int option, IntPtr arg2);

		const int PR_SET_PDEATHSIG = 1, SIGKILL = 9;

		/// <summary>A real tool's process is named after its file, and 0.9's Stop finds it by that
		/// name. Under Mono this one goes by the runtime's name, and a program names the processes
		/// it started by their full path; so the tool runs again in a child, under a copy of the
		/// runtime named after its file (kept in TEMP\goodtool), that dies with this process:
		/// killing either ends the tool. Returns the child's exit code, or null in that child
		/// (and where there is no /proc).</summary>
		static int? RunUnderOwnName(string exe, string[] args)
		{
			string name = Path.GetFileNameWithoutExtension(exe);
			byte[] link = new byte[4096];
			int n = File.Exists("/proc/self/exe") ? readlink("/proc/self/exe", link, link.Length) : -1;
			if (n <= 0) return null;
			if (Path.GetFileName(System.Text.Encoding.UTF8.GetString(link, 0, n)) == name)
			{
				prctl(PR_SET_PDEATHSIG, (IntPtr)SIGKILL);
				return null;
			}
			string runtime = Path.Combine(Path.GetTempPath(), "goodtool", name);
			if (!File.Exists(runtime))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(runtime));
				string part = runtime + "." + Process.GetCurrentProcess().Id;
				File.Copy("/proc/self/exe", part, true);
				try { File.Move(part, runtime); } catch (IOException) { File.Delete(part); }
			}
			string line = "\"" + exe + "\"" + string.Concat(args.Select(a => " \"" + a + "\""));
			using (Process p = Process.Start(new ProcessStartInfo(runtime, line) { UseShellExecute = false }))
			{
				p.WaitForExit();
				return p.ExitCode;
			}
		}

		public static int Main(string[] args)
		{
			string exe = typeof(Program).Assembly.Location;
			int? code = RunUnderOwnName(exe, args);
			if (code.HasValue) return code.Value;
			// Like a C program's stdout into a pipe, the output is buffered and comes 4 KB at a time.
			var output = new StreamWriter(Console.OpenStandardOutput(), new System.Text.UTF8Encoding(false), 4096);
			Console.SetOut(output);
			home = Path.GetDirectoryName(exe);
			tag = Path.GetFileNameWithoutExtension(exe).Replace("Good", "");
			List<string> a = args.SelectMany(s => s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToList();
			int c = a.IndexOf("config");
			string section = c >= 0 && c + 1 < a.Count ? a[c + 1] : tag;
			ReadDat();
			ReadCfg(section);
			useDb = !a.Contains("nodb");
			if (useDb) ReadDb();
			foreach (string s in a)
			{
				switch (s)
				{
					case "list": List(false); break;
					case "listd": List(true); break;
					case "scan": Scan(false, false); break;
					case "scand": Scan(true, false); break;
					case "scannew": Scan(false, true); break;
					case "scannewd": Scan(true, true); break;
					case "rename": Rename(a, true); break;
					case "move": Rename(a, false); break;
					case "fixnes": FixNes(); break;
					default: Console.WriteLine("switch " + s); break;
				}
			}
			if (useDb) WriteDb();
			output.Flush();
			return 0;
		}

		static void ReadDat()
		{
			string dat = Path.Combine(home, "Good" + tag + ".dat");
			if (!File.Exists(dat)) { Console.WriteLine("Good" + tag + ".dat not found"); return; }
			string[] lines = File.ReadAllLines(dat);
			version = lines.Length > 0 ? lines[0].Trim() : "";
			foreach (string l in lines.Skip(1))
			{
				int sp = l.IndexOf(' ');
				if (sp <= 0) continue;
				known[l.Substring(0, sp).ToLowerInvariant()] = l.Substring(sp + 1).Trim();
				order.Add(l.Substring(sp + 1).Trim());
			}
		}

		static void ReadCfg(string section)
		{
			string cfg = Path.Combine(home, "Goodinfo.cfg");
			if (!File.Exists(cfg)) return;
			bool inside = false;
			foreach (string l in File.ReadAllLines(cfg))
			{
				string t = l.Trim();
				if (t.StartsWith("[")) { inside = t == "[" + section + "]"; continue; }
				int eq = t.IndexOf('=');
				if (!inside || eq <= 0) continue;
				if (t.StartsWith("ext=")) ext = t.Substring(4);
				else dirTags.Add(new KeyValuePair<string, string>(t.Substring(0, eq), t.Substring(eq + 1)));
			}
		}

		static string DbFile { get { return Path.Combine(home, "Good" + tag + ".db"); } }

		static void ReadDb()
		{
			if (!File.Exists(DbFile)) return;
			foreach (string l in File.ReadAllLines(DbFile))
			{
				int sp = l.IndexOf(' ');
				if (sp > 0) db[l.Substring(sp + 1)] = l.Substring(0, sp);
			}
		}

		static void WriteDb()
		{
			File.WriteAllLines(DbFile, db.Select(p => p.Value + " " + p.Key).ToArray());
		}

		/// <summary>The images of the current folder (and below it): everything but the tool's
		/// own files and lists.</summary>
		static List<string> Images(bool deep)
		{
			string[] skip = { ".txt", ".exe", ".dat", ".db", ".cfg", ".log" };
			return Directory.GetFiles(".", "*", deep ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
				.Where(f => !skip.Contains(Path.GetExtension(f).ToLowerInvariant()))
				.Select(f => f.Substring(2)).OrderBy(f => f, StringComparer.Ordinal).ToList();
		}

		static string Sha1(string file)
		{
			FileInfo fi = new FileInfo(file);
			string key = fi.FullName + "|" + fi.Length + "|" + fi.LastWriteTimeUtc.Ticks;
			string h;
			if (useDb && db.TryGetValue(key, out h)) return h;
			using (var sha = SHA1.Create())
			using (var s = File.OpenRead(file))
				h = BitConverter.ToString(sha.ComputeHash(s)).Replace("-", "").ToLowerInvariant();
			db[key] = h;
			return h;
		}

		static string Known(string file)
		{
			string name;
			return known.TryGetValue(Sha1(file), out name) ? name : null;
		}

		static void List(bool deep)
		{
			var have = new SortedSet<string>(StringComparer.Ordinal);
			foreach (string f in Images(deep))
			{
				string k = Known(f);
				if (k != null) { have.Add(k); Console.WriteLine("have " + f + " = " + k); }
			}
			var miss = order.Where(n => !have.Contains(n)).Distinct().OrderBy(n => n, StringComparer.Ordinal).ToList();
			int total = have.Count + miss.Count;
			string known = " known " + tag + " (" + version + ")";
			File.WriteAllLines(tag + "Have.txt", new[] { " You have " + have.Count + " of " + total + known, "" }.Concat(have).ToArray());
			File.WriteAllLines(tag + "Miss.txt", new[] { " You are missing " + miss.Count + " of " + total + known, "" }.Concat(miss).ToArray());
			Console.WriteLine("wrote " + tag + "Have.txt and " + tag + "Miss.txt: have " + have.Count + ", missing " + miss.Count + " of " + total);
		}

		static void Scan(bool deep, bool unknownOnly)
		{
			var lines = new List<string>();
			foreach (string f in Images(deep))
			{
				string k = Known(f);
				if (unknownOnly && k != null) continue;
				lines.Add(Sha1(f) + " " + f + " " + (k ?? "unknown"));
			}
			File.WriteAllLines(tag + "Scan.txt", lines.ToArray());
			Console.WriteLine("wrote " + tag + "Scan.txt: " + lines.Count + " files");
		}

		/// <summary>rename: each known image gets its name and the cfg's extension; move: keeps its
		/// file name. Both put it in TAGRen (inplace: where it is; dirs: TAGRen\folder by the
		/// cfg's tags); a name already taken there sends it to TAGDupes.</summary>
		static void Rename(List<string> a, bool rename)
		{
			bool inplace = rename && a.Contains("inplace"), dirs = a.Contains("dirs");
			string sep = a.FirstOrDefault(s => s.StartsWith("sep") && s.Length == 4);
			foreach (string f in Images(false))
			{
				string k = Known(f);
				if (k == null) { Console.WriteLine("unknown " + f); continue; }
				string name = rename ? k + (ext != "" ? ext : Path.GetExtension(f)) : f;
				if (rename && a.Contains("nosep")) name = name.Replace(" ", "");
				if (rename && sep != null) name = name.Replace(" ", sep.Substring(3));
				string dir = inplace ? "." : tag + "Ren";
				if (dirs && !inplace)
				{
					var t = dirTags.FirstOrDefault(p => k.Contains(p.Key));
					if (t.Key != null) dir = Path.Combine(dir, t.Value);
				}
				string to = Path.Combine(dir, name);
				if (inplace && name == f) continue;
				if (File.Exists(to)) to = Path.Combine(tag + "Dupes", name);
				if (File.Exists(to)) { Console.WriteLine("left " + f + ": " + to + " exists"); continue; }
				Directory.CreateDirectory(Path.GetDirectoryName(to));
				File.Move(f, to);
				Console.WriteLine((rename ? "renamed " : "moved ") + f + " -> " + to);
			}
		}

		/// <summary>Each .nes image whose iNES header bytes 7 to 15 are not all zero gets a copy,
		/// NAME.new.nes, with them cleared.</summary>
		static void FixNes()
		{
			foreach (string f in Images(false).Where(f => f.EndsWith(".nes", StringComparison.OrdinalIgnoreCase) && !f.EndsWith(".new.nes")))
			{
				byte[] b = File.ReadAllBytes(f);
				if (b.Length < 16 || b.Skip(7).Take(9).All(x => x == 0)) continue;
				for (int i = 7; i < 16; i++) b[i] = 0;
				string to = f.Substring(0, f.Length - 4) + ".new.nes";
				File.WriteAllBytes(to, b);
				Console.WriteLine("fixed " + f + " -> " + to);
			}
		}
	}
}
