/*
 * Designer for MTabStripItem that lets it parent controls but gives it no move or resize handles.
 */
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DorbeNex.Controls.Design
{
  public class MTabStripItemDesigner : ParentControlDesigner
  {
    internal MTabStripItem OwnerItem;

    public override SelectionRules SelectionRules => SelectionRules.None;
  }
}
