using System;
using System.Collections;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	public class cfgEdit : System.Windows.Forms.Form
	{
		public cfgEdit(string cfgFile, string[] keys)
		{
		}
	}
}
