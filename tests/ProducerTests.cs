/*
 * Runs the main form against files in a temporary folder for the production features: scene splits
 * and their export and import, the player archive, AVI video output, collapsing panels, toolbars
 * and saved layouts. Each test starts its own form and most load the sample project, then call
 * handlers by name through Support or public form methods and check the project, the controls or
 * the files written. The layout test also writes the per-user default layout and deletes it at the
 * end.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalroTix;
using ICSharpCode.SharpZipLib.Zip;
using VSDSupport;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
    /// <summary>
    /// Scenes, the player file, the video, panels, toolbars and layouts.
    /// </summary>
    public class ProducerTests
    {
        /// <summary>
        /// Created per test instance; xUnit builds a new instance for each test, so tests do not
        /// share files.
        /// </summary>
        private readonly string folder = Support.TempFolder();

        /// <summary>
        /// Answers the next input dialog with OK after checking that it offers Scene 2 as the name;
        /// null keeps that name, any other text replaces it.
        /// </summary>
        private static void AnswerInput(string text)
        {
            Support.AnswerNextDialog(DialogResult.OK, dialog =>
            {
                TextBox box = dialog.Controls.OfType<TextBox>().Single();
                Assert.Equal("Scene 2", box.Text);
                if (text != null)
                {
                    box.Text = text;
                }
            });
        }

        [Fact]
        public void ExportedSceneImportsShiftedToThePlayhead()
        {
            using (MainForm form = Support.StartMainForm())
            {
                form.project = Support.SampleProject();
                // AddModel makes the added model current, so after these two calls Lake is the
                // current model.
                form.AddModel("/shows/Harbour.skp");
                form.AddModel("/shows/Lake.skp");
                form.SetPlayhead(1500);
                AnswerInput(null);
                // The split at 1500 starts a scene there under the offered name, Scene 2.
                Support.Click(form, "createSplit_toolStripButton_Click");
                Assert.Equal("Scene 2", form.project.Script.GetCueByTime(1500).NewSceneName);
                form.SetPlayhead(2000);
                // The playhead at 2000 lies in the scene begun at 1500; the import below expects
                // that scene's cues at 1500, 2500 and 3000 and nothing earlier.
                form.ExportScene(Path.Combine(folder, "finale.vss"));

                form.NewProject();
                form.AddModel("/shows/Lake.skp");
                form.SetPlayhead(400);
                // Import shifts every cue so the scene start lands on the playhead: 1500 − 1100 =
                // 400, 2500 becomes 1400 and 3000 becomes 1900.
                form.ImportScene(Path.Combine(folder, "finale.vss"));
                Assert.Equal(new[] { 400, 1400, 1900 }, form.project.Script.Cues.Select(c => c.Time));
                Assert.Equal("Scene 2", form.project.Script.Cues[0].NewSceneName);
                Assert.Equal("Peony", form.project.Script.GetCueByTime(1400).Effects[0].EffectName);
                // Lake, already in the new project, is kept once, and the import appends Harbour
                // after it.
                Assert.Equal(new[] { "Lake", "Harbour" }, form.project.Models.Select(m => m.Name));

                form.SetPlayhead(400);
                // Removing the split at 400 must leave the first cue without a scene start.
                Support.Click(form, "removeSplit_toolStripButton_Click");
                Assert.False(form.project.Script.Cues[0].NewScene);
            }
        }

        [Fact]
        public void CreateSceneSplitsAssignsTheModelAndCapturesTheCamera()
        {
            using (MainForm form = Support.StartMainForm())
            {
                form.project = Support.SampleProject();
                form.AddModel("/shows/Lake.skp");
                form.SetPlayhead(2000);
                // The whole project as XML is the reference for no change: after the cancelled
                // dialog and after the undo.
                string before = XmlFile.ToXml(form.project);
                Support.AnswerNextDialog(DialogResult.Cancel);
                // Cancelling the name dialog must leave the project exactly as it was.
                Support.Click(form, "createScene_toolStripButton_Click");
                Assert.Equal(before, XmlFile.ToXml(form.project));
                form.SetPlayhead(2500);
                AnswerInput("Lake finale");
                Support.Click(form, "createScene_toolStripButton_Click");
                VisualScriptCue cue = form.project.Script.GetCueByTime(2500);
                // The new scene at 2500 takes the typed name, the current model and the viewer's
                // camera, checked here through CameraY.
                Assert.Equal(new object[] { true, "Lake finale", "Lake", true, form.viewer.CameraY }, new object[] { cue.NewScene, cue.NewSceneName, cue.ModelName, cue.CameraSet, cue.CameraY });
                // One undo takes back the whole scene creation, so the XML returns to its earlier
                // text.
                Support.Click(form, "undoToolStripMenuItem_Click");
                Assert.Equal(before, XmlFile.ToXml(form.project));
            }
        }

        [Fact]
        public void PlayerFileHoldsProjectMusicAsWavAndModels()
        {
            using (MainForm form = Support.StartMainForm())
            {
                string music = Path.Combine(folder, "music.wav");
                // Six samples over two channels are three stereo frames; their values matter only
                // for the byte-for-byte comparison below.
                short[] samples = { 100, -100, 2000, -2000, 32767, -32768 };
                Support.WriteWav(music, 2, 11025, samples);
                form.project = Support.SampleProject();
                form.SetProjectProperties("Show", music, "");
                form.AddModel(Path.Combine(folder, "Harbour.skp"));
                File.WriteAllText(form.CurrentModel.Filename, "model");
                // The .vfx file is read as a zip archive; its script and music entries are named
                // after the output file, show, not after the project name Show.
                form.CreatePlayerFile(Path.Combine(folder, "show.vfx"));
                using (ZipFile zip = new ZipFile(Path.Combine(folder, "show.vfx")))
                {
                    // Expected order: script first, then the music, then each model file under its
                    // own name.
                    Assert.Equal(new[] { "show.vsc", "show.wav", "Harbour.skp" }, zip.Cast<ZipEntry>().Select(e => e.Name));
                    byte[] wav = new byte[zip.GetEntry("show.wav").Size];
                    zip.GetInputStream(zip.GetEntry("show.wav")).Read(wav, 0, wav.Length);
                    // The music was already WAV, so the archive must hold the same bytes as the
                    // source file.
                    Assert.Equal(File.ReadAllBytes(music), wav);
                }
            }
        }

        [Fact]
        public void VideoHasAFramePerThirtiethOfASecond()
        {
            using (MainForm form = Support.StartMainForm())
            {
                form.WindowState = FormWindowState.Normal;
                form.Size = new Size(400, 400);
                // With the one cue at 2000 ms, 2 s at 30 frames a second gives the 60 frames
                // expected below.
                form.project.Script.InsertCue(2000);
                string avi = Path.Combine(folder, "show.avi");
                form.CreateVideo(avi);
                using (BinaryReader reader = new BinaryReader(File.OpenRead(avi)))
                {
                    // Offset 48 of an AVI file is dwTotalFrames in the main header: 12 bytes of
                    // RIFF header, 12 of the hdrl list header, 8 of the avih chunk header, then
                    // four 32-bit fields.
                    reader.BaseStream.Position = 48;
                    Assert.Equal(60, reader.ReadInt32());
                }

                // A Windows Forms timer ticks on the UI thread, so it fires only while the video
                // run pumps messages, and then clicks Cancel on each open progress form.
                Timer cancel = new Timer { Interval = 1 };
                cancel.Tick += (s, e) => Application.OpenForms.OfType<ProgressCancelMessageForm>().ToList().ForEach(f => f.cancel_button.PerformClick());
                cancel.Start();
                form.CreateVideo(avi);
                cancel.Stop();
                using (BinaryReader reader = new BinaryReader(File.OpenRead(avi)))
                {
                    reader.BaseStream.Position = 48;
                    // A cancelled run must still leave a readable file, with fewer frames than the
                    // full 60.
                    Assert.InRange(reader.ReadInt32(), 0, 59);
                }
            }
        }

        [Fact]
        public void PanelItemsAndRestoreButtonsCollapseAndRestore()
        {
            using (MainForm form = Support.StartMainForm())
            {
                // Hiding the waveform panel collapses Panel2 of splitContainer2, unchecks its menu
                // item and shows a restore button.
                Support.Click(form, "waveformPanelToolStripMenuItem_Click");
                Assert.True(form.splitContainer2.Panel2Collapsed && form.button_restoreWaveformPanel.Visible);
                Assert.False(form.waveformPanelToolStripMenuItem.Checked);
                Rectangle viewer = form.splitContainer3.Panel1.ClientRectangle;
                // The restore button must sit inside the viewer area and apart from the
                // storyboard's restore button, so both stay clickable.
                Assert.True(viewer.Contains(form.button_restoreWaveformPanel.Bounds));
                Assert.False(form.button_restoreWaveformPanel.Bounds.IntersectsWith(form.button_restoreStoryboardPanel.Bounds));
                Support.Click(form, "button_restoreWaveformPanel_Click");
                Assert.False(form.splitContainer2.Panel2Collapsed || form.button_restoreWaveformPanel.Visible);
                Assert.True(form.waveformPanelToolStripMenuItem.Checked);
                // Clicking the storyboard restore button must leave that panel open and its menu
                // item checked.
                Support.Click(form, "button_restoreStoryboardPanel_Click");
                Assert.False(form.splitContainer3.Panel2Collapsed);
                Assert.True(form.storyboardPanelToolStripMenuItem.Checked);
                Support.Click(form, "storyboardPanelToolStripMenuItem_Click");
                Assert.True(form.splitContainer3.Panel2Collapsed && form.button_restoreStoryboardPanel.Visible);
            }
        }

        [Fact]
        public void HideInAToolbarsMenuHidesItAndUnchecksItsItem()
        {
            using (MainForm form = Support.StartMainForm())
            {
                // A right click on a toolbar makes it the menu's source control, as Mono does.
                Support.Call(form.toolbar_contextMenuStrip, "SetSourceControl", form.cameraTools_toolStrip);
                // The handler hides the toolbar the menu was opened on, unchecks that toolbar's
                // menu item and leaves the other toolbars shown.
                Support.Call(form, "toolbar_contextMenuStrip_Click", form.toolbar_contextMenuStrip, EventArgs.Empty);
                Assert.False(form.cameraTools_toolStrip.Visible);
                Assert.False(form.cameraToolsToolStripMenuItem.Checked);
                Assert.True(form.positionTools_toolStrip.Visible);
                // Clicking the toolbar's menu item shows it again and rechecks the item.
                Support.Call(form, "cameraToolsToolStripMenuItem_Click", form.cameraToolsToolStripMenuItem, EventArgs.Empty);
                Assert.True(form.cameraTools_toolStrip.Visible && form.cameraToolsToolStripMenuItem.Checked);
            }
        }

        [Fact]
        public void LayoutSavedChangedAndLoadedIsRestored()
        {
            string layout = Path.Combine(folder, "mine.clayout");
            using (MainForm form = Support.StartMainForm())
            {
                // Four changes are saved: general toolbar hidden, cues panel collapsed, model list
                // window shown, splitter at 200.
                Support.Call(form, "generalToolsToolStripMenuItem_Click", form.generalToolsToolStripMenuItem, EventArgs.Empty);
                Support.Click(form, "cuesPanelToolStripMenuItem_Click");
                Support.Click(form, "modelListWindowToolStripMenuItem_Click");
                form.splitContainer2.SplitterDistance = 200;
                form.SaveLayout(layout);

                // Each change is reversed and the splitter moved to 150, so the load below must
                // bring back every saved value.
                Support.Call(form, "generalToolsToolStripMenuItem_Click", form.generalToolsToolStripMenuItem, EventArgs.Empty);
                Support.Click(form, "button_restoreCuesPanel_Click");
                Support.Click(form, "modelListWindowToolStripMenuItem_Click");
                form.splitContainer2.SplitterDistance = 150;
                form.LoadLayout(layout);
                Assert.False(form.generalTools_toolStrip.Visible || form.generalToolsToolStripMenuItem.Checked);
                Assert.True(form.splitContainer1.Panel2Collapsed && form.button_restoreCuesPanel.Visible);
                Assert.True(form.modelListForm.Visible && form.modelListWindowToolStripMenuItem.Checked);
                Assert.Equal(200, form.splitContainer2.SplitterDistance);
                // Saving as default makes the next form start with this layout, which the second
                // form checks.
                Support.Click(form, "saveLayoutAsDefaultToolStripMenuItem_Click");
            }
            try
            {
                using (MainForm form = Support.StartMainForm())
                {
                    Assert.False(form.generalToolsToolStripMenuItem.Checked);
                    Assert.True(form.modelListForm.Visible);
                }
            }
            finally
            {
                // Deleted even when an assert fails, so later forms start from the built-in
                // layout; backslashes become slashes to match the separator of the appended name.
                File.Delete(MainForm.AppDataFolder.Replace('\\', '/') + "/default.clayout");
            }
        }
    }
}
