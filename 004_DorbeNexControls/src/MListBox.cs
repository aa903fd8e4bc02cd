/*
 * A list box whose rows it draws itself, each 20 pixels high by default. Rows with an odd index
 * get a second background color, every row shows the same optional icon before its text, and the
 * selected row uses the system highlight colors. After each WM_PAINT, BorderPainter draws the
 * border with the style and line color held in fields. The Icon, AlternatingBackColor,
 * ControlBorderStyle and LineColor properties only store values. Rows or borders already on screen
 * change on their next repaint.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace DorbeNex.Controls
{
    [Description("可改变项的高度及支持图标的ListBox"), ToolboxBitmap(typeof(ListBox))]
    public class MListBox : ListBox
    {
        internal System.ComponentModel.IContainer components;
        internal Collection<string> _customItems = new Collection<string>();
        internal Image _Icon;
        internal Color _AlternatingBackColor = Color.White;

        [DllImport("User32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr ptr);
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
        internal bool _IsRight = false;

        public MListBox()
        {
            // With fixed owner drawing, every row gets the same ItemHeight and OnDrawItem is
            // called once for each item that must be drawn.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.ItemHeight = 20;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // A negative index means there is no item to draw, for example when only the focus
            // area of an empty list is painted. Nothing is drawn then.
            if (e.Index < 0)
            {
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) != 0;
            // The selection color wins over the other two. If not selected, index 3 uses
            // AlternatingBackColor and index 2 uses BackColor, so the second, fourth and later
            // even-numbered rows on screen are tinted.
            Color back = selected ? SystemColors.Highlight : (e.Index % 2 == 1 ? this._AlternatingBackColor : this.BackColor);
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            int left = e.Bounds.Left + 2;
            if (this._Icon != null)
            {
                // The icon is a square 4 pixels smaller than the row. At the default height of 20
                // it is drawn 16 by 16 at 2 pixels in from the left and top, and the text then
                // starts 22 pixels from the row's left edge.
                int size = e.Bounds.Height - 4;
                e.Graphics.DrawImage(this._Icon, left, e.Bounds.Top + 2, size, size);
                left += size + 4;
            }
            // The text area runs from after the icon (or 2 pixels in) to the row's right edge and
            // fills the whole row height, so vertical centering works against the full row.
            Rectangle text = new Rectangle(left, e.Bounds.Top, e.Bounds.Right - left, e.Bounds.Height);
            // GetItemText applies DisplayMember and any formatting to the item, so bound objects
            // show their display text and not their type name.
            TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), this.Font, text,
                selected ? SystemColors.HighlightText : this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The border is painted after the base paint so it stays on top of the drawn rows.
            if (m.Msg == BorderPainter.WM_PAINT)
            {
                BorderPainter.Paint(this, this._ControlBorderStyle, this._LineColor);
            }
        }

        [Description("列表框中项的图标"), DefaultValue(null), Category("自定义")]
        public Image Icon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Icon;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Icon = value;
            }
        }

        [DefaultValue(typeof(Color), "White"), Category("自定义"), Description("应用于奇数项的背景颜色")]
        public Color AlternatingBackColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._AlternatingBackColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._AlternatingBackColor = value;
            }
        }

        [DefaultValue(ControlBorderStyle.XPBorder), Description("取得或设定控件边框类型"), Category("自定义")]
        public ControlBorderStyle ControlBorderStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ControlBorderStyle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ControlBorderStyle = value;
            }
        }

        /// <summary>
        /// These starting values match the DefaultValue attributes on ControlBorderStyle and
        /// LineColor, so the designer treats them as unchanged.
        /// </summary>
        internal ControlBorderStyle _ControlBorderStyle = ControlBorderStyle.XPBorder;
        internal Color _LineColor = Color.LightSteelBlue;

        [DefaultValue(typeof(Color), "LightSteelBlue"), Category("自定义"), Description("取得或设定边线的颜色")]
        public Color LineColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._LineColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._LineColor = value;
            }
        }
    }
}
