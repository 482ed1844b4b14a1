/*
 * Borderless dark window, centered on the screen, whose only content is a label with the app name
 * and a loading line.
 */
namespace LanraTo
{
    /// <summary>
    /// Shown while the main window loads.
    /// </summary>
    public class Splash : Form
    {
        public Splash(string licencia, string userID)
        {
            Text = "LanraTo";
            // With no border, the window has no title bar or close button.
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(420, 200);
            BackColor = Color.FromArgb(31, 31, 31);
            // Fill docking with MiddleCenter keeps both lines, split by \n, centered in the 420 by
            // 200 window.
            Controls.Add(new Label
            {
                Text = "LanraTo\nLoading...",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = Color.White,
                Font = new Font(FontFamily.GenericSansSerif, 16F)
            });
        }
    }
}
