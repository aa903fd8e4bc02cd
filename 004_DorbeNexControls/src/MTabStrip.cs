using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorbeNex.Controls.BaseClasses;
using DorbeNex.Controls.Design;
using DorbeNex.Controls.Helpers;

namespace DorbeNex.Controls
{
  /// <summary>
  /// A strip of tabs over its pages; a click on a tab shows that page.
  /// </summary>
  [Designer(typeof (MTabStripDesigner))]
  public class MTabStrip : BaseStyledPanel
  {
    private const int HeaderHeight = 24;
    private MTabStripItem selectedItem;

    public MTabStrip()
    {
      this.Items = new MTabStripItemCollection();
      this.Items.Inserted += (index, value) =>
      {
        MTabStripItem item = (MTabStripItem) value;
        this.Controls.Add(item);
        this.SelectedItem = this.selectedItem ?? item;
      };
      this.Items.Removed += (index, value) =>
      {
        this.Controls.Remove((Control) value);
        if (value == this.selectedItem)
          this.SelectedItem = this.Items.Count > 0 ? this.Items[0] : null;
      };
      this.Items.Clearing += () =>
      {
        foreach (MTabStripItem item in this.Items)
          this.Controls.Remove(item);
      };
      this.Items.Cleared += () => this.SelectedItem = null;
      this.Padding = new Padding(1, HeaderHeight, 1, 1);
      this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public MTabStripItemCollection Items { get; }

    [Browsable(false)]
    public MTabStripItem SelectedItem
    {
      get => this.selectedItem;
      set
      {
        this.selectedItem = value;
        foreach (MTabStripItem item in this.Items)
          item.Visible = item == value;
        this.Invalidate();
      }
    }

    private Rectangle TabBounds(int index)
    {
      int left = 0;
      for (int i = 0; ; ++i)
      {
        int width = TextRenderer.MeasureText(this.Items[i].Title ?? "", this.Font).Width + 20;
        if (i == index)
          return new Rectangle(left, 0, width, HeaderHeight);
        left += width;
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, HeaderHeight - 1, this.Width - 1, this.Height - HeaderHeight);
      for (int i = 0; i < this.Items.Count; ++i)
      {
        Rectangle bounds = this.TabBounds(i);
        e.Graphics.FillRectangle(this.Items[i] == this.selectedItem ? SystemBrushes.Window : SystemBrushes.Control, bounds);
        e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        TextRenderer.DrawText(e.Graphics, this.Items[i].Title, this.Font, bounds, this.ForeColor);
      }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      for (int i = 0; i < this.Items.Count; ++i)
      {
        if (this.TabBounds(i).Contains(e.Location))
          this.SelectedItem = this.Items[i];
      }
    }
  }

  [Designer(typeof (MTabStripItemDesigner))]
  [ToolboxItem(false)]
  public class MTabStripItem : Panel
  {
    public MTabStripItem()
    {
      this.Dock = DockStyle.Fill;
    }

    public string Title { get; set; }
  }

  public class MTabStripItemCollection : CollectionWithEvents
  {
    public MTabStripItem this[int index] => (MTabStripItem) this.List[index];

    public int Add(MTabStripItem item) => this.List.Add(item);
  }

  public class TabStripItemClosingEventArgs : EventArgs
  {
  }

  public class PanelEventArgs : EventArgs
  {
  }
}
