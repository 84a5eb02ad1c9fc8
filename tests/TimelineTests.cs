/*
 * Drives the timeline side of the main window. This covers playback and media buttons, timeline
 * length, marking cues from an effect library, clicks and drags in the three timeline panels,
 * marker filtering, storyboard painting and the cue effects window. Most tests start from
 * StartWithMusic, which puts 6 s of silent stereo music under the sample script, so the timeline
 * ends at 6000 ms. The handlers are private, so they are run by name through Support.Call and
 * Support.Click with the form as sender. Painting is checked by drawing into a bitmap and reading
 * single pixels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DalroTix;
using VSDSupport;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
    /// <summary>
    /// Music, media tools, marking cues, the three timeline panels and the cue effects window.
    /// </summary>
    public class TimelineTests
    {
        private readonly string folder = Support.TempFolder();

        /// <summary>The sample script over 6 s of stereo music.</summary>
        private MainForm StartWithMusic()
        {
            MainForm form = Support.StartMainForm();
            string music = Path.Combine(folder, "music.wav");
            // 8000 Hz × 2 channels × 6 s gives 96000 zero samples, which is 6000 ms; this is
            // longer than the last cue at 3000, so the music sets the timeline length.
            Support.WriteWav(music, 2, 8000, new short[8000 * 2 * 6]);
            form.project = Support.SampleProject();
            // The music is given to the project through SetProjectProperties after the sample
            // project is in place.
            form.SetProjectProperties("Show", music, "");
            return form;
        }

        [Fact]
        public void Mp3LoadsIntoSamples()
        {
            Waveform mp3 = new Waveform();
            // The tone file is read from a data folder under the test output directory; the
            // duration range below allows for some slack around 1000 ms.
            mp3.Load(Path.Combine(Application.StartupPath, "data", "tone-22050.mp3"));
            Assert.Equal(2, mp3.WaveformChannelCount);
            Assert.Equal(22050, mp3.WaveformFrequency);
            Assert.InRange(mp3.DurationMillis, 950, 1100);
            // Each sample is cast to int before Math.Abs, because Math.Abs on a short throws
            // OverflowException for -32768.
            int peak = Enumerable.Range(0, mp3.WaveformLength).Max(i => Math.Abs((int)mp3[i]));
            Assert.InRange(peak, 12000, 20000);
        }

        [Fact]
        public void TimelineSpansTheMusicOrTheLastCue()
        {
            using (MainForm form = StartWithMusic())
            {
                Assert.Equal(6000, form.TimelineLength);
                form.project.Script.InsertCue(7500);
                // A cue at 7500 lies past the 6000 ms of music, so the timeline grows to reach it;
                // with no music and no cues after NewProject, the length falls back to 1000.
                Assert.Equal(7500, form.TimelineLength);
                form.NewProject();
                Assert.Equal(1000, form.TimelineLength);
            }
        }

        [Fact]
        public void PlayMovesThePlayheadAndStopResetsIt()
        {
            using (MainForm form = StartWithMusic())
            {
                Support.Click(form, "play_toolStripButton_Click");
                DateTime end = DateTime.Now.AddMilliseconds(400);
                // The message loop is pumped for about 400 ms of real time so the playback timer
                // can move the playhead; the range below allows for slow or uneven ticks.
                while (DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Support.Click(form, "pause_toolStripButton_Click");
                Assert.InRange(form.playhead, 200, 2000);
                int paused = form.playhead;
                // After 100 ms and another pass of the message loop, the playhead must not have
                // moved while paused.
                Thread.Sleep(100);
                Application.DoEvents();
                Assert.Equal(paused, form.playhead);
                Support.Click(form, "stop_toolStripButton_Click");
                Assert.Equal(0, form.playhead);
                // Stop resets both the playhead and the player's own position.
                Assert.Equal(0, form.player.Position);
            }
        }

        [Fact]
        public void MediaToolsStayWithinTheTimeline()
        {
            using (MainForm form = StartWithMusic())
            {
                form.SetPlayhead(3000);
                // From 3000, fast forward lands on the 6000 end; rewind then gives 1000, and a
                // second rewind stops at 0 rather than going below it.
                Support.Click(form, "fastForward_toolStripButton_Click");
                Assert.Equal(6000, form.playhead);
                Support.Click(form, "rewind_toolStripButton_Click");
                Assert.Equal(1000, form.playhead);
                Support.Click(form, "rewind_toolStripButton_Click");
                Assert.Equal(0, form.playhead);
                form.SetPlayhead(4000);
                Support.Click(form, "goToBegin_toolStripButton_Click");
                Assert.Equal(0, form.playhead);
                // The player is placed past the end at 9000; one timer tick must clamp the
                // playhead to 6000 and switch the timer off.
                form.player.Position = 9000;
                Support.Call(form, "timer_Tick", form, EventArgs.Empty);
                Assert.Equal(6000, form.playhead);
                Assert.False(form.timer.Enabled);
            }
        }

        [Fact]
        public void MarkCuePutsOneEffectAtEachSelectedPosition()
        {
            using (MainForm form = StartWithMusic())
            {
                string library = Path.Combine(folder, "shells.lib");
                // The library gives no height, and the marked effects are expected to come back
                // with a height of 50, equal to the caliber.
                File.WriteAllText(library, "<ArrayOfShell><Shell><Name>Comet</Name><Description>Gold comet</Description><Caliber>50</Caliber><Duration>1800</Duration><ColorString>ff-d0-00</ColorString></Shell></ArrayOfShell>");
                form.LoadEffectLibrary(library);
                form.AddModel(Path.Combine(folder, "Harbour.skp"));
                // Only P1 and P3 are selected; P2 must get no effect.
                form.CurrentModel.Positions.AddRange(new[] { "P1", "P2", "P3" }.Select(n => new VisualModelPosition { Name = n, Selected = n != "P2" }));
                form.SetPlayhead(4000);
                // A watcher answers the next modal window with OK; with no shell chosen, marking
                // opens that window and creates no cue at 4000.
                Support.AnswerNextDialog(DialogResult.OK);
                Support.Click(form, "markCue_toolStripButton_Click");
                Assert.Null(form.project.Script.GetCueByTime(4000));
                form.effectsForm.shells_listBox.SelectedIndex = 0;
                Support.Click(form, "markCue_toolStripButton_Click");
                VisualScriptCue cue = form.project.Script.GetCueByTime(4000);
                Assert.Equal(new[] { "P1", "P3" }, cue.Effects.Select(e => e.PositionName));
                Assert.All(cue.Effects, e => Assert.Equal(new object[] { "Comet", 50, 50, 1800, "ff-d0-00", "Gold comet" }, new object[] { e.EffectName, e.Caliber, e.Height, e.Duration, e.ColorString, e.EffectDescription }));

                form.SetPlayhead(5000);
                // Double-clicking the waveform at 5000 creates a cue there with no effects.
                Support.Call(form, "waveform_userControl_DoubleClick", form, EventArgs.Empty);
                Assert.Empty(form.project.Script.GetCueByTime(5000).Effects);
            }
        }

        private static MouseEventArgs At(int x)
        {
            // Left button, one click at the given x; y is fixed at 5.
            return new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0);
        }

        [Fact]
        public void ClickingEachPanelMovesThePlayhead()
        {
            using (MainForm form = StartWithMusic())
            {
                Support.Click(form, "storyboardPanelToolStripMenuItem_Click");
                VisualScriptCue split = form.project.Script.GetCueByTime(2500);
                // Making the 2500 cue a scene start splits the storyboard into Opening and Finale.
                split.NewScene = true;
                split.NewSceneName = "Finale";

                int width = form.waveform_userControl.Width;
                // The press sets the playhead straight from TimeFromX; after the drag to a quarter
                // width and the release, the playhead is about a quarter of 6000, with slack for
                // pixel rounding.
                Support.Call(form, "splitContainer2_Panel2_MouseDown", form, At(width / 2));
                Assert.Equal(form.TimeFromX(width / 2, width), form.playhead);
                Support.Call(form, "splitContainer2_Panel2_MouseMove", form, At(width / 4));
                Support.Call(form, "splitContainer2_Panel2_MouseUp", form, At(width / 4));
                Assert.InRange(form.playhead, 1450, 1550);

                width = form.splitContainer1.Panel2.Width;
                // The press is near 2300 and the release at x 0, yet the playhead ends on the 2500
                // cue and that cue is selected.
                Support.Call(form, "splitContainer1_Panel2_MouseDown", form, At(form.XFromTime(2300, width)));
                Support.Call(form, "splitContainer1_Panel2_MouseUp", form, At(0));
                Assert.Equal(2500, form.playhead);
                Assert.True(split.IsSelected);

                width = form.splitContainer3.Panel2.Width;
                // A click at 1000 falls in the Opening box; the playhead goes to that scene's
                // start at 0, its first cue becomes selected and the Finale cue is deselected.
                Support.Call(form, "splitContainer3_Panel2_MouseDown", form, At(form.XFromTime(1000, width)));
                Support.Call(form, "splitContainer3_Panel2_MouseUp", form, At(0));
                Assert.Equal(0, form.playhead);
                Assert.True(form.project.Script.Cues[0].IsSelected);
                Assert.False(split.IsSelected);
            }
        }

        [Fact]
        public void UncheckedFilterHidesItsMarkers()
        {
            using (MainForm form = StartWithMusic())
            {
                Control panel = form.waveform_userControl;
                // The sampled pixel is at the camera cue's x, 1500, one pixel below a fifth of the
                // panel height, where a cyan marker is expected.
                int cameraX = form.XFromTime(1500, panel.Width), cameraRow = panel.Height / 5 + 1;
                Func<Color> paint = () =>
                {
                    using (Bitmap bitmap = new Bitmap(panel.Width, panel.Height))
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        Support.Call(form, "splitContainer2_Panel2_Paint", form, new PaintEventArgs(g, panel.ClientRectangle));
                        return bitmap.GetPixel(cameraX, cameraRow);
                    }
                };
                Assert.Equal(Color.Cyan.ToArgb(), paint().ToArgb());
                // Clicking the camera filter item unchecks it, and after repainting the same pixel
                // is no longer cyan.
                Support.Call(form, "filterWaveform_contextMenuStrip_ItemClicked", form, new ToolStripItemClickedEventArgs(form.filterCameraToolStripMenuItem));
                Assert.False(form.filterCameraToolStripMenuItem.Checked);
                Assert.NotEqual(Color.Cyan.ToArgb(), paint().ToArgb());
            }
        }

        [Fact]
        public void StoryboardBoxShowsItsScenesSnapshot()
        {
            using (MainForm form = StartWithMusic())
            {
                form.AddModel("/shows/Harbour.skp");
                Support.Click(form, "storyboardPanelToolStripMenuItem_Click");
                Control panel = form.splitContainer3.Panel2;
                using (Bitmap bitmap = new Bitmap(panel.Width, panel.Height))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Support.Call(form, "splitContainer3_Panel2_Paint", form, new PaintEventArgs(g, panel.ClientRectangle));
                    // Within the first storyboard box, the pixel at x 12, 14 pixels below the font
                    // height, is expected to be black.
                    Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(12, form.Font.Height + 14).ToArgb());
                }
            }
        }

        [Fact]
        public void CueEffectsWindowFollowsThePlayhead()
        {
            using (MainForm form = StartWithMusic())
            {
                Support.Click(form, "cueEffectsWindowToolStripMenuItem_Click");
                form.SetPlayhead(2500);
                // At 2500 the list shows Peony with its position, caliber and duration; at the
                // camera cue, 1500, which has no effects, the list is empty.
                Assert.Equal(new[] { "Peony", "P1", "75", "2500" }, form.cueEffectsForm.effects_listView.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                form.SetPlayhead(1500);
                Assert.Equal(0, form.cueEffectsForm.effects_listView.Items.Count);
            }
        }
    }
}
