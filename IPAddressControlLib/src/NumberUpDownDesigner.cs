/*
 * Tells the Windows Forms designer which sizing grips to show for a NumberUpDown. With AutoHeight
 * on, the top and bottom sizeable bits are masked off, so only the width can be dragged.
 */
namespace IPAddressControlLib
{
    using System.Windows.Forms.Design;

    /// <summary>
    /// 设计器：AutoHeight 时只能横向改大小
    /// </summary>
    public class NumberUpDownDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get
            {
                NumberUpDown control = this.Control as NumberUpDown;
                if (control != null && control.AutoHeight)
                    return base.SelectionRules & ~(SelectionRules.TopSizeable | SelectionRules.BottomSizeable);
                return base.SelectionRules;
            }
        }
    }
}
