/*
 * Names the placements text can take: left, right, center, sliding or none.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace swc_gui.JalmeTix
{
    public enum TextPosition
    {
        Left,
        Right,
        Center,
        Sliding,
        None
    }

}
