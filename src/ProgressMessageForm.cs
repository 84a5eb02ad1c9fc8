/*
 * Adds a progress bar under MessageForm's label: the label is docked to the top 30 pixels and the
 * bar sits just below, stretching with the window's width.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DalroTix
{
    /// <summary>
    /// A message window with a progress bar.
    /// </summary>
    public class ProgressMessageForm : MessageForm
    {
        public ProgressBar progressBar;

        public ProgressMessageForm()
        {
            this.label.Dock = DockStyle.Top;
            this.label.Height = 30;
            this.progressBar = new ProgressBar();
            this.progressBar.Location = new Point(10, 35);
            this.progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // The width leaves a 10-pixel margin at each side, and the anchors keep those margins
            // when the window is resized.
            this.progressBar.Width = this.ClientSize.Width - 20;
            this.Controls.Add(this.progressBar);
        }
    }
}
