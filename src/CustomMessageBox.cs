/*
 * Shows a modal two-button question dialog with caller-chosen texts and returns which button was
 * pressed. The static Show builds the form, runs it with ShowDialog, reads Result after the dialog
 * closes and then disposes the form. Each button's Click handler stores its answer in Result
 * before closing. A dialog shut any other way, such as with the title-bar close box, leaves Result
 * at its default, DialogResult.None.
 */
using System.Windows.Forms;

namespace LanraTo
{
    public class CustomMessageBox : Form
    {
        // The custom message box "Yes" or "No" result
        public DialogResult Result { get; private set; }

        // Constructor to set up message box
        public CustomMessageBox(string message, string title, string yesButtonText, string noButtonText)
        {
            // Basic setup
            this.Text = title;
            this.Size = new System.Drawing.Size(400, 200);
            this.StartPosition = FormStartPosition.CenterParent;
            // A fixed border with both size boxes turned off stops the user resizing the form, so
            // the hard-coded 400 by 200 layout stays as placed.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            // Create message label
            Label label = new Label
            {
                Text = message,
                AutoSize = true,
                Location = new System.Drawing.Point(20, 20),
                MaximumSize = new System.Drawing.Size(360, 0) // Make the text wrap
            };
            this.Controls.Add(label);

            // Create buttons
            Button yesButton = new Button
            {
                Text = yesButtonText,
                DialogResult = DialogResult.Yes,
                Location = new System.Drawing.Point(100, 120),
                Width = 80
            };
            // Show returns Result, not the form's own DialogResult, so this handler must set
            // Result before the form closes.
            yesButton.Click += (sender, e) => 
            { 
                Result = DialogResult.Yes; 
                this.Close(); 
            };
            this.Controls.Add(yesButton);

            Button noButton = new Button
            {
                Text = noButtonText,
                DialogResult = DialogResult.No,
                Location = new System.Drawing.Point(200, 120),
                Width = 80
            };
            noButton.Click += (sender, e) => 
            { 
                Result = DialogResult.No; 
                this.Close(); 
            };
            this.Controls.Add(noButton);
        }

        // Method to show the custom message box
        public static DialogResult Show(string message, string title, string yesButtonText, string noButtonText)
        {
            // The using block disposes the form once ShowDialog returns, and Result is read just
            // before that inside the block.
            using (CustomMessageBox msgBox = new CustomMessageBox(message, title, yesButtonText, noButtonText))
            {
                msgBox.ShowDialog();
                return msgBox.Result;
            }
        }
    }
}
