/*
 * Shows a dialog with one text box for the effect library filename, filled from the caller's value
 * and editable by hand or through a Browse file picker. ok_Click passes the text to
 * MainForm.SetEffectLibrary and sets DialogResult to OK only when that returns true. Otherwise the
 * dialog stays open for another try. Cancel closes it as usual.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalroTix
{
    /// <summary>
    /// Picks the effect library; OK keeps it only when MainForm accepts it.
    /// </summary>
    public class OptionsForm : Form
    {
        public TextBox effectLibrary_textBox;
        private MainForm mainForm;

        public OptionsForm(MainForm mainForm, string effectLibrary)
        {
            this.mainForm = mainForm;
            this.Text = "Options";
            this.ClientSize = new Size(420, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Controls.Add(new Label { Text = "Effect library", Location = new Point(10, 13), Width = 95 });
            this.effectLibrary_textBox = new TextBox { Text = effectLibrary, Location = new Point(110, 10), Width = 240 };
            this.Controls.Add(this.effectLibrary_textBox);
            Button browse = new Button { Text = "Browse...", Location = new Point(355, 9), Width = 60 };
            browse.Click += (sender, e) => this.effectLibrary_textBox.Text = Utilities.SelectExistingFilename(this.effectLibrary_textBox.Text, Utilities.creatorEffectLibraryFilter);
            this.Controls.Add(browse);
            Button ok = DialogButtons.Add(this, 45);
            // DialogButtons.Add gives OK the OK result, which would close the dialog before the
            // file is checked. Resetting it to None leaves closing to ok_Click.
            ok.DialogResult = DialogResult.None;
            ok.Click += new EventHandler(this.ok_Click);
            this.AcceptButton = ok;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            if (this.mainForm.SetEffectLibrary(this.effectLibrary_textBox.Text))
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
