/*
 * Tests for the secondary windows: the cue list grid, the show and hide wiring of the effects
 * library and cue list windows, and the debug message box. The cue list test refreshes the grid
 * after each change, first with the sample project alone, then with a shell library and then with
 * a project effects file, to show where each column's value comes from. Dialogs are answered in
 * advance through Support.AnswerNextDialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalroTix;
using Xunit;

namespace DalroTix.Tests
{
    public class WindowTests
    {
        [Fact]
        public void CueListRefreshShowsWorldCameraAndEffectRows()
        {
            using (MainForm form = Support.StartMainForm())
            {
                form.project = Support.SampleProject();
                Support.Click(form, "cueListWindowToolStripMenuItem_Click");
                Support.Click(form.cueListForm, "refresh_button_Click");
                DataGridView grid = (DataGridView)form.cueListForm.Controls["script_dataGridView"];
                // The sample project gives three rows: the world row first, then the camera row,
                // then the effect row that carries pan, tilt and the shoot reference.
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("Harbour", grid.Rows[0].Cells["WORLD_field"].Value);
                Assert.Equal("camera(1.5*20*-3*0*0*0*60*500)", grid.Rows[1].Cells["CAMERA_field"].Value);
                Assert.Equal("10-30", grid.Rows[2].Cells["PAN_field"].Value);
                Assert.Equal("20-40", grid.Rows[2].Cells["TILT_field"].Value);
                Assert.Equal("shoot(Peony*ff-00-00*75*90)", grid.Rows[2].Cells["VISUALREFERENCE_field"].Value);
                Assert.Equal("200", grid.Rows[2].Cells["PFT_field"].Value);

                string folder = Support.TempFolder();
                File.WriteAllText(Path.Combine(folder, "shells.lib"), "<ArrayOfShell><Shell><Name>Peony</Name><Description>Library peony</Description></Shell></ArrayOfShell>");
                // A shell library entry with the same name fills only the description column after
                // the refresh.
                form.LoadEffectLibrary(Path.Combine(folder, "shells.lib"));
                Support.Click(form.cueListForm, "refresh_button_Click");
                Assert.Equal("Library peony", grid.Rows[2].Cells["EffectDescription_field"].Value);
                File.WriteAllText(Path.Combine(folder, "effects.efx"), "<ArrayOfCreatorEffectDescriptor><CreatorEffectDescriptor><effectName>Peony</effectName><effectRef>R-12</effectRef><effectPft>300</effectPft><effectDescription>Managed peony</effectDescription></CreatorEffectDescriptor></ArrayOfCreatorEffectDescriptor>");
                form.SetProjectProperties("Show", "", Path.Combine(folder, "effects.efx"));
                // The effects file set through the project properties supplies reference, pft and
                // description, overriding the earlier 200 pft and the library description with no
                // refresh click.
                Assert.Equal(new object[] { "R-12", "300", "Managed peony" }, new[] { "REF_field", "PFT_field", "EffectDescription_field" }.Select(c => grid.Rows[2].Cells[c].Value));
            }
        }

        [Fact]
        public void WindowItemsAndButtonsShowAndHideTheirWindows()
        {
            using (MainForm form = Support.StartMainForm())
            {
                var windows = new (Form form, ToolStripMenuItem item, string menu, string button)[]
                {
                    (form.effectsForm, form.effectsLibraryWindowToolStripMenuItem, "effectsLibraryWindowToolStripMenuItem_Click", "bringEffectsFormToFront_toolStripButton_Click"),
                    (form.cueListForm, form.cueListWindowToolStripMenuItem, "cueListWindowToolStripMenuItem_Click", "bringCueListFormToFront_toolStripButton_Click"),
                };
                foreach (var window in windows)
                {
                    Support.Click(form, window.menu);
                    // The menu item shows the window and checks itself; the window's button then
                    // hides and unchecks both, and its second click shows it again for the close
                    // check.
                    Assert.True(window.form.Visible && window.item.Checked, window.menu);
                    Support.Click(form, window.button);
                    Assert.False(window.form.Visible || window.item.Checked, window.button);
                    Support.Click(form, window.button);
                    window.form.Close();
                    // Closing the window must also uncheck the menu item, so window state and menu
                    // stay in step.
                    Assert.False(window.form.Visible || window.item.Checked, "closing " + window.menu);
                }
            }
        }

        [Fact]
        public void DebugMessageBoxShowsTitleAndContent()
        {
            string title = null, content = null;
            // Registered before the call because the debug box is modal; the callback reads the
            // title and the rich text box content before answering OK.
            Support.AnswerNextDialog(DialogResult.OK, dialog =>
            {
                title = dialog.Text;
                content = dialog.Controls.OfType<RichTextBox>().Single().Text;
            });
            DebugMessageBox.ShowDebugMessageBox("Trace", "cue 3 has no effect");
            Assert.Equal("Trace", title);
            Assert.Equal("cue 3 has no effect", content);
        }
    }
}
