/*
 * A container control kept off the designer toolbox that offers a tool strip renderer, a theme
 * switch and a ThemeChanged event, with both properties read-only and hidden from the property
 * grid.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DorbeNex.Controls.BaseClasses
{
  [ToolboxItem(false)]
  public class BaseStyledPanel : ContainerControl
  {
    /// <summary>
    /// Static, so one renderer serves every panel.
    /// </summary>
    internal static ToolStripProfessionalRenderer SharedRenderer;
    internal EventHandler ThemeChangedHandler;

    public event EventHandler ThemeChanged;

    [Browsable(false)]
    public ToolStripProfessionalRenderer ToolStripRenderer
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
    }

      [Browsable(false)]
      [DefaultValue(true)]
      public bool UseThemes
      {
          [MethodImpl(MethodImplOptions.NoInlining)] get;
      }
  }
}
