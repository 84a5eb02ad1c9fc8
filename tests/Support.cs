using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalroTix;
using VSDSupport.VisualCreator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalroTix.Tests
{
    /// <summary>
    /// Starts the program's main window as Program.Main does and works it like a user.
    /// </summary>
    public static class Support
    {
        public static MainForm StartMainForm()
        {
            Directory.CreateDirectory(MainForm.AppDataFolder.Replace('\\', '/'));
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Calls a handler or other private member of an object.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return method.Invoke(target, args);
        }

        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        /// <summary>
        /// Answers the next modal window (a message box or a dialog) with the result, after
        /// handing it to inspect.
        /// </summary>
        public static void AnswerNextDialog(DialogResult result, Action<Form> inspect = null)
        {
            Timer timer = new Timer { Interval = 200 };
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !before.Contains(f));
                if (dialog != null)
                {
                    timer.Stop();
                    inspect?.Invoke(dialog);
                    dialog.DialogResult = result;
                }
            };
            timer.Start();
        }

        /// <summary>Writes a 16-bit PCM .wav of the interleaved samples.</summary>
        public static void WriteWav(string filename, int channels, int frequency, short[] samples)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(filename)))
            {
                writer.Write("RIFF".ToCharArray());
                writer.Write(36 + samples.Length * 2);
                writer.Write("WAVEfmt ".ToCharArray());
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)channels);
                writer.Write(frequency);
                writer.Write(frequency * channels * 2);
                writer.Write((short)(channels * 2));
                writer.Write((short)16);
                writer.Write("data".ToCharArray());
                writer.Write(samples.Length * 2);
                foreach (short sample in samples)
                {
                    writer.Write(sample);
                }
            }
        }

        /// <summary>
        /// Runs a handler that hands a document to the system viewer, the host: where Mono has
        /// none, that call fails with Win32Exception.
        /// </summary>
        public static void ClickOpeningHost(object target, string handler)
        {
            try
            {
                Click(target, handler);
            }
            catch (TargetInvocationException e) when (e.InnerException is System.ComponentModel.Win32Exception)
            {
            }
        }

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dalrotix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A script with a world cue, a camera cue, an effect with two angles and fields, and a
        /// beam imported from a script.
        /// </summary>
        public static VisualCreatorProject SampleProject()
        {
            VisualCreatorProject project = new VisualCreatorProject();
            project.Name = "Sample";
            VisualScriptCue world = project.Script.InsertCue(0);
            world.ModelName = "Harbour";
            world.NewScene = true;
            world.NewSceneName = "Opening";
            VisualScriptCue camera = project.Script.InsertCue(1500);
            camera.CameraSet = true;
            camera.CameraX = 1.5f;
            camera.CameraY = 20;
            camera.CameraZ = -3;
            camera.CameraTransitionTime = 500;
            VisualScriptCue shot = project.Script.InsertCue(2500);
            VisualScriptCueEffect effect = new VisualScriptCueEffect();
            effect.EffectName = "Peony";
            effect.ColorString = "ff-00-00";
            effect.Caliber = 75;
            effect.Height = 90;
            effect.Duration = 2500;
            effect.PositionName = "P1";
            effect.EffectDescription = "Red peony";
            effect.AddAngles(10, 20);
            effect.AddAngles(30, 40);
            effect.SetAdditionalFieldValue("pft", "200");
            effect.SetAdditionalFieldValue("addr", "26");
            effect.SetAdditionalFieldValue("module", "5");
            effect.SetAdditionalFieldValue("pin", "7");
            effect.SetAdditionalFieldValue("custom3", "rack 4");
            shot.SetAdditionalFieldValue("eventdescription", "Finale");
            shot.Effects.Add(effect);
            VisualScriptCueBeam beam = new VisualScriptCueBeam { PositionName = "P3" };
            beam.ImportFromVisualString("beam(laser*00-ff-00*45)");
            project.Script.InsertCue(3000).Beams.Add(beam);
            return project;
        }
    }
}
