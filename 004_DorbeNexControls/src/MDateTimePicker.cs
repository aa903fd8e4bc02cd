/*
 * A DateTimePicker that draws its own border after each paint. Every time the window handles
 * WM_PAINT, it calls BorderPainter.Paint with the border style and line color kept in its two
 * fields. The properties only store their values and do not repaint. A change shows on the next
 * paint.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DorbeNex.Controls
{
    [ToolboxBitmap(typeof(DateTimePicker))]
    public class MDateTimePicker : DateTimePicker
    {
        internal bool _IsRight;
        internal bool _IsLeft;
        [DllImport("User32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr ptr);
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        /// <summary>
        /// The DefaultValue here matches the field's initial value. This lets the designer skip
        /// writing the property while it is unchanged.
        /// </summary>
        [DefaultValue(ControlBorderStyle.XPBorder), Category("自定义"), Description("取得或设定控件边框类型")]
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

        internal ControlBorderStyle _ControlBorderStyle = ControlBorderStyle.XPBorder;
        internal Color _LineColor = Color.LightSteelBlue;
        internal System.ComponentModel.IContainer components;

        protected override void WndProc(ref Message m)
        {
            // The base paint runs first, so the custom border is drawn on top of whatever the
            // picker has just painted.
            base.WndProc(ref m);
            if (m.Msg == BorderPainter.WM_PAINT)
            {
                BorderPainter.Paint(this, this._ControlBorderStyle, this._LineColor);
            }
        }
    }
}
