using System.Drawing;
using System.Windows.Forms;

namespace DalroTix
{
    /// <summary>
    /// A borderless window showing one line of text while a task runs.
    /// </summary>
    public class MessageForm : Form
    {
        public Label label;

        public MessageForm()
        {
            this.label = new Label();
            this.label.Dock = DockStyle.Fill;
            this.label.TextAlign = ContentAlignment.MiddleCenter;
            this.ClientSize = new Size(300, 60);
            this.Controls.Add(this.label);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
        }
    }
}
