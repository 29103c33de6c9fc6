// Stand-in for the outside control PresentationControls.CheckBoxComboBox, which no package
// registry serves: a ComboBox whose drop-down shows a check box for each item in place of the
// plain list. Only the members that the main window calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PresentationControls
{
    public class CheckBoxComboBox : ComboBox
    {
        private const int heightOfCheckBox = 20;
        private const int maximumHeightOfDropDown = 200;

        private readonly List<CheckBox> checkBoxItems = new List<CheckBox>();
        private readonly Panel checkBoxPanel = new Panel();
        private readonly ToolStripDropDown checkBoxDropDown = new ToolStripDropDown();

        public event EventHandler CheckBoxCheckedChanged;

        public CheckBoxComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            checkBoxPanel.AutoScroll = true;
            ToolStripControlHost host = new ToolStripControlHost(checkBoxPanel);
            host.AutoSize = false;
            host.ControlAlign = ContentAlignment.TopLeft;
            host.Margin = Padding.Empty;
            checkBoxDropDown.AutoSize = false;
            checkBoxDropDown.Padding = Padding.Empty;
            checkBoxDropDown.Items.Add(host);
        }

        /// <summary>
        /// One check box for each item, in the order of Items.
        /// </summary>
        public List<CheckBox> CheckBoxItems
        {
            get
            {
                while (checkBoxItems.Count < Items.Count)
                {
                    CheckBox checkBox = new CheckBox();
                    checkBox.Text = Items[checkBoxItems.Count].ToString();
                    checkBox.Location = new Point(4, checkBoxItems.Count * heightOfCheckBox);
                    checkBox.AutoSize = true;
                    checkBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
                    checkBoxPanel.Controls.Add(checkBox);
                    checkBoxItems.Add(checkBox);
                }
                return checkBoxItems;
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // The native list is closed again and the check boxes are shown in its place.
            BeginInvoke(new MethodInvoker(delegate { DroppedDown = false; }));
            int heightOfItems = CheckBoxItems.Count * heightOfCheckBox;
            checkBoxPanel.Size = new Size(Width, Math.Min(heightOfItems, maximumHeightOfDropDown));
            checkBoxDropDown.Items[0].Size = checkBoxPanel.Size;
            checkBoxDropDown.Size = checkBoxPanel.Size;
            checkBoxDropDown.Show(this, new Point(0, Height));
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxCheckedChanged != null)
            {
                CheckBoxCheckedChanged(sender, e);
            }
        }
    }
}
