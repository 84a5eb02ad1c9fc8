/*
 * Lists model names and, when the user picks one, asks the main form to show the model at that
 * position; UpdateModels rebuilds the list under a flag so the rebuild is not taken as a user
 * choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VSDSupport.VisualCreator;

namespace DalroTix
{
    /// <summary>
    /// The project's models; choosing one shows it.
    /// </summary>
    public class ModelListForm : ToolWindowForm
    {
        public ListBox models_listBox;
        private bool updating;

        public ModelListForm()
        {
            this.models_listBox = new ListBox();
            this.models_listBox.Dock = DockStyle.Fill;
            this.models_listBox.SelectedIndexChanged += new EventHandler(this.models_listBox_SelectedIndexChanged);
            this.Controls.Add(this.models_listBox);
            this.ClientSize = new Size(200, 250);
            this.Text = "Model List";
        }

        public void UpdateModels(VisualModelCollection models, int currentModel)
        {
            this.updating = true;
            this.models_listBox.Items.Clear();
            foreach (VisualModel model in models)
            {
                this.models_listBox.Items.Add(model.Name);
            }
            // An index past the end, such as 3 with three models, clears the selection.
            this.models_listBox.SelectedIndex = currentModel < models.Count ? currentModel : -1;
            this.updating = false;
        }

        private void models_listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // List positions follow the collection's order, so the index passes straight through;
            // -1 means no selection and is skipped.
            if (!this.updating && this.models_listBox.SelectedIndex >= 0)
            {
                this.mainForm.ShowModel(this.models_listBox.SelectedIndex);
            }
        }
    }
}
