/*
 * Design-time support for MTabStrip that lets it parent controls and counts its Items as
 * associated components, so designer copy and delete carry the tab items with the strip.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design.Behavior;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DorbeNex.Controls.Design
{
  public class MTabStripDesigner : ParentControlDesigner
  {
    internal IComponentChangeService ComponentChangeService;

    public override ICollection AssociatedComponents
    {
      get => this.Control.Items;
    }

    public virtual MTabStrip Control => (MTabStrip) this.Component;
  }
}
