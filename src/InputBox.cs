/*
 * Asks for one line of text in a fixed-size dialog that is built entirely in code. It can only be
 * used through the static Input method, which shows it modally, reads the text and disposes it.
 * Unlike the other classes, it lives in namespace RC, so callers in RC_4H need a using directive
 * or the full name.
 */
using System.Windows.Forms;

namespace RC
{
    /// <summary>
    /// A small modal box that asks for one line of text.
    /// </summary>
    public class InputBox : Form
    {
        private Label lblPrompt;
        private TextBox txtInput;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Private, so every instance comes from Input and is disposed there.
        /// </summary>
        private InputBox(string title, string prompt, string defaultText)
        {
            this.lblPrompt = new Label();
            this.txtInput = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblPrompt.Location = new System.Drawing.Point(12, 12);
            this.lblPrompt.Size = new System.Drawing.Size(330, 20);
            this.lblPrompt.Text = prompt;
            this.txtInput.Location = new System.Drawing.Point(12, 36);
            this.txtInput.Size = new System.Drawing.Size(330, 20);
            // The default is prefilled, so the user can accept it unchanged.
            this.txtInput.Text = defaultText;
            this.btnOK.Location = new System.Drawing.Point(186, 66);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "OK";
            // Setting a DialogResult on each button closes the modal dialog with that result, with
            // no click handlers.
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new System.Drawing.Point(267, 66);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new System.Drawing.Size(354, 102);
            this.Controls.AddRange(new Control[] { lblPrompt, txtInput, btnOK, btnCancel });
            // Enter acts as OK and Escape as Cancel.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = title;
        }

        /// <summary>Returns the typed text on OK, and defaultText on Cancel or when the box is closed.</summary>
        public static string Input(string title, string prompt, string defaultText)
        {
            using (InputBox box = new InputBox(title, prompt, defaultText))
            {
                // The text is read inside the using block, before disposal; closing the box with
                // its title bar also counts as Cancel.
                return box.ShowDialog() == DialogResult.OK ? box.txtInput.Text : defaultText;
            }
        }
    }
}
