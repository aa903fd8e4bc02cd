/*
 * A text box with a button docked on its right edge; ExpandButton chooses how the button looks,
 * and the button's clicks are raised as ExClick from the text box.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using System.ComponentModel;

namespace DorbeNex.Controls
{
  [Description("带按钮的TextBox")]
  [ToolboxBitmap(typeof (TextBox))]
  public class ButtonTextBox : MTextBox
  {
    private IContainer components;
    internal Button ExpandButtonControl;
    internal ExpandButtonStyle ExpandStyle;
    internal EventHandler ExClickHandler;

    public ButtonTextBox()
    {
      this.ExpandButtonControl = new Button();
      this.ExpandButtonControl.Dock = DockStyle.Right;
      this.ExpandButtonControl.Width = 22;
      this.ExpandButtonControl.Cursor = Cursors.Default;
      // The button sits in the text box's client area (16 px high at the default font):
      // it keeps the button colour instead of the text box's, and a small font keeps its "..." inside.
      this.ExpandButtonControl.BackColor = SystemColors.Control;
      this.ExpandButtonControl.Font = new Font(this.Font.FontFamily, 6f);
      // Re-raised with the text box as sender, so ExClick handlers see the ButtonTextBox and not
      // the inner button; with no handler attached, the click does nothing.
      this.ExpandButtonControl.Click += (sender, e) => this.ExClick?.Invoke(this, e);
      this.Controls.Add(this.ExpandButtonControl);
      // Set through the property rather than the field, so the button's visibility, text and image
      // match the starting style.
      this.ExpandButton = ButtonTextBox.ExpandButtonStyle.text;
    }

    [Category("自定义")]
    [Description("设定或获取扩展按钮的样式")]
    [DefaultValue(ExpandButtonStyle.text)]
    public ButtonTextBox.ExpandButtonStyle ExpandButton
    {
      get => this.ExpandStyle;
      set
      {
        this.ExpandStyle = value;
        // Each style sets all three of Visible, Text and Image; for example, image shows the menu
        // icon with empty text, and none hides the button.
        this.ExpandButtonControl.Visible = value != ButtonTextBox.ExpandButtonStyle.none;
        this.ExpandButtonControl.Text = value == ButtonTextBox.ExpandButtonStyle.text ? "..." : "";
        this.ExpandButtonControl.Image = value == ButtonTextBox.ExpandButtonStyle.image ? DorbeNex.Controls.T.ImageResources.MenuIcon : null;
      }
    }

    [Description("扩展按钮点击事件")]
    [Category("自定义")]
    public event EventHandler ExClick;

    public enum ExpandButtonStyle
    {
      none,
      text,
      image,
    }
  }
}
