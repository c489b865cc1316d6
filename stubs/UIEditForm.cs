/*
 * Stand-in for SunnyUI's UIEditForm (the package is not served here): a Form with an OK and a
 * Cancel button that close it with DialogResult.OK and DialogResult.Cancel.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
        public UIEditForm()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            CancelButton = AddButton(buttons, "Cancel", DialogResult.Cancel);
            AcceptButton = AddButton(buttons, "OK", DialogResult.OK);
            Controls.Add(buttons);
        }

        private Button AddButton(Control parent, string text, DialogResult result)
        {
            var button = new Button { Text = text };
            button.Click += (s, e) => { DialogResult = result; Close(); };
            parent.Controls.Add(button);
            return button;
        }
    }
}
