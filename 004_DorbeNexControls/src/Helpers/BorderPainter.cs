using System.Drawing;
using System.Windows.Forms;

namespace DorbeNex.Controls
{
    /// <summary>
    /// Paints the border of MDateTimePicker and MListBox over their client edge, through
    /// Graphics.FromHwnd, which works where User32's GetWindowDC does not.
    /// </summary>
    internal static class BorderPainter
    {
        internal const int WM_PAINT = 0x000F;

        internal static void Paint(Control control, ControlBorderStyle style, Color lineColor)
        {
            if (style == ControlBorderStyle.Default || !control.IsHandleCreated)
            {
                return;
            }
            Rectangle frame = new Rectangle(0, 0, control.ClientSize.Width - 1, control.ClientSize.Height - 1);
            using (Graphics g = Graphics.FromHwnd(control.Handle))
            using (Pen back = new Pen(control.BackColor))
            using (Pen line = new Pen(lineColor))
            {
                g.DrawRectangle(style == ControlBorderStyle.XPBorder ? line : back, frame);
                if (style == ControlBorderStyle.OnlyBottom)
                {
                    g.DrawLine(line, 0, frame.Bottom, frame.Right, frame.Bottom);
                }
            }
        }
    }
}
