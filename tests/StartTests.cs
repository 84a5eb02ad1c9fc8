/*
 * Opens the main window the way the program does and checks its starting layout: the order of the
 * top menus, which context menus are attached to the model toolbar and the waveform, the cue list
 * window owned by the main form, the hidden effects window, an empty script, and the cue list's
 * refresh button text.
 */
using System.Linq;
using System.Windows.Forms;
using DalroTix;
using Xunit;

namespace DalroTix.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithMenusToolbarsAndHiddenToolWindows()
        {
            using (MainForm form = Support.StartMainForm())
            {
                Assert.Equal(new[] { "File", "Edit", "Project", "View", "Producer", "Layout", "Options", "Help" },
                    form.mainMenu_menuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                Assert.Same(form.toolbar_contextMenuStrip, form.modelTools_toolStrip.ContextMenuStrip);
                Assert.Same(form.filterWaveform_contextMenuStrip, form.waveform_userControl.ContextMenuStrip);
                Assert.Same(form, form.cueListForm.Owner);
                Assert.False(form.effectsForm.Visible);
                Assert.Equal(0, form.project.Script.CueCount);
                // The button's text comes from the message file entry for refresh_button, the same
                // entry UtilitiesTests reads through SetMenuItemMessages.
                Assert.Equal("Refresh", form.cueListForm.Controls["refresh_button"].Text);
            }
        }
    }
}
