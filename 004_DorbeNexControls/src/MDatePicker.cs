using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DorbeNex.Controls
{
    /// <summary>
    /// DefaultEvent makes a designer double-click on this control generate a DateSelected handler.
    /// </summary>
    [ToolboxBitmap(typeof(DateTimePicker)), DefaultEvent("DateSelected")]
    public class MDatePicker : MaskedTextBox
    {
        public event DateRangeEventHandler DateSelected;

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.ToolStripControlHost _cal;
        internal System.Windows.Forms.MonthCalendar _monthCalendar1;
        internal System.Windows.Forms.ToolStripDropDown _toolStripDropDown1;
        /// <summary>
        /// These are the Win32 message codes for a left mouse button press and a left double click.
        /// </summary>
        internal const int WM_LBUTTONDOWN = 0x0201;
        internal const int WM_LBUTTONDBLCLK = 0x0203;
        internal DateRangeEventHandler _DateSelectedEvent;
    }
}
