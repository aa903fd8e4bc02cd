using System.Windows.Forms;
using System;
using System.ComponentModel;
using DorbeNex.Controls.Design;

namespace DorbeNex.Controls
{
  public class DataGridViewMComboBoxCell : DataGridViewTextBoxCell
  {
    public override Type EditType => typeof (DataGridViewMComboBoxEditingControl);

    public override Type ValueType => typeof (MComboItem);

    /// <summary>
    /// A new row starts on the column's first item; a cell under any other column type, or under a
    /// column with no items yet, gets null.
    /// </summary>
    public override object DefaultNewRowValue
    {
      get
      {
        DataGridViewMComboBoxColumn owningColumn = this.OwningColumn as DataGridViewMComboBoxColumn;
        return owningColumn == null || owningColumn.Items.Count == 0 ? null : owningColumn.Items[0];
      }
    }

    /// <summary>
    /// The grid's editing control is this cell's own, listing the column's items; the base would
    /// put a plain TextBox in.
    /// </summary>
    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
      DataGridViewMComboBoxEditingControl editingControl = (DataGridViewMComboBoxEditingControl) this.DataGridView.EditingControl;
      DataGridViewMComboBoxColumn owningColumn = this.OwningColumn as DataGridViewMComboBoxColumn;
      editingControl.EditingControlDataGridView = this.DataGridView;
      editingControl.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
      editingControl.Items.Clear();
      if (owningColumn != null)
        editingControl.Items.AddRange(owningColumn.Items.ToArray());
      editingControl.EditingControlFormattedValue = initialFormattedValue;
      editingControl.EditingControlValueChanged = false;
    }

    /// <summary>
    /// The text chosen in the editing control stands for the column's item of that text.
    /// </summary>
    public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
    {
      DataGridViewMComboBoxColumn owningColumn = this.OwningColumn as DataGridViewMComboBoxColumn;
      return owningColumn?.Items.Find(item => item.Text == formattedValue as string);
    }
  }
}
