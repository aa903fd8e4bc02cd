/*
 * Shows a drop-down list, a start date picker, the label "至" and an end date picker side by side
 * in one row, and gives the two picked dates back as text. A change in either picker is passed on
 * as this control's own DateChanged event, with this control as the sender. DateStart and DateEnd
 * read the pickers' current values when they are called and turn each into a yyyy-MM-dd string.
 * DayInfo is a small holder whose SID and Name match the ValueMember and DisplayMember names given
 * to the drop-down list.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorbeNex.Controls
{
    [System.Drawing.ToolboxBitmap(typeof(DateTimePicker)), DefaultEvent("DateChanged")]
    public class MDatePart : UserControl
    {
        public event EventHandler DateChanged;
        internal bool _BureauChanged;
        internal EventHandler _bureauChangedEvent;

        public MDatePart()
        {
            this.cboDates = new MComboBox();
            this.dtpStart = new MDateTimePicker();
            this.lblText = new System.Windows.Forms.Label();
            this.dtpEnd = new MDateTimePicker();
            this.cboDates.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDates.DisplayMember = "Name";
            this.cboDates.ValueMember = "SID";
            this.cboDates.Width = 80;
            this.dtpStart.Format = DateTimePickerFormat.Short;
            this.dtpStart.Width = 110;
            this.dtpEnd.Format = DateTimePickerFormat.Short;
            this.dtpEnd.Width = 110;
            this.lblText.Text = "至";
            this.lblText.AutoSize = true;
            // A top margin of 6 pushes the single-character label down in the row, so its text
            // sits lower than the top edges of the pickers beside it.
            this.lblText.Margin = new Padding(3, 6, 3, 0);
            // The sender is swapped for this control while the event args pass through unchanged,
            // so handlers never see which inner picker fired. Either picker can raise the event.
            this.dtpStart.ValueChanged += (sender, e) => this.DateChanged?.Invoke(this, e);
            this.dtpEnd.ValueChanged += (sender, e) => this.DateChanged?.Invoke(this, e);
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            // With wrapping off, the four controls stay on one line in the order they are added
            // below. A control that runs past the panel's width is cut off instead of moving to a
            // new row.
            panel.WrapContents = false;
            panel.Controls.AddRange(new Control[] { this.cboDates, this.dtpStart, this.lblText, this.dtpEnd });
            this.Controls.Add(panel);
            // The default size must hold 80 + 110 + 110 = 300 pixels of control widths, plus the
            // label and the 3-pixel margins around each child. Anything wider is clipped on the
            // right.
            this.Size = new Size(360, 28);
        }

        [Browsable(false)]
        public string DateStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (dtpStart.Value == null)
                {
                    return string.Empty;
                }
                else
                {
                    // The date is written as a four-digit year, then the month and day padded to
                    // two digits, joined by hyphens. Any time of day in the value is dropped.
                    return dtpStart.Value.ToString("yyyy-MM-dd");
                }
            }
        }

        [Browsable(false)]
        public string DateEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (dtpEnd.Value == null)
                {
                    return string.Empty;
                }
                else
                {
                    return dtpEnd.Value.ToString("yyyy-MM-dd");
                }
            }
        }

        /// <summary>
        /// Holds one choice for the drop-down list. Its properties only store and return their
        /// fields and do no checking.
        /// </summary>
        public class DayInfo
        {
            internal int _SID;

            public int SID
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _SID;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _SID = value;
                }
            }

            internal string _Name;

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _Name;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _Name = value;
                }
            }
        }

        #region Windows Form 设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        internal System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call also disposes the child controls added in the constructor, because
            // they are held in the control's Controls collection.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows 窗体设计器所必需的。
        /// </summary>
        internal MDateTimePicker dtpStart;
        internal MDateTimePicker dtpEnd;
        internal MComboBox cboDates;
        internal System.Windows.Forms.Label lblText;

        #endregion Windows Form 设计器生成的代码
    }
}
