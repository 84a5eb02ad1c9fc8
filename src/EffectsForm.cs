/*
 * Lists the shell names of the loaded effect library and starts a copy drag-and-drop with a
 * shell's name when it is pressed. The viewer's drop handler and SelectedShell both turn that name
 * back into a Shell through the library's GetShell. UpdateLibrary has to run again whenever the
 * main window swaps in a different library.
 */
using System.Drawing;
using System.Windows.Forms;
using VSDSupport;
using VSDSupport.VisualCreator;

namespace DalroTix
{
    /// <summary>
    /// The effects library window: the library's shells, dragged from here onto the viewer.
    /// </summary>
    public class EffectsForm : ToolWindowForm
    {
        /// <summary>
        /// Replaced by the main window's LoadProjectFiles each time a project's files are loaded,
        /// so holding a reference to it across project changes gives a stale manager.
        /// </summary>
        public CreatorEffectManager effectManager = new CreatorEffectManager();
        public ListBox shells_listBox;

        public EffectsForm()
        {
            this.shells_listBox = new ListBox();
            this.shells_listBox.Dock = DockStyle.Fill;
            this.shells_listBox.MouseDown += new MouseEventHandler(this.shells_listBox_MouseDown);
            this.Controls.Add(this.shells_listBox);
            this.ClientSize = new Size(250, 350);
            this.Text = "Effects Library";
        }

        public void UpdateLibrary(EffectLibrary library)
        {
            this.shells_listBox.Items.Clear();
            foreach (Shell shell in library.ShellLibrary.Shells)
            {
                this.shells_listBox.Items.Add(shell.Name);
            }
        }

        /// <summary>
        /// The selected shell, or null.
        /// </summary>
        public Shell SelectedShell
        {
            // Looks the name up in the main window's current library through the mainForm
            // back-reference, so that reference must be set before this is read.
            get { return this.shells_listBox.SelectedItem == null ? null : mainForm.effectLibrary.ShellLibrary.GetShell((string)this.shells_listBox.SelectedItem); }
        }

        private void shells_listBox_MouseDown(object sender, MouseEventArgs e)
        {
            // IndexFromPoint gives a negative index when the press is below the last item, and
            // then no drag starts.
            int index = this.shells_listBox.IndexFromPoint(e.Location);
            if (index >= 0)
            {
                this.shells_listBox.SelectedIndex = index;
                // The drag data is the item itself, which is the shell's name string. The main
                // window accepts it only as text.
                this.shells_listBox.DoDragDrop(this.shells_listBox.Items[index], DragDropEffects.Copy);
            }
        }
    }
}
