/*
 * A grid text cell that edits string values in a DataGridViewButtonTextBoxEditingControl and
 * starts new rows with an empty string.
 */
using System.Windows.Forms;
using System;

namespace DorbeNex.Controls
{
  public class DataGridViewButtonTextBoxCell : DataGridViewTextBoxCell
  {
    /// <summary>
    /// Holds the control from the last InitializeEditingControl call; it stays null until the cell
    /// is first edited.
    /// </summary>
    internal DataGridViewButtonTextBoxEditingControl EditingControl;

    public override Type EditType => typeof (DataGridViewButtonTextBoxEditingControl);

    public override Type ValueType => typeof (string);

    public override object DefaultNewRowValue => "";

    /// <summary>
    /// The grid's editing control is this cell's own; the base would put a plain TextBox in.
    /// </summary>
    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
      this.EditingControl = (DataGridViewButtonTextBoxEditingControl) this.DataGridView.EditingControl;
      this.EditingControl.EditingControlDataGridView = this.DataGridView;
      this.EditingControl.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
      this.EditingControl.Text = initialFormattedValue as string;
      // Cleared after Text is set, so loading the initial value does not count as a user change.
      this.EditingControl.EditingControlValueChanged = false;
    }
  }
}
