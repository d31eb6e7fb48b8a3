using System.Drawing;
using System.Windows.Forms;

namespace MAseries_VCOM
{
    /// <summary>
    /// A dark, half-transparent form laid over the main window while a dialog is open. The caller
    /// sets its location and size before showing it.
    /// </summary>
    public class Mask : Form
    {
        public Mask()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Black;
            Opacity = 0.5;
        }
    }
}
