using System;
using System.Collections;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
	public class TxtCompare : System.Windows.Forms.Form
	{
		public TxtCompare()
		{
		}
	}
}
