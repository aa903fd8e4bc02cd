/*
 * A masked text box that opens a one-day month calendar under itself when it is clicked. Choosing
 * a day writes it into the box as yyyy-MM-dd, closes the calendar and raises DateSelected with the
 * calendar's own event args. The calendar sits inside a ToolStripControlHost within a
 * ToolStripDropDown. This is how a plain control can be shown as a pop-up.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DorbeNex.Controls
{
    [ToolboxBitmap(typeof(DateTimePicker)), DefaultEvent("DateSelected")]
    public class MDatePicker : MaskedTextBox
    {
        public event DateRangeEventHandler DateSelected;

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.ToolStripControlHost _cal;
        internal System.Windows.Forms.MonthCalendar _monthCalendar1;
        internal System.Windows.Forms.ToolStripDropDown _toolStripDropDown1;
        internal const int WM_LBUTTONDOWN = 0x0201;
        internal const int WM_LBUTTONDBLCLK = 0x0203;
        internal DateRangeEventHandler _DateSelectedEvent;

        public MDatePicker()
        {
            this._monthCalendar1 = new MonthCalendar();
            // With a limit of one day, e.Start in the handler below is always the single chosen
            // day.
            this._monthCalendar1.MaxSelectionCount = 1;
            this._monthCalendar1.DateSelected += (sender, e) =>
            {
                // The text is set before the drop-down closes and before the event is raised, so
                // DateSelected handlers already read the new text.
                this.Text = e.Start.ToString("yyyy-MM-dd");
                this._toolStripDropDown1.Close();
                this.DateSelected?.Invoke(this, e);
            };
            this._cal = new ToolStripControlHost(this._monthCalendar1);
            this._cal.Margin = Padding.Empty;
            this._toolStripDropDown1 = new ToolStripDropDown();
            // Zero padding here and zero margin on the host make the pop-up exactly the size of
            // the calendar.
            this._toolStripDropDown1.Padding = Padding.Empty;
            this._toolStripDropDown1.Items.Add(this._cal);
        }

        /// <summary>
        /// A left click or double click in the box drops the calendar down below it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, so the click still gives focus to the box and places
            // the caret before the calendar opens.
            base.WndProc(ref m);
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONDBLCLK)
            {
                // The point is in this control's client coordinates. A y value equal to the height
                // puts the pop-up's top-left corner at the box's bottom-left corner.
                this._toolStripDropDown1.Show(this, new Point(0, this.Height));
            }
        }
    }
}
