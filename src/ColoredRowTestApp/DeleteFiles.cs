using System;
using System.Collections;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	public class DeleteFiles : System.Windows.Forms.Form
	{
		public DeleteFiles(string[] keys, SortedList romDir)
		{
		}
	}
}
