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
    /// A new row starts on the column's first item; a cell under any other column type gets null.
    /// </summary>
    public override object DefaultNewRowValue
    {
      get
      {
        DataGridViewMComboBoxColumn owningColumn = this.OwningColumn as DataGridViewMComboBoxColumn;
        return owningColumn == null ? (object) null : (object) owningColumn.Items[0];
      }
    }

    /// <summary>
    /// The text chosen in the editing control stands for the column's item of that text.
    /// </summary>
    public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
    {
      DataGridViewMComboBoxColumn owningColumn = this.OwningColumn as DataGridViewMComboBoxColumn;
      return (object) owningColumn?.Items.Find(item => item.Text == formattedValue as string);
    }
  }
}
