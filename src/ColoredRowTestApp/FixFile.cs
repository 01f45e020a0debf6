using System;
using System.Collections;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	public class FixFile : System.Windows.Forms.Form
	{
		public FixFile(string[] keys, string cfgFile)
		{
		}
	}
}
