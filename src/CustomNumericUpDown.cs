/*
 * When focus leaves the box and its text is empty, it resets both the value and the displayed text
 * to the minimum.
 */
using System;
using System.Windows.Forms;

namespace EController
{
    public class CustomNumericUpDown : NumericUpDown
    {
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (Text == "")
            {
                Value = Minimum;
                Text = Minimum.ToString();
            }
        }
    }
}
