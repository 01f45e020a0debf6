using System;
using System.Collections;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	public class About : System.Windows.Forms.Form
	{
		public About()
		{
		}
	}
}
