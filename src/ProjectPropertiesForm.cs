/*
 * Builds the project properties dialog and the OK/Cancel pair that the dialogs share. The form is
 * filled from a VisualCreatorProject but does not write back to it; the caller reads the three
 * public text boxes after the dialog returns. AddRow lays out one labelled row and adds a Browse
 * button with a file picker only when a filter is given. DialogButtons.Add places OK and Cancel
 * near the right edge at a given height and returns OK, so callers can make it the accept button
 * or change its behaviour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VSDSupport.VisualCreator;

namespace DalroTix
{
    /// <summary>
    /// Edits the project's name, music file and effect manager file.
    /// </summary>
    public class ProjectPropertiesForm : Form
    {
        public TextBox name_textBox;
        public TextBox music_textBox;
        public TextBox effectManager_textBox;

        public ProjectPropertiesForm(VisualCreatorProject project)
        {
            this.Text = "Project Properties";
            this.ClientSize = new Size(420, 150);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.name_textBox = AddRow("Name", project.Name, 10, null);
            this.music_textBox = AddRow("Music", project.MusicFilename, 40, Utilities.creatorMusicFilter);
            this.effectManager_textBox = AddRow("Effect manager", project.EffectManagerFilename, 70, Utilities.creatorEffectManagerFilter);
            this.AcceptButton = DialogButtons.Add(this, 110);
        }

        private TextBox AddRow(string caption, string value, int y, string filter)
        {
            this.Controls.Add(new Label { Text = caption, Location = new Point(10, y + 3), Width = 95 });
            // Without a Browse button the box widens from 240 to 300, reaching x 410 on the
            // 420-wide form.
            TextBox textBox = new TextBox { Text = value, Location = new Point(110, y), Width = filter == null ? 300 : 240 };
            this.Controls.Add(textBox);
            if (filter != null)
            {
                Button browse = new Button { Text = "Browse...", Location = new Point(355, y - 1), Width = 60 };
                // The lambda captures this row's own textBox and filter, so each Browse button
                // updates only its own row, and the picker is given the row's current text.
                browse.Click += (sender, e) => textBox.Text = Utilities.SelectExistingFilename(textBox.Text, filter);
                this.Controls.Add(browse);
            }
            return textBox;
        }
    }

    /// <summary>
    /// The OK and Cancel buttons of the dialogs.
    /// </summary>
    public static class DialogButtons
    {
        public static Button Add(Form form, int y)
        {
            // Both buttons are placed from the form's ClientSize, so the form needs its final size
            // before this call. On a 420-wide form OK sits at x 250 and Cancel at x 335.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(form.ClientSize.Width - 170, y) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(form.ClientSize.Width - 85, y) };
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            // Escape triggers Cancel; AcceptButton is left to the caller, which gets OK as the
            // return value.
            form.CancelButton = cancel;
            return ok;
        }
    }
}
