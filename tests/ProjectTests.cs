/*
 * Exercises the File menu, the project dialogs, Options, About and Help on a live main form,
 * checking the project, the form's controls and the files written. SaveShow builds and saves a
 * project with music, an effect manager and a model position, and two tests start from that file.
 * Dialogs are answered ahead of time with Support.AnswerNextDialog, whose callbacks can fill in a
 * form's fields and queue the answer for the dialog that follows.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalroTix;
using VSDSupport;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
    /// <summary>
    /// The File menu, the project dialogs, Options, About and Help.
    /// </summary>
    public class ProjectTests
    {
        /// <summary>
        /// A new temporary folder for each test, as xUnit creates one instance per test.
        /// </summary>
        private readonly string folder = Support.TempFolder();

        /// <summary>A project with music, an effect manager and a model with a position.</summary>
        private string SaveShow(MainForm form)
        {
            form.project = Support.SampleProject();
            form.project.MusicFilename = Path.Combine(folder, "music.wav");
            // 16000 samples over two channels at 8000 Hz are 8000 frames, one second, hence the
            // 1000 ms durations asserted later.
            Support.WriteWav(form.project.MusicFilename, 2, 8000, new short[16000]);
            form.project.EffectManagerFilename = Path.Combine(folder, "effects.efx");
            // The effect manager maps Peony to the reference R-12, which the open test reads back.
            File.WriteAllText(form.project.EffectManagerFilename, "<ArrayOfCreatorEffectDescriptor><CreatorEffectDescriptor><effectName>Peony</effectName><effectRef>R-12</effectRef></CreatorEffectDescriptor></ArrayOfCreatorEffectDescriptor>");
            form.AddModel(Path.Combine(folder, "Harbour.skp"));
            File.WriteAllText(form.CurrentModel.Filename, "model");
            // The position checks that model positions, rotation included, survive the save.
            form.CurrentModel.Positions.Add(new VisualModelPosition { Name = "P1", X = 3, Z = 4, Rotation = 45 });
            form.SaveProject(Path.Combine(folder, "show.vsc"));
            return Path.Combine(folder, "show.vsc");
        }

        [Fact]
        public void SavedProjectOpensWithEverythingItHeld()
        {
            using (MainForm form = Support.StartMainForm())
            {
                string file = SaveShow(form);
                // New empties the script and clears the file name, so the values below can only
                // come from the file.
                Support.Click(form, "newToolStripMenuItem_Click");
                Assert.Equal(0, form.project.Script.CueCount);
                Assert.Equal("", form.projectFilename);
                form.OpenProject(file);
                Assert.Equal(file, form.projectFilename);
                Assert.Equal(1000, form.waveform.DurationMillis);
                Assert.Equal("R-12", form.effectsForm.effectManager.GetDescriptorFromEffectName("Peony").effectRef);
                VisualScriptCueEffect effect = form.project.Script.GetCueByTime(2500).Effects.Single();
                // Two angles, each flattened to its pan and tilt: (10, 20) and (30, 40).
                Assert.Equal(new[] { 10, 20, 30, 40 }, effect.Angles.SelectMany(a => new[] { a.Pan, a.Tilt }));
                Assert.Equal("26", effect.AdditionalFields["addr"]);
                // An additional field with an empty value must still be present after loading.
                Assert.Equal("", effect.AdditionalFields["ref"]);
                Assert.Equal("beam(laser*00-ff-00*45)", form.project.Script.GetCueByTime(3000).Beams[0].ExportToVisualString());
                Assert.Equal("Harbour", form.currentSite_toolStripStatusLabel.Text);
                Assert.Equal(45f, form.CurrentModel.GetPosition("P1").Rotation);

                form.project.Name = "Changed";
                // Save writes back to the file the project was opened from, which is then loaded
                // on its own to read the name.
                Support.Click(form, "saveToolStripMenuItem_Click");
                Assert.Equal("Changed", VisualCreatorProject.Load(file).Name);
                Support.Click(form, "closeToolStripMenuItem_Click");
                // Close leaves an empty project with an empty name.
                Assert.Equal("", form.project.Name);
            }
        }

        [Fact]
        public void ClosingAsksToSaveAndCancelKeepsTheWindow()
        {
            // Not in a using block: the form is closed here and disposed by the quit command.
            MainForm form = Support.StartMainForm();
            // Cancel at the save prompt stops the close, so the form stays alive.
            Support.AnswerNextDialog(DialogResult.Cancel);
            form.Close();
            Assert.False(form.IsDisposed);
            // No means quit without saving, after which the form is disposed.
            Support.AnswerNextDialog(DialogResult.No);
            Support.Click(form, "quitToolStripMenuItem_Click");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ExportedProjectImportsIntoAnotherFolder()
        {
            using (MainForm form = Support.StartMainForm())
            {
                SaveShow(form);
                form.ExportProject(Path.Combine(folder, "show.zip"));
                // A fresh folder, so each path below must point into it rather than at the
                // original files.
                string target = Support.TempFolder();
                form.ImportProject(Path.Combine(folder, "show.zip"), target);
                // Import places the project, the music and the model in the target folder and
                // opens the project from there.
                Assert.Equal(Path.Combine(target, "show.vsc"), form.projectFilename);
                Assert.Equal(Path.Combine(target, "music.wav"), form.project.MusicFilename);
                Assert.Equal(Path.Combine(target, "Harbour.skp"), form.project.Models[0].Filename);
                Assert.Equal("model", File.ReadAllText(form.project.Models[0].Filename));
                Assert.Equal(1000, form.waveform.DurationMillis);
                Assert.NotNull(form.effectsForm.effectManager.GetDescriptorFromEffectName("Peony"));
            }
        }

        [Fact]
        public void WizardStartsANewProjectWithItsProperties()
        {
            using (MainForm form = Support.StartMainForm())
            {
                form.project = Support.SampleProject();
                string music = Path.Combine(folder, "intro.wav");
                Support.WriteWav(music, 1, 8000, new short[4000]);
                // The callback fills the wizard's properties dialog and queues Cancel for the
                // dialog that comes after it; the asserts expect no model then.
                Support.AnswerNextDialog(DialogResult.OK, dialog =>
                {
                    ProjectPropertiesForm properties = (ProjectPropertiesForm)dialog;
                    properties.name_textBox.Text = "Lake show";
                    properties.music_textBox.Text = music;
                    Support.AnswerNextDialog(DialogResult.Cancel);
                });
                Support.Click(form, "projectWizardToolStripMenuItem_Click");
                // The wizard replaces the sample project: no cues, the typed name and 4000 mono
                // samples at 8000 Hz, so 500 ms of music.
                Assert.Equal(0, form.project.Script.CueCount);
                Assert.Equal("Lake show", form.project.Name);
                Assert.Equal(500, form.waveform.DurationMillis);
                Assert.Empty(form.project.Models);
            }
        }

        [Fact]
        public void OptionsRefuseABadLibraryAndKeepAGoodOne()
        {
            using (MainForm form = Support.StartMainForm())
            {
                string good = Path.Combine(folder, "good.lib"), bad = Path.Combine(folder, "bad.lib");
                File.WriteAllText(good, "<ArrayOfShell><Shell><Name>Peony</Name><Caliber>75</Caliber></Shell></ArrayOfShell>");
                File.WriteAllText(bad, "<nothing/>");
                // Inside Options a bad library is accepted, the error is answered with OK and the
                // dialog must stay open; then the good library is accepted, which closes it.
                Support.AnswerNextDialog(DialogResult.OK, dialog =>
                {
                    ((OptionsForm)dialog).effectLibrary_textBox.Text = bad;
                    Support.AnswerNextDialog(DialogResult.OK);
                    ((OptionsForm)dialog).AcceptButton.PerformClick();
                    Assert.True(dialog.Visible);
                    ((OptionsForm)dialog).effectLibrary_textBox.Text = good;
                    ((OptionsForm)dialog).AcceptButton.PerformClick();
                });
                Support.Click(form, "optionsToolStripMenuItem_Click");
                // The accepted path is stored in the machine config, and the library's shells are
                // loaded into the effects window.
                Assert.Equal(good, MainForm.LoadMachineConfig().GetValue("effectLibrary"));
                Assert.Equal("Peony", form.effectsForm.shells_listBox.Items[0]);
                Assert.NotNull(form.effectLibrary.ShellLibrary.GetShell("Peony"));
            }
        }

        [Fact]
        public void AboutShowsTitleAndVersion()
        {
            using (MainForm form = Support.StartMainForm())
            {
                string text = null;
                // The message text is read from the dialog's private msgbox_text field before the
                // dialog is answered.
                Support.AnswerNextDialog(DialogResult.OK, dialog => text = (string)dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog));
                Support.Click(form, "aboutToolStripMenuItem_Click");
                Assert.Contains(form.Text, text);
                Assert.Contains(Utilities.version.ToString(), text);
            }
        }

        [Fact]
        public void HelpPageShipsBesideTheProgram()
        {
            using (MainForm form = Support.StartMainForm())
            {
                // The help page must ship as help.html in the program's startup folder and be
                // HTML.
                Support.ClickOpeningHost(form, "dalroTixHelpToolStripMenuItem_Click");
                Assert.Contains("<html>", File.ReadAllText(Path.Combine(Application.StartupPath, "help.html")));
            }
        }
    }
}
