/*
 * Shows a modal box with a label, a text field and an OK button; OK or Enter, through
 * AcceptButton, returns the typed text, and closing the box any other way returns an empty string.
 */
using System.Windows.Forms;

namespace SelbeNor.Helper
{
    public static class Prompt
    {
        public static string ShowDialog(string text, string caption)
        {
            using (Form prompt = new Form { Width = 420, Height = 160, Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen })
            {
                TextBox input = new TextBox { Left = 16, Top = 44, Width = 370 };
                Button ok = new Button { Text = "OK", Left = 286, Top = 76, Width = 100, DialogResult = DialogResult.OK };
                prompt.Controls.Add(new Label { Left = 16, Top = 16, Width = 370, Text = text });
                prompt.Controls.Add(input);
                prompt.Controls.Add(ok);
                prompt.AcceptButton = ok;
                // The text is read before the using block disposes the form.
                return prompt.ShowDialog() == DialogResult.OK ? input.Text : "";
            }
        }
    }
}
