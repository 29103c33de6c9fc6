/*
 * Subclasses the check-box combo box so that a change of selected index always resets the
 * selection to none, then raises the base event.
 */
using System;
using System.Windows.Forms;

namespace EController
{
    public class CheckBoxComboBoxCustom : PresentationControls.CheckBoxComboBox
    {
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Resetting to -1 means no item stays selected after a pick.
            this.SelectedIndex = -1;
            base.OnSelectedIndexChanged(e);
        }
    }
}
