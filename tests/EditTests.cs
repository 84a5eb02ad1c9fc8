/*
 * Drives the main form through its menu and toolbar handlers on the sample project and checks the
 * cue list after each edit: undo and redo of a camera removal and an empty-cue mark, and cut, copy
 * and paste of a cue's effects between cues.
 */
using System.Linq;
using System.Windows.Forms;
using DalroTix;
using Xunit;

namespace DalroTix.Tests
{
    public class EditTests
    {
        [Fact]
        public void UndoThenRedoRestoresBothStates()
        {
            using (MainForm form = Support.StartMainForm())
            {
                form.project = Support.SampleProject();
                form.SetPlayhead(1500);
                // Removing at 1500 clears that cue's camera; the asserts below read CameraSet to
                // tell whether this edit is in force.
                Support.Click(form, "removeToolStripMenuItem_Click");
                form.SetPlayhead(3000);
                Support.Click(form, "markEmptyCue_toolStripButton_Click");
                // Two undos take back both edits in reverse order, the mark at 3000 first, so the
                // camera at 1500 is set again.
                Support.Click(form, "undoToolStripMenuItem_Click");
                Support.Click(form, "undoToolStripMenuItem_Click");
                Assert.True(form.project.Script.GetCueByTime(1500).CameraSet);
                Support.Click(form, "redoToolStripMenuItem_Click");
                Assert.False(form.project.Script.GetCueByTime(1500).CameraSet);
                // Undo, then a new edit at 500: the new edit must drop the redo history, so the
                // redo below changes nothing and the camera at 1500 stays set.
                Support.Click(form, "undoToolStripMenuItem_Click");
                form.SetPlayhead(500);
                Support.Click(form, "markEmptyCue_toolStripButton_Click");
                Support.Click(form, "redoToolStripMenuItem_Click");
                Assert.True(form.project.Script.GetCueByTime(1500).CameraSet);
                Assert.NotNull(form.project.Script.GetCueByTime(500));
            }
        }

        [Fact]
        public void CutThenPasteMovesEffectsToAnotherCue()
        {
            using (MainForm form = Support.StartMainForm())
            {
                form.project = Support.SampleProject();
                form.SetPlayhead(2500);
                // Cutting at 2500 keeps the cue but empties its effects, and the cut effect is
                // what the pastes below bring back.
                Support.Click(form, "cutToolStripMenuItem_Click");
                Assert.Empty(form.project.Script.GetCueByTime(2500).Effects);
                form.SetPlayhead(1000);
                Support.Click(form, "paste_toolStripButton_Click");
                Assert.Equal(new[] { 10, 30 }, form.project.Script.GetCueByTime(1000).Effects.Single().Angles.Select(a => a.Pan));
                // Copy at 1000, then paste at 0, must give the cue at 0 its own effect object
                // rather than the one at 1000, which NotSame checks.
                Support.Click(form, "copy_toolStripButton_Click");
                form.SetPlayhead(0);
                Support.Click(form, "pasteToolStripMenuItem_Click");
                Assert.Equal("Peony", form.project.Script.GetCueByTime(0).Effects.Single().EffectName);
                Assert.NotSame(form.project.Script.GetCueByTime(1000).Effects.Single(), form.project.Script.GetCueByTime(0).Effects[0]);
                form.SetPlayhead(700);
                // No cue exists at 700, so copying there shows a dialog, answered with OK, and
                // must not create a cue.
                Support.AnswerNextDialog(DialogResult.OK);
                Support.Click(form, "copyToolStripMenuItem_Click");
                Assert.Null(form.project.Script.GetCueByTime(700));
            }
        }
    }
}
