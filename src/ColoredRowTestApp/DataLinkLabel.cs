using System.Windows.Forms;

namespace ColoredRowTestApp
{
  /// <summary>
  /// The DataLinkLabel class swallows key-up messages so that they
  /// never reach the underlying LinkLabel.
  /// </summary>
  public class DataLinkLabel : LinkLabel
  {
    protected override void WndProc(ref Message m)
    {
      // Key-up messages return before base.WndProc, so LinkLabel never handles them.
      if(m.Msg == WM_KEYUP)
      {
        return;
      }
      base.WndProc (ref m);
    }

    private int WM_KEYUP = 0x0101;
  }
}
