using System;
using System.Collections;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	public class fxp : System.Windows.Forms.Form
	{
		public fxp(string[] keys, string cfgFile, SortedList systemName)
		{
		}
	}
}
