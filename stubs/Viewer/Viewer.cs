// Stand-in for Notepad, Explorer and the desktop's opener (xdg-open), which GoodGUI starts to
// show a list, a folder, a document or a link. A window titled with its argument that shows
// the file's text, the folder's listing, or the argument itself.
using System;
using System.IO;
using System.Windows.Forms;

namespace Viewer
{
	public class Viewer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBox1;

		public Viewer(string arg)
		{
			InitializeComponent();
			arg = Resolve(arg);
			this.Text = arg;
			if (File.Exists(arg))
			{
				this.textBox1.Text = File.ReadAllText(arg);
			}
			else if (Directory.Exists(arg))
			{
				this.textBox1.Lines = Directory.GetFileSystemEntries(arg);
			}
			else
			{
				this.textBox1.Text = arg;
			}
		}

		/// <summary>
		/// Mono parses a command line as a shell would, so the backslash that GoodGUI puts between
		/// a folder and a file name is lost ("/roms/snes\\Goodinfo.cfg" arrives as
		/// "/roms/snesGoodinfo.cfg"): where the argument names nothing, the first existing folder
		/// that it starts with is taken as that folder.
		/// </summary>
		private static string Resolve(string arg)
		{
			for (int i = arg.Length - 1; i > 0 && !File.Exists(arg) && !Directory.Exists(arg); i--)
			{
				string dir = arg.Substring(0, i);
				if (Directory.Exists(dir) && File.Exists(Path.Combine(dir, arg.Substring(i))))
				{
					return Path.Combine(dir, arg.Substring(i));
				}
			}
			return arg;
		}

		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Multiline = true;
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			// 
			// Viewer
			// 
			this.ClientSize = new System.Drawing.Size(480, 360);
			this.Controls.Add(this.textBox1);
			this.ResumeLayout(false);
		}

		[STAThread]
		static void Main(string[] args)
		{
			Application.Run(new Viewer(string.Join(" ", args)));
		}
	}
}
