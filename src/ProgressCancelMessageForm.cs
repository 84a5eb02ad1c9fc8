/*
 * Adds a Cancel button to the progress window. Clicking it only sets the public cancelled flag, so
 * the running task must poll that flag and stop itself; nothing here closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalroTix
{
    /// <summary>
    /// A progress window whose Cancel button marks the task cancelled.
    /// </summary>
    public class ProgressCancelMessageForm : ProgressMessageForm
    {
        public Button cancel_button;
        public bool cancelled;

        public ProgressCancelMessageForm()
        {
            // Raises the window to 100 pixels high so the button at y 65 fits below the progress
            // bar; the width stays as the base form set it.
            this.ClientSize = new Size(this.ClientSize.Width, 100);
            this.cancel_button = new Button();
            this.cancel_button.Text = "Cancel";
            this.cancel_button.Location = new Point(110, 65);
            this.cancel_button.Click += new EventHandler(this.cancel_button_Click);
            this.Controls.Add(this.cancel_button);
        }

        private void cancel_button_Click(object sender, EventArgs e)
        {
            this.cancelled = true;
        }
    }
}
