using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorbeNex.Controls;
using DorbeNex.Controls.Design;
using DorbeNex.Controls.Helpers;
using Xunit;

// WinForms wants one thread at a time; these run one after another on a shown form.
public class ControlTests
{
    static Form Show(params Control[] controls)
    {
        var form = new Form { ClientSize = new Size(600, 400) };
        form.Controls.AddRange(controls);
        form.Show();
        Application.DoEvents();
        return form;
    }

    static void Call(object target, Type type, string method, params object[] args)
    {
        type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).Single(m => m.Name == method && m.DeclaringType == type).Invoke(target, args);
    }

    [Fact]
    public void ButtonTextBoxShowsItsButtonPerStyleAndRaisesExClick()
    {
        var box = new ButtonTextBox();
        Assert.True(box.ExpandButtonControl.Visible);
        Assert.Equal("...", box.ExpandButtonControl.Text);
        box.ExpandButton = ButtonTextBox.ExpandButtonStyle.image;
        Assert.NotNull(box.ExpandButtonControl.Image);
        box.ExpandButton = ButtonTextBox.ExpandButtonStyle.none;
        Assert.False(box.ExpandButtonControl.Visible);
        int clicks = 0;
        box.ExClick += (s, e) => { Assert.Same(box, s); clicks++; };
        box.ExpandButton = ButtonTextBox.ExpandButtonStyle.text;
        using (Show(box))
        using (var bitmap = new Bitmap(16, 10))
        {
            box.ExpandButtonControl.PerformClick();
            // Inside its border the button shows its "..." in dark pixels.
            using (var g = Graphics.FromImage(bitmap))
                g.CopyFromScreen(box.ExpandButtonControl.PointToScreen(new Point(3, 3)), Point.Empty, bitmap.Size);
            Assert.Contains(Enumerable.Range(0, 160), i => bitmap.GetPixel(i % 16, i / 16).GetBrightness() < 0.3f);
        }
        Assert.Equal(1, clicks);
    }

    [Fact]
    public void ButtonTextBoxCellEditsThroughItsEditingControl()
    {
        var grid = new DataGridView { Dock = DockStyle.Fill };
        grid.Columns.Add(new DataGridViewColumn(new DataGridViewButtonTextBoxCell()));
        using (Show(grid))
        {
            Assert.Equal("", grid.Rows[grid.NewRowIndex].Cells[0].DefaultNewRowValue);
            grid.Rows.Add("old");
            grid.CurrentCell = grid[0, 0];
            Assert.True(grid.BeginEdit(false));
            var editor = Assert.IsType<DataGridViewButtonTextBoxEditingControl>(grid.EditingControl);
            editor.Text = "typed";
            Assert.True(grid.EndEdit());
            Assert.Equal("typed", grid[0, 0].Value);
        }
    }

    [Fact]
    public void ComboCellStartsOnTheFirstItemAndStoresTheChosenItem()
    {
        var column = new DataGridViewMComboBoxColumn();
        var grid = new DataGridView { Dock = DockStyle.Fill };
        grid.Columns.Add(column);
        // The grid builds its new row before the column has any items.
        using (Show(grid))
        {
            column.Items.Add(new MComboItem("box", 1));
            column.Items.Add(new MComboItem("piece", 2));
            Assert.Same(column.Items[0], grid.Rows[grid.NewRowIndex].Cells[0].DefaultNewRowValue);
            grid.Rows.Add(column.Items[0]);
            grid.CurrentCell = grid[0, 0];
            Assert.True(grid.BeginEdit(false));
            var editor = Assert.IsType<DataGridViewMComboBoxEditingControl>(grid.EditingControl);
            editor.SelectedIndex = 1;
            Assert.True(grid.EndEdit());
            Assert.Same(column.Items[1], grid[0, 0].Value);
        }
    }

    [Fact]
    public void MDataGridViewShowsSpanGridAndReRaisesItsEvents()
    {
        var grid = new MDataGridView();
        Assert.Contains(grid.SpanGrid, grid.Controls.Cast<Control>());
        grid.Columns.Add("A", "A");
        grid.Rows.Add("x");
        Assert.Same(grid.SpanGrid[0, 0], grid[0, 0]);
        Assert.Same(grid.SpanGrid["A", 0], grid["A", 0]);
        object sender = null;
        int added = 0;
        grid.CellValueChanged += (s, e) => sender = s;
        grid.RowsAdded += (s, e) => added++;
        grid.SpanGrid[0, 0].Value = "y";
        grid.Rows.Add("z");
        Assert.Same(grid, sender);
        Assert.Equal(1, added);
    }

    [Fact]
    public void StatisticsRowSumsFollowEditsAddsAndRemovals()
    {
        // As the example builds it: the new row stays, and the grid is shown.
        var grid = new MDataGridView { Size = new Size(300, 120), AllowUserToAddRows = true };
        grid.Columns.Add("Name", "Name");
        grid.Columns.Add("Qty", "Qty");
        grid.Rows.Add("a", 3);
        grid.Rows.Add("b", "5");
        grid.Rows.Add("c", "n/a");
        grid.Rows.Add("d", 2);
        int changes = 0;
        grid.StatisticsChanged += (s, e) => changes++;
        grid.StatisticsColumns = new[] { 1 };
        using (Show(grid))
        {
            Assert.Equal(10m, grid.StatisticsCellCollection[1].Value);
            Assert.Null(grid.StatisticsCellCollection[0].Value);
            grid.Columns.Add("Note", "Note");
            Assert.Equal(10m, grid.StatisticsCellCollection[1].Value);
            grid[1, 0].Value = 10;
            Assert.Equal(17m, grid.StatisticsCellCollection[1].Value);
            grid.Rows.Add("e", 2.5);
            Assert.Equal(19.5m, grid.StatisticsCellCollection[1].Value);
            grid.Rows.RemoveAt(1);
            Assert.Equal(14.5m, grid.StatisticsCellCollection[1].Value);
            Assert.Equal(4, changes);
            grid.Rows.Add("f", 0);
            Assert.Equal(4, changes);
            // A row the user types into the new row counts once it is committed.
            grid.SpanGrid.CurrentCell = grid.SpanGrid[1, grid.SpanGrid.NewRowIndex];
            grid.SpanGrid.BeginEdit(false);
            grid.SpanGrid.EditingControl.Text = "4";
            grid.SpanGrid.EndEdit();
            Assert.Equal(18.5m, grid.StatisticsCellCollection[1].Value);
            // The summary row lies under the grid, so the last row scrolled to is not covered.
            Assert.Equal(grid.ClientSize.Height - grid.SpanGrid.RowTemplate.Height, grid.SpanGrid.Bottom);
        }
    }

    [Fact]
    public void FrozenRowsAndColumnsFreezeThatMany()
    {
        var grid = new NDataGridView { AllowUserToAddRows = false };
        grid.Columns.Add("A", "A");
        grid.Columns.Add("B", "B");
        grid.Columns.Add("C", "C");
        grid.Rows.Add("1");
        grid.FrozenRows = 2;
        grid.FrozenColumns = 2;
        grid.Rows.Add("2");
        grid.Rows.Add("3");
        Assert.Equal(new[] { true, true, false }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Frozen));
        grid.Rows.RemoveAt(0);
        Assert.Equal(new[] { true, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Frozen));
        Assert.Equal(new[] { true, true, false }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Frozen));
        grid.FrozenColumns = 0;
        Assert.False(grid.Columns[0].Frozen);
    }

    [Fact]
    public void MergedRunsAndHeaderSpansAreComputedFromTheValues()
    {
        var grid = new NDataGridView();
        grid.Columns.Add("G", "G");
        grid.Columns.Add("N", "N");
        grid.Columns.Add("Q", "Q");
        foreach (var g in new[] { "x", "x", "y", "x" })
            grid.Rows.Add(g, "n");
        grid.IncorporateColumns = new[] { 0 };
        Assert.Equal(new[] { 0, 1 }, grid.MergedRows(0, 1));
        Assert.Equal(new[] { 2, 2 }, grid.MergedRows(0, 2));
        Assert.Equal(new[] { 3, 3 }, grid.MergedRows(0, 3));
        int height = grid.ColumnHeadersHeight;
        var span = new NDataGridView.SpanInfo("Goods", 1, 2);
        grid.HeaderSpanInfo = new[] { span };
        int withSpan = grid.ColumnHeadersHeight;
        grid.SubTitle1 = "Stock";
        Assert.True(withSpan > height);
        Assert.True(grid.ColumnHeadersHeight > withSpan);
        grid.HeaderSpanInfo = null;
        grid.SubTitle1 = null;
        Assert.Equal(height, grid.ColumnHeadersHeight);
    }

    [Fact]
    public void BottomSpaceIsFilledWithBlankRowsAndTypingEditsAtOnce()
    {
        var grid = new NDataGridView { Size = new Size(300, 200), BackgroundColor = Color.Black };
        grid.Columns.Add("A", "A");
        Assert.Equal(DataGridViewEditMode.EditOnEnter, grid.EditMode);
        grid.IsDirectnessType = false;
        Assert.Equal(DataGridViewEditMode.EditOnKeystrokeOrF2, grid.EditMode);
        using (Show(grid))
        using (var bitmap = new Bitmap(300, 200))
        {
            grid.DrawToBitmap(bitmap, new Rectangle(0, 0, 300, 200));
            Assert.NotEqual(Color.Black.ToArgb(), bitmap.GetPixel(100, 150).ToArgb());
            grid.IsFillBottomSpace = false;
            grid.DrawToBitmap(bitmap, new Rectangle(0, 0, 300, 200));
            Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(100, 150).ToArgb());
        }
    }

    [Fact]
    public void TextTipIsTheGridsToolTip()
    {
        var grid = new MDataGridView { TextTip = "stock" };
        Assert.Equal("stock", grid.SpanGrid.toolTip.GetToolTip(grid.SpanGrid));
    }

    [Fact]
    public void DateTimePickerPaintsItsBorderPerStyle()
    {
        var picker = new MDateTimePicker { LineColor = Color.Red, Location = new Point(20, 20), Size = new Size(150, 24) };
        using (Show(picker))
        {
            Func<int, int, int> pixel = (x, y) =>
            {
                picker.Refresh();
                Application.DoEvents();
                using (var bitmap = new Bitmap(picker.Width, picker.Height))
                {
                    using (var g = Graphics.FromImage(bitmap))
                        g.CopyFromScreen(picker.PointToScreen(Point.Empty), Point.Empty, picker.Size);
                    return bitmap.GetPixel(x, y).ToArgb();
                }
            };
            int red = Color.Red.ToArgb();
            Assert.Equal(red, pixel(0, 0));
            picker.ControlBorderStyle = ControlBorderStyle.OnlyBottom;
            Assert.NotEqual(red, pixel(0, 0));
            Assert.Equal(red, pixel(10, picker.ClientSize.Height - 1));
            picker.ControlBorderStyle = ControlBorderStyle.None;
            Assert.NotEqual(red, pixel(10, picker.ClientSize.Height - 1));
        }
    }

    [Fact]
    public void DatePartGivesItsDatesAndRaisesDateChanged()
    {
        var part = new MDatePart();
        Assert.Contains(part.cboDates, part.Controls[0].Controls.Cast<Control>());
        part.dtpStart.Value = new DateTime(2026, 3, 4);
        part.dtpEnd.Value = new DateTime(2026, 12, 31);
        Assert.Equal("2026-03-04", part.DateStart);
        Assert.Equal("2026-12-31", part.DateEnd);
        int changes = 0;
        part.DateChanged += (s, e) => changes++;
        part.dtpEnd.Value = new DateTime(2027, 1, 1);
        Assert.Equal(1, changes);
    }

    [Fact]
    public void DatePickerDropsItsCalendarAndWritesTheChosenDate()
    {
        var picker = new MDatePicker();
        using (Show(picker))
        {
            Call(picker, typeof(MDatePicker), "WndProc", Message.Create(picker.Handle, MDatePicker.WM_LBUTTONDOWN, IntPtr.Zero, IntPtr.Zero));
            Assert.True(picker._toolStripDropDown1.Visible);
            DateRangeEventArgs selected = null;
            picker.DateSelected += (s, e) => selected = e;
            var day = new DateTime(2026, 5, 17);
            Call(picker._monthCalendar1, typeof(MonthCalendar), "OnDateSelected", new DateRangeEventArgs(day, day));
            Assert.Equal(day, selected.Start);
            Assert.Equal("2026-05-17", picker.Text);
            Assert.False(picker._toolStripDropDown1.Visible);
        }
    }

    [Fact]
    public void ListBoxDrawsIconsAndAlternatingRows()
    {
        var icon = new Bitmap(16, 16);
        using (var g = Graphics.FromImage(icon))
            g.Clear(Color.Red);
        var list = new MListBox { Icon = icon, BackColor = Color.White, AlternatingBackColor = Color.Blue };
        list.Items.AddRange(new object[] { "a", "b" });
        Assert.Equal(DrawMode.OwnerDrawFixed, list.DrawMode);
        using (var bitmap = new Bitmap(100, 40))
        using (var g = Graphics.FromImage(bitmap))
        {
            Call(list, typeof(MListBox), "OnDrawItem", new DrawItemEventArgs(g, list.Font, new Rectangle(0, 0, 100, 20), 0, DrawItemState.None));
            Call(list, typeof(MListBox), "OnDrawItem", new DrawItemEventArgs(g, list.Font, new Rectangle(0, 20, 100, 20), 1, DrawItemState.None));
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(6, 10).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(95, 10).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(95, 30).ToArgb());
        }
    }

    static string DesignerOf(Type type)
    {
        return ((System.ComponentModel.DesignerAttribute)type.GetCustomAttributes(typeof(System.ComponentModel.DesignerAttribute), false).Single()).DesignerTypeName;
    }

    [Fact]
    public void TabStripHoldsItsPagesWithItsDesigners()
    {
        var strip = new MTabStrip { Site = new DesignSite() };
        var first = new MTabStripItem { Title = "one" };
        var second = new MTabStripItem { Title = "two" };
        strip.Items.Add(first);
        strip.Items.Add(second);
        Assert.Same(first, strip.SelectedItem);
        Assert.Contains(second, strip.Controls.Cast<Control>());
        Assert.False(second.Visible);
        var designer = new MTabStripDesigner();
        designer.Initialize(strip);
        Assert.Equal(new object[] { first, second }, designer.AssociatedComponents.Cast<object>());
        Assert.Equal(System.Windows.Forms.Design.SelectionRules.None, new MTabStripItemDesigner().SelectionRules);
        Assert.Contains(typeof(MTabStripDesigner).FullName, DesignerOf(typeof(MTabStrip)));
        Assert.Contains(typeof(MTabStripItemDesigner).FullName, DesignerOf(typeof(MTabStripItem)));
        strip.Items.RemoveAt(0);
        Assert.Same(second, strip.SelectedItem);
        strip.Items.Clear();
        Assert.Empty(strip.Controls);
        Assert.Null(strip.SelectedItem);
    }

    [Fact]
    public void CollectionRaisesPairedEventsUnlessSuspended()
    {
        var items = new MTabStripItemCollection();
        var log = new List<string>();
        items.Inserting += (i, v) => log.Add("Inserting " + i);
        items.Inserted += (i, v) => log.Add("Inserted " + i);
        items.Removing += (i, v) => log.Add("Removing " + i);
        items.Removed += (i, v) => log.Add("Removed " + i);
        items.Clearing += () => log.Add("Clearing");
        items.Cleared += () => log.Add("Cleared");
        var item = new MTabStripItem();
        items.Add(item);
        items.RemoveAt(0);
        items.Add(item);
        items.Clear();
        Assert.Equal(new[] { "Inserting 0", "Inserted 0", "Removing 0", "Removed 0", "Inserting 0", "Inserted 0", "Clearing", "Cleared" }, log);
        log.Clear();
        items.SuspendCount = 1;
        Assert.True(items.IsSuspended);
        items.Add(item);
        items.Clear();
        Assert.Empty(log);
    }

    [Fact]
    public void ImageResourcesComeFromTheEmbeddedResources()
    {
        Assert.NotNull(DorbeNex.Controls.T.ImageResources.CloseIcon);
        Assert.NotNull(DorbeNex.Controls.T.ImageResources.MenuIcon);
        Assert.NotNull(DorbeNex.Controls.T.ImageResources.TabIcon);
    }
}

// The site a designer needs to be initialized on a component outside a design surface.
class DesignSite : System.ComponentModel.ISite
{
    public System.ComponentModel.IComponent Component => null;
    public System.ComponentModel.IContainer Container => null;
    public bool DesignMode => true;
    public string Name { get; set; } = "strip";
    public object GetService(Type serviceType) => null;
}
