using System.Windows.Forms;

namespace DalroTix
{
    /// <summary>
    /// A tool window of MainForm: closing only hides it and unchecks its View menu item.
    /// </summary>
    public class ToolWindowForm : Form
    {
        public MainForm mainForm;
        public ToolStripMenuItem menuItem;

        public ToolWindowForm()
        {
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.ToolWindowForm_FormClosing);
        }

        private void ToolWindowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            this.menuItem.Checked = false;
            this.Hide();
            e.Cancel = true;
        }
    }
}
