using System.Drawing;
using System.Windows.Forms;

namespace swc_gui.JalmeTix
{
    /// <summary>
    /// Moves a borderless form while its header is dragged with the left button, as frmNidWhld
    /// does.
    /// </summary>
    static class HeaderDrag
    {
        public static void Attach(Control header)
        {
            Point mouseDownLocation = Point.Empty;
            header.MouseDown += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left)
                    mouseDownLocation = e.Location;
            };
            header.MouseMove += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    Form form = header.FindForm();
                    form.Left = e.X + form.Left - mouseDownLocation.X;
                    form.Top = e.Y + form.Top - mouseDownLocation.Y;
                }
            };
        }
    }
}
