using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DorbeNex.Controls
{
  public class DataGridViewButtonTextBoxEditingControl : ButtonTextBox, IDataGridViewEditingControl
  {
    public DataGridView EditingControlDataGridView { get; set; }

    public object EditingControlFormattedValue
    {
      get => this.Text;
      set => this.Text = value as string;
    }

    public int EditingControlRowIndex { get; set; }

    public bool EditingControlValueChanged { get; set; }

    public Cursor EditingPanelCursor => Cursors.IBeam;

    public bool RepositionEditingControlOnValueChange => false;

    public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
    {
      this.Font = dataGridViewCellStyle.Font;
      this.ForeColor = dataGridViewCellStyle.ForeColor;
      this.BackColor = dataGridViewCellStyle.BackColor;
    }

    public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
    {
      switch (keyData & Keys.KeyCode)
      {
        case Keys.Left:
        case Keys.Right:
        case Keys.Home:
        case Keys.End:
          return true;
        default:
          return !dataGridViewWantsInputKey;
      }
    }

    public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => this.EditingControlFormattedValue;

    public void PrepareEditingControlForEdit(bool selectAll)
    {
      if (selectAll)
        this.SelectAll();
    }

    protected override void OnTextChanged(EventArgs e)
    {
      this.EditingControlValueChanged = true;
      this.EditingControlDataGridView?.NotifyCurrentCellDirty(true);
      base.OnTextChanged(e);
    }
  }

  public class DataGridViewMComboBoxEditingControl : MComboBox, IDataGridViewEditingControl
  {
    public DataGridViewMComboBoxEditingControl()
    {
      this.DropDownStyle = ComboBoxStyle.DropDownList;
    }

    public DataGridView EditingControlDataGridView { get; set; }

    public object EditingControlFormattedValue
    {
      get => this.Text;
      set => this.SelectedIndex = this.FindStringExact(value as string);
    }

    public int EditingControlRowIndex { get; set; }

    public bool EditingControlValueChanged { get; set; }

    public Cursor EditingPanelCursor => Cursors.Default;

    public bool RepositionEditingControlOnValueChange => false;

    public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
    {
      this.Font = dataGridViewCellStyle.Font;
    }

    public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
    {
      switch (keyData & Keys.KeyCode)
      {
        case Keys.Up:
        case Keys.Down:
          return true;
        default:
          return !dataGridViewWantsInputKey;
      }
    }

    public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => this.EditingControlFormattedValue;

    public void PrepareEditingControlForEdit(bool selectAll)
    {
    }

    protected override void OnSelectedIndexChanged(EventArgs e)
    {
      this.EditingControlValueChanged = true;
      this.EditingControlDataGridView?.NotifyCurrentCellDirty(true);
      base.OnSelectedIndexChanged(e);
    }
  }

  public class DataGridViewMComboBoxColumn : DataGridViewColumn
  {
    public DataGridViewMComboBoxColumn()
      : base(new DataGridViewMComboBoxCell())
    {
    }

    /// <summary>
    /// The items offered by every cell of the column; a new row starts on the first.
    /// </summary>
    public List<MComboItem> Items { get; } = new List<MComboItem>();
  }
}
