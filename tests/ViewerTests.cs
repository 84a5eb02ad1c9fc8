/*
 * Tests for the 3D viewer window, which drive a MainForm by calling its event handlers by name
 * through Support with synthetic mouse, key and drag arguments, then check the project model, the
 * viewer state and the status strip. Most tests start from StartWithModel, which loads the sample
 * project and adds one model, so that positions and cues exist to work on. Drag sends a down, move
 * and up sequence to the viewer panel, and ScreenOf converts a named position's ground coordinates
 * to the screen point that should hit it. Modal input boxes are answered in advance with
 * Support.AnswerNextDialog, and AssertMoveDoesNotDrag then checks that no mouse button is left
 * held.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalroTix;
using Mono.Data.Sqlite;
using VSDSupport;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
    /// <summary>
    /// The 3D view, the position tools, the effects library window and the models.
    /// </summary>
    public class ViewerTests
    {
        /// <summary>
        /// Scratch folder for the library, script and position files the tests write; xUnit builds
        /// a new instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string folder = Support.TempFolder();

        private static MainForm StartWithModel()
        {
            // The sample project must be assigned before AddModel so that the model joins that
            // project and later cue lookups such as GetCueByTime(2500) find its cues.
            MainForm form = Support.StartMainForm();
            form.project = Support.SampleProject();
            form.AddModel("/shows/Harbour.skp");
            return form;
        }

        private static void Mouse(MainForm form, string what, Point p)
        {
            // Builds the handler name from the event kind, so "Down" calls
            // splitContainer3_Panel1_MouseDown; every event uses the left button with one click at
            // point p.
            Support.Call(form, "splitContainer3_Panel1_Mouse" + what, form.viewer_userControl, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        private static void Drag(MainForm form, Point from, Point to)
        {
            // Move and Up both use the end point, so a drag with equal end points acts as a plain
            // click under the current tool.
            Mouse(form, "Down", from);
            Mouse(form, "Move", to);
            Mouse(form, "Up", to);
        }

        /// <summary>After an input box, a pointer moving with no button pressed drags nothing.</summary>
        private static void AssertMoveDoesNotDrag(MainForm form)
        {
            // The camera tool is picked so that a move with a button still held would change
            // CameraX; an unchanged value shows the down event that opened the input box did not
            // leave a drag pending.
            float cameraX = form.viewer.CameraX;
            Support.Click(form, "cameraTool_toolStripButton_Click");
            Mouse(form, "Move", new Point(90, 90));
            Assert.Equal(cameraX, form.viewer.CameraX);
        }

        private static Point ScreenOf(MainForm form, string position)
        {
            VisualModelPosition p = form.CurrentModel.GetPosition(position);
            // Positions use X and Z as the ground plane and ignore Y, because GroundToScreen takes
            // only the two ground coordinates.
            return form.viewer.GroundToScreen(p.X, p.Z);
        }

        [Fact]
        public void CreateAddsNumberedPositionsAtTheClicks()
        {
            using (MainForm form = StartWithModel())
            {
                Support.Click(form, "createPosition_toolStripButton_Click");
                // Choosing the tool also puts its description from Utilities.toolDescription,
                // indexed by the TOOL_TYPES value, into the status strip.
                Assert.Equal(Utilities.toolDescription[(int)TOOL_TYPES.CREATE_POSITION], form.toolDescription_toolStripStatusLabel.Text);
                Mouse(form, "Down", new Point(40, 30));
                Mouse(form, "Up", new Point(40, 30));
                // The second position is expected on a mouse down alone, without a matching up, so
                // P2 must be created on the down event.
                Mouse(form, "Down", new Point(200, 100));
                Assert.Equal(new[] { "P1", "P2" }, form.CurrentModel.Positions.Select(p => p.Name));
                // NearestPosition at each click point proves each position lands where it was
                // clicked, not only that two positions exist.
                Assert.Equal("P1", form.NearestPosition(new Point(40, 30)).Name);
                Assert.Equal("P2", form.NearestPosition(new Point(200, 100)).Name);
            }
        }

        [Fact]
        public void RenameAlsoRenamesTheEffectsAtThatPosition()
        {
            using (MainForm form = StartWithModel())
            {
                form.CurrentModel.Positions.Add(new VisualModelPosition { Name = "P1", X = 5, Z = 5 });
                Support.Click(form, "renamePosition_toolStripButton_Click");
                // The answer is registered before the click that opens the dialog, because the
                // input box is modal and would otherwise block the test.
                Support.AnswerNextDialog(DialogResult.OK, dialog => dialog.Controls.OfType<TextBox>().Single().Text = "Pier");
                // The click lands 3 pixels off P1, so the rename tool must accept a nearby hit
                // rather than an exact one.
                Mouse(form, "Down", ScreenOf(form, "P1") + new Size(3, 3));
                Assert.NotNull(form.CurrentModel.GetPosition("Pier"));
                // The sample project's cue at 2500 ms holds an effect placed at P1, so the rename
                // must carry over to that effect's PositionName.
                Assert.Equal("Pier", form.project.Script.GetCueByTime(2500).Effects[0].PositionName);
                AssertMoveDoesNotDrag(form);
            }
        }

        [Fact]
        public void StageSizeComesFromTwoClicksAndAMeasure()
        {
            using (MainForm form = StartWithModel())
            {
                Support.Click(form, "setStageSizeByMeasure_toolStripButton_Click");
                Mouse(form, "Down", new Point(10, 10));
                Mouse(form, "Up", new Point(10, 10));
                Support.AnswerNextDialog(DialogResult.OK, dialog => dialog.Controls.OfType<TextBox>().Single().Text = "30");
                Mouse(form, "Down", new Point(110, 10));
                // The clicks are 100 pixels apart and the answer is 30, so StageSize is expected
                // to be 30 / (100 × Scale), compared to three decimal places.
                Assert.Equal(30 / (100 * form.viewer.Scale), form.CurrentModel.StageSize, 3);
                Assert.Equal(form.CurrentModel.StageSize.ToString(), form.currentModelStageSize_toolStripStatusLabel.Text);
                AssertMoveDoesNotDrag(form);
            }
        }

        [Fact]
        public void MoveAndRotateChangeOnlyTheSelectedPositions()
        {
            using (MainForm form = StartWithModel())
            {
                foreach (string name in new[] { "A", "B", "C" })
                {
                    // name[0] is the character code, so 'A' (65), 'B' (66) and 'C' (67) give X =
                    // 0, 10 and 20.
                    form.CurrentModel.Positions.Add(new VisualModelPosition { Name = name, X = name[0] * 10 - 650, Z = 0 });
                }
                Support.Click(form, "positionSelection_toolStripButton_Click");
                // A click without Ctrl selects only A; holding Ctrl on the next click adds C
                // instead of replacing the selection, so B stays unselected.
                Drag(form, ScreenOf(form, "A"), ScreenOf(form, "A"));
                Support.Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.ControlKey | Keys.Control));
                Drag(form, ScreenOf(form, "C"), ScreenOf(form, "C"));
                // The key up releases Ctrl so that later drags do not keep adding to the
                // selection.
                Support.Call(form, "MainForm_KeyUp", form, new KeyEventArgs(Keys.ControlKey));
                Assert.Equal(new[] { true, false, true }, form.CurrentModel.Positions.Select(p => p.Selected));

                Support.Click(form, "movePositions_toolStripButton_Click");
                // The move and rotate drags start at (5, 5), away from every position, yet still
                // change the selected positions, so both tools act on the whole selection.
                Drag(form, new Point(5, 5), new Point(25, 5));
                Support.Click(form, "rotatePositionsToolStripMenuItem_Click");
                Drag(form, new Point(5, 5), new Point(20, 40));
                // The move drag spans 20 pixels horizontally, so each selected X should shift by
                // 20 × Scale world units and B by none.
                float moved = 20 * form.viewer.Scale;
                Assert.Equal(new[] { moved, 0, moved }, form.CurrentModel.Positions.Select(p => p.X - (p.Name[0] * 10 - 650)).ToArray(), new FloatComparer());
                // The expected 15 equals 20 − 5, the rotate drag's horizontal span, and B keeps
                // rotation 0.
                Assert.Equal(new[] { 15f, 0f, 15f }, form.CurrentModel.Positions.Select(p => p.Rotation));

                form.CurrentModel.Positions[0].Rotation = 90;
                // A's rotation is set to 90 first, so uniform vectors must copy it to C and leave
                // the unselected B alone.
                Support.Click(form, "uniformVectors_toolStripButton_Click");
                Assert.Equal(new[] { 90f, 0f, 90f }, form.CurrentModel.Positions.Select(p => p.Rotation));
                Support.Click(form, "deleteToolStripMenuItem_Click");
                Assert.Equal("B", form.CurrentModel.Positions.Single().Name);

                // This drag covers the whole view while the rotate tool is still active and must
                // not select B; the same drag under the selection tool does.
                Drag(form, new Point(0, 0), new Point(form.viewer.ViewSize.Width, form.viewer.ViewSize.Height));
                Assert.False(form.CurrentModel.Positions[0].Selected);
                Support.Click(form, "positionSelection_toolStripButton_Click");
                Drag(form, new Point(0, 0), new Point(form.viewer.ViewSize.Width, form.viewer.ViewSize.Height));
                Assert.True(form.CurrentModel.Positions[0].Selected);
            }
        }

        private class FloatComparer : System.Collections.Generic.IEqualityComparer<float>
        {
            /// <summary>
            /// Values within 0.01 count as equal, which absorbs float rounding from the Scale
            /// multiplication.
            /// </summary>
            public bool Equals(float a, float b) { return Math.Abs(a - b) < 0.01; }
            /// <summary>
            /// A constant hash puts every value in the same bucket, so equality always falls back
            /// to the tolerant Equals.
            /// </summary>
            public int GetHashCode(float f) { return 0; }
        }

        [Fact]
        public void ShellParametersDragChangesHeightAndTilt()
        {
            using (MainForm form = StartWithModel())
            {
                form.CurrentModel.Positions.Add(new VisualModelPosition { Name = "P1", X = 5, Z = 5 });
                // The playhead at 2500 ms chooses the sample cue whose effect the shell tool
                // edits; dragging from exactly on P1 by 7 right and 12 up sets its height to 102
                // and its two angle tilts to 27 and 40.
                form.SetPlayhead(2500);
                Support.Click(form, "changeShellParameters_toolStripButton_Click");
                Point p = ScreenOf(form, "P1");
                Drag(form, p, p + new Size(7, -12));
                VisualScriptCueEffect effect = form.project.Script.GetCueByTime(2500).Effects[0];
                Assert.Equal(102, effect.Height);
                Assert.Equal(27, effect.Angles[0].Tilt);
                Assert.Equal(40, effect.Angles[1].Tilt);
            }
        }

        [Fact]
        public void DroppedShellBecomesAnEffectAtTheNearestPosition()
        {
            using (MainForm form = StartWithModel())
            {
                string library = Path.Combine(folder, "shells.lib");
                // A one-shell library with caliber 50 and duration 1800, so each value can be
                // traced into the new effect.
                File.WriteAllText(library, "<ArrayOfShell><Shell><Name>Comet</Name><Caliber>50</Caliber><Duration>1800</Duration></Shell></ArrayOfShell>");
                form.LoadEffectLibrary(library);
                form.CurrentModel.Positions.Add(new VisualModelPosition { Name = "P1", X = 0, Z = 0 });
                form.CurrentModel.Positions.Add(new VisualModelPosition { Name = "P2", X = 30, Z = 0 });
                form.SetPlayhead(1000);
                DataObject data = new DataObject(DataFormats.Text, "Comet");
                // DragEventArgs carries screen coordinates, so the viewer point 4, 2 pixels off P2
                // is converted with PointToScreen; the effect should snap to P2, not P1, 30 units
                // away.
                Point screen = form.viewer_userControl.PointToScreen(ScreenOf(form, "P2") + new Size(4, 2));
                DragEventArgs drag = new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.None);
                Support.Call(form, "viewer_userControl_DragEnter", form, drag);
                // DragEnter must offer Copy for text data, otherwise DragDrop would not be reached
                // in a real drag.
                Assert.Equal(DragDropEffects.Copy, drag.Effect);
                Support.Call(form, "viewer_userControl_DragDrop", form, drag);
                VisualScriptCueEffect effect = form.project.Script.GetCueByTime(1000).Effects.Single();
                // The effect's height is expected to equal its caliber, 50, because the library
                // entry gives no height.
                Assert.Equal(new object[] { "Comet", "P2", 50, 50, 1800 }, new object[] { effect.EffectName, effect.PositionName, effect.Caliber, effect.Height, effect.Duration });
            }
        }

        [Fact]
        public void CapturedCameraIsExportedInTheScript()
        {
            // Uses a bare form without the sample model; the captured camera goes to the cue at 0
            // ms.
            using (MainForm form = Support.StartMainForm())
            {
                Support.Click(form, "leftView_toolStripButton_Click");
                Support.Click(form, "cameraTool_toolStripButton_Click");
                // The drag in the left view moves the pointer 10 pixels, which appears in the
                // expected string as 10 × Scale written with a "." decimal separator.
                Drag(form, new Point(50, 50), new Point(50, 40));
                form.SetPlayhead(0);
                Support.Click(form, "captureCamera_toolStripButton_Click");
                string scx = Path.Combine(folder, "camera.scx");
                ScriptUtilities.ExportVSDScriptFromProject(form.Log, form.project, scx);
                // The exported .scx file is a SQLite database whose EVENTS table holds the camera
                // text.
                using (SqliteConnection db = new SqliteConnection("Data Source=" + scx))
                {
                    db.Open();
                    string expected = "camera(-100*10*" + Utilities.FloatToString(10 * form.viewer.Scale, ".") + "*0*90*0*60*0)";
                    Assert.Equal(expected, new SqliteCommand("SELECT CAMERA FROM EVENTS", db).ExecuteScalar());
                }
                Support.Click(form, "removeCamera_toolStripButton_Click");
                // Removing the camera clears CameraSet on the first cue, the one it was captured
                // into.
                Assert.False(form.project.Script.Cues[0].CameraSet);
            }
        }

        [Fact]
        public void ViewToggleButtonsFollowTheViewer()
        {
            using (MainForm form = Support.StartMainForm())
            {
                Support.Click(form, "toggleSky_toolStripButton_Click");
                Support.Click(form, "showHidePositions_toolStripButton_Click");
                Support.Click(form, "showHidePositionNames_toolStripButton_Click");
                // Each toggle starts on, so a single click turns it off in the viewer and unchecks
                // its button.
                Assert.Equal(new[] { false, false, false }, new[] { form.viewer.ShowSky, form.viewer.ShowPositions, form.viewer.ShowPositionNames });
                Assert.False(form.toggleSkyAndTerrain_toolStripButton.Checked || form.showHidePositions_toolStripButton.Checked || form.showHidePositionNames_toolStripButton.Checked);
                Size before = form.viewer.ViewSize;
                // Shrinking the form by 100 pixels is expected to shrink the viewer by the same
                // 100, and the viewer's ViewSize must follow the control's size.
                form.Size = new Size(form.Width - 100, form.Height - 50);
                Assert.Equal(form.viewer_userControl.Size, form.viewer.ViewSize);
                Assert.Equal(before.Width - 100, form.viewer.ViewSize.Width);
            }
        }

        [Fact]
        public void ModelsSwitchAssignAndShowInTheStatusStrip()
        {
            using (MainForm form = StartWithModel())
            {
                // Adding a model makes it current: the status strip shows the site name without
                // extension and the full file path.
                form.AddModel("/shows/Lake.3ds");
                Assert.Equal("Lake", form.currentSite_toolStripStatusLabel.Text);
                Assert.Equal("/shows/Lake.3ds", form.currentModelFilename_toolStripStatusLabel.Text);
                // With two models loaded, the switch button is expected to return to Harbour.
                Support.Click(form, "switchToModel_toolStripButton_Click");
                Assert.Equal("Harbour", form.currentSite_toolStripStatusLabel.Text);
                form.SetPlayhead(2000);
                Support.Click(form, "assignToCue_toolStripButton_Click");
                Assert.Equal("Harbour", form.project.Script.GetCueByTime(2000).ModelName);
                // Selecting a row in the model list window also switches the current model, with
                // no button click.
                form.modelListForm.models_listBox.SelectedIndex = 1;
                Assert.Equal("Lake", form.currentSite_toolStripStatusLabel.Text);
                // Removing the current model (Lake) falls back to the remaining one and drops it
                // from the list.
                Support.Click(form, "removeModelToolStripMenuItem_Click");
                Assert.Equal("Harbour", form.currentSite_toolStripStatusLabel.Text);
                Assert.Equal(new[] { "Harbour" }, form.modelListForm.models_listBox.Items.Cast<string>());
            }
        }

        [Fact]
        public void PositionFileKeepsThePositions()
        {
            using (MainForm form = StartWithModel())
            {
                form.CurrentModel.Positions.Add(new VisualModelPosition { Name = "P1", X = 1.5f, Y = 2, Z = -3, Rotation = 45 });
                form.CurrentModel.SavePositions(Path.Combine(folder, "harbour.pos"));
                form.AddModel("/shows/Lake.3ds");
                // Loading into a different model shows that the file alone carries every field,
                // including Y and Rotation.
                form.CurrentModel.LoadPositions(Path.Combine(folder, "harbour.pos"));
                VisualModelPosition p = form.CurrentModel.Positions.Single();
                Assert.Equal(new object[] { "P1", 1.5f, 2f, -3f, 45f }, new object[] { p.Name, p.X, p.Y, p.Z, p.Rotation });
                // The warehouse button is clicked through the helper for handlers that open an
                // external host, so no real browser appears.
                Support.ClickOpeningHost(form, "googleWarehouse_toolStripButton_Click");
            }
        }
    }
}
