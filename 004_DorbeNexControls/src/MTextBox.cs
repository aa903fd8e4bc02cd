using System.Windows.Forms;

namespace DorbeNex.Controls
{
  /// <summary>
  /// The TextBox that ButtonTextBox builds on.
  /// </summary>
  public class MTextBox : TextBox
  {
  }

  /// <summary>
  /// The ComboBox of MDatePart and of the combo cells.
  /// </summary>
  public class MComboBox : ComboBox
  {
  }

  /// <summary>
  /// An item of a DataGridViewMComboBoxColumn; the cell shows its Text.
  /// </summary>
  public class MComboItem
  {
    public MComboItem(string text, object value)
    {
      this.Text = text;
      this.Value = value;
    }

    public string Text { get; set; }

    public object Value { get; set; }

    public override string ToString() => this.Text;
  }
}
