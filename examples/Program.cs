using System;
using System.Drawing;
using System.Windows.Forms;
using DorbeNex.Controls;
using LannoNo.Resource;

// Shows each control of DorbeNex.Controls on one form, with a little data.
static class Program
{
    [STAThread]
    static void Main()
    {
        var form = new Form { Text = "DorbeNex.Controls", ClientSize = new Size(760, 560) };

        var grid = new MDataGridView { Location = new Point(10, 10), Size = new Size(740, 230), AllowUserToAddRows = true };
        var combo = new DataGridViewMComboBoxColumn { HeaderText = "Unit", Width = 90 };
        combo.Items.Add(new MComboItem("box", 1));
        combo.Items.Add(new MComboItem("piece", 2));
        grid.Columns.Add("Group", "Group");
        grid.Columns.Add("Name", "Name");
        grid.Columns.Add("Qty", "Qty");
        grid.Columns.Add(combo);
        grid.Columns.Add(new DataGridViewColumn(new DataGridViewButtonTextBoxCell()) { HeaderText = "Note", Width = 160 });
        grid.Rows.Add("Fruit", "Apple", 3, combo.Items[0], "red");
        grid.Rows.Add("Fruit", "Pear", 5, combo.Items[1], "green");
        grid.Rows.Add("Tool", "Saw", 2, combo.Items[0], "");
        grid.HeaderSpanInfo = new[] { new NDataGridView.SpanInfo("Goods", 1, 2) };
        grid.SubTitle1 = "Stock list";
        grid.IncorporateColumns = new[] { 0 };
        grid.StatisticsColumns = new[] { 2 };
        grid.FrozenColumns = 1;
        grid.TextTip = "Stock of the store";
        var sum = new Label { Location = new Point(10, 245), AutoSize = true };
        grid.StatisticsChanged += (s, e) => sum.Text = "Total qty: " + grid.StatisticsCellCollection[2].Value;
        sum.Text = "Total qty: " + grid.StatisticsCellCollection[2].Value;

        var buttonText = new ButtonTextBox { Location = new Point(10, 275), Width = 200 };
        buttonText.ExClick += (s, e) => buttonText.Text = "clicked";
        var datePart = new MDatePart { Location = new Point(230, 272) };
        var datePicker = new MDatePicker { Location = new Point(10, 310), Width = 120 };
        var dateTime = new MDateTimePicker { Location = new Point(150, 310), Width = 150, LineColor = Color.SteelBlue };
        var list = new MListBox { Location = new Point(10, 345), Size = new Size(200, 100), Icon = MyIcon.add, AlternatingBackColor = Color.AliceBlue };
        list.Items.AddRange(new object[] { "Apple", "Pear", "Saw", "Hammer" });
        var tabs = new MTabStrip { Location = new Point(230, 345), Size = new Size(520, 200) };
        tabs.Items.Add(new MTabStripItem { Title = "First page" });
        tabs.Items.Add(new MTabStripItem { Title = "Second page" });
        tabs.Items[0].Controls.Add(new Label { Text = "Page one", Location = new Point(10, 10) });
        tabs.Items[1].Controls.Add(new Label { Text = "Page two", Location = new Point(10, 10) });

        form.Controls.AddRange(new Control[] { grid, sum, buttonText, datePart, datePicker, dateTime, list, tabs });
        Application.Run(form);
    }
}
