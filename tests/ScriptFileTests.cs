/*
 * Round-trips the sample script through three formats (.scx script, Excel .xls script and .pyr
 * project) and compares what comes back against the script that was exported. Each test works on a
 * live main window in the same order: export from form.project, call NewProject to clear it,
 * import the written file, then pass the result to AssertSameScript. AssertSameScript compares cue
 * times and then checks the fixed values that Support.SampleProject sets. The .pyr test also
 * carries a model position and a music file, and checks that the music is copied next to the
 * exported project and loaded into the waveform.
 */
using System.IO;
using System.Linq;
using DalroTix;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
    /// <summary>
    /// The Script menu: ZENTAREL script (.scx), Excel script (.xls) and ZENTAREL project (.pyr).
    /// </summary>
    public class ScriptFileTests
    {
        /// <summary>
        /// xUnit creates a new instance of the test class for each test, so each test gets its own
        /// new, empty temp folder and never sees another test's files.
        /// </summary>
        private readonly string folder = Support.TempFolder();

        /// <summary>The imported script equals the exported one in all that the .scx keeps.</summary>
        private static void AssertSameScript(VisualCreatorProject expected, VisualCreatorProject actual)
        {
            // Cue times are compared as ordered sequences, so a dropped, extra or shifted cue
            // fails here before any field is checked; the sample's times are 0, 1500, 2500 and
            // 3000.
            Assert.Equal(expected.Script.Cues.Select(c => c.Time), actual.Script.Cues.Select(c => c.Time));
            // A missing time comes back null, as the mark-cue test in TimelineTests relies on, so
            // losing the camera cue fails on the next line.
            VisualScriptCue camera = actual.Script.GetCueByTime(1500);
            Assert.True(camera.CameraSet);
            // The floats are compared exactly, so any format that writes 1.5, 20, -3 or 500 with
            // rounding fails.
            Assert.Equal(new[] { 1.5f, 20f, -3f, 500f }, new[] { camera.CameraX, camera.CameraY, camera.CameraZ, camera.CameraTransitionTime });
            Assert.Equal("Harbour", actual.Script.Cues[0].ModelName);
            Assert.Equal("Opening", actual.Script.Cues[0].NewSceneName);
            VisualScriptCueEffect effect = actual.Script.GetCueByTime(2500).Effects.Single();
            Assert.Equal(new[] { "Peony", "ff-00-00", "P1", "Red peony" }, new[] { effect.EffectName, effect.ColorString, effect.PositionName, effect.EffectDescription });
            Assert.Equal(new[] { 75, 90, 2500 }, new[] { effect.Caliber, effect.Height, effect.Duration });
            // Angles are flattened into pan, tilt pairs in the order they were added: (10, 20)
            // then (30, 40).
            Assert.Equal(new[] { 10, 20, 30, 40 }, effect.Angles.SelectMany(a => new[] { a.Pan, a.Tilt }));
            // Each key name is passed as a method group to the effect's GetAdditionalFieldValue,
            // and the results are compared with the expected values in key order.
            Assert.Equal(new[] { "200", "26", "5", "7", "rack 4", "Finale" }, new[] { "pft", "addr", "module", "pin", "custom3", "eventdescription" }.Select(effect.GetAdditionalFieldValue));
            VisualScriptCue beamCue = actual.Script.GetCueByTime(3000);
            Assert.Empty(beamCue.Effects);
            // The cue at 3000 holds only the beam, which must export to exactly the same visual
            // string it was imported from.
            Assert.Equal("beam(laser*00-ff-00*45)", beamCue.Beams.Single().ExportToVisualString());
            Assert.Equal("P3", beamCue.Beams.Single().PositionName);
        }

        [Fact]
        public void ScxScriptImportsBackTheSameCues()
        {
            using (MainForm form = Support.StartMainForm())
            {
                VisualCreatorProject show = Support.SampleProject();
                // The sample is changed before export, so the test also proves that a model name
                // on a non-scene cue and a custom2 field survive; AssertSameScript checks neither
                // of these.
                show.Script.GetCueByTime(2500).ModelName = "Lake";
                show.Script.GetCueByTime(2500).Effects[0].SetAdditionalFieldValue("custom2", "Gold");
                form.project = show;
                ScriptUtilities.ExportVSDScriptFromProject(form.Log, form.project, Path.Combine(folder, "show.scx"));
                // NewProject empties the script, as StartTests shows for a fresh window, so the
                // assertions below can only pass on data that came from the file.
                form.NewProject();
                form.ImportScript(Path.Combine(folder, "show.scx"));
                AssertSameScript(show, form.project);
                Assert.Equal("Lake", form.project.Script.GetCueByTime(2500).ModelName);
                // The cue at 2500 never had NewScene set, so giving it a model name must not turn
                // it into a scene start when it is read back.
                Assert.False(form.project.Script.GetCueByTime(2500).NewScene);
                Assert.Equal("Gold", form.project.Script.GetCueByTime(2500).Effects[0].GetAdditionalFieldValue("custom2"));
            }
        }

        [Fact]
        public void ExcelScriptGoesThroughTheConverterAndBack()
        {
            using (MainForm form = Support.StartMainForm())
            {
                VisualCreatorProject show = Support.SampleProject();
                form.project = show;
                ScriptUtilities.ExportExcelScriptFromProject(form.Log, form.project, Path.Combine(folder, "show.xls"));
                // The export must really write the file; otherwise the import below would fail for
                // an unrelated reason.
                Assert.True(File.Exists(Path.Combine(folder, "show.xls")));
                form.NewProject();
                form.ImportExcelScript(Path.Combine(folder, "show.xls"));
                AssertSameScript(show, form.project);
            }
        }

        [Fact]
        public void PyrProjectCarriesScriptPositionsAndMusic()
        {
            using (MainForm form = Support.StartMainForm())
            {
                string music = Path.Combine(folder, "music.wav");
                // Three mono 16-bit samples at 8000 Hz; the waveform length of 3 checked at the
                // end depends on this count.
                Support.WriteWav(music, 1, 8000, new short[] { 1, 2, 3 });
                form.project = Support.SampleProject();
                form.project.MusicFilename = music;
                // Positions belong to the current model, so a model is added before a position is
                // given to it.
                form.AddModel(Path.Combine(folder, "Harbour.skp"));
                form.CurrentModel.Positions.Add(new VisualModelPosition { Name = "P1", X = 4, Z = -2, Rotation = 30 });
                string pyr = Path.Combine(folder, "out", "show.pyr");
                // Exporting into an "out" subfolder that is created first puts the project away
                // from the original music, so the music path check below can tell whether the
                // music was copied.
                Directory.CreateDirectory(Path.GetDirectoryName(pyr));
                form.ExportPyrProject(pyr);

                form.NewProject();
                // The same model is added again before the import, so the imported positions have
                // a current model to land on.
                form.AddModel(Path.Combine(folder, "Harbour.skp"));
                form.ImportPyrProject(pyr);
                AssertSameScript(Support.SampleProject(), form.project);
                VisualModelPosition position = form.CurrentModel.Positions.Single();
                Assert.Equal(new[] { 4f, -2f, 30f }, new[] { position.X, position.Z, position.Rotation });
                // The music path now points beside show.pyr, and the byte comparison below proves
                // the file was copied, not just renamed.
                Assert.Equal(Path.Combine(folder, "out", "music.wav"), form.project.MusicFilename);
                Assert.Equal(File.ReadAllBytes(music), File.ReadAllBytes(form.project.MusicFilename));
                // The length of 3 equals the number of samples written, so the copied music was
                // loaded into the waveform.
                Assert.Equal(3, form.waveform.WaveformLength);
            }
        }
    }
}
