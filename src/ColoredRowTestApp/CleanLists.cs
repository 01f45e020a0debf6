using System;
using System.Collections;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	public class CleanLists : System.Windows.Forms.Form
	{
		public CleanLists(string[] keys, SortedList romDir, bool sameAsRomDir, string goodExeDir, SortedList fileName)
		{
		}
		public CleanLists(string[] keys, SortedList romDir, bool sameAsRomDir, string goodExeDir, SortedList fileName, string txtDir)
		{
		}
	}
}
