using System.Windows.Forms;
using System;

namespace DorbeNex.Controls
{
  public class DataGridViewButtonTextBoxCell : DataGridViewTextBoxCell
  {
    internal DataGridViewButtonTextBoxEditingControl EditingControl;

    public override Type EditType => typeof (DataGridViewButtonTextBoxEditingControl);

    public override Type ValueType => typeof (string);

    /// <summary>
    /// New rows start with an empty string, not null, matching the string ValueType.
    /// </summary>
    public override object DefaultNewRowValue => (object) "";
  }
}
