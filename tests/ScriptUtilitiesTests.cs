/*
 * Checks two ScriptUtilities helpers on the sample script without opening a window.
 * ReplaceModelName must change model names only on an exact, case-sensitive match.
 * GetScenesFromScript must split the cues into scenes at each NewScene cue, giving each scene its
 * duration, cue indexes, selection and snapshot.
 */
using System.Collections.Generic;
using DalroTix;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
    public class ScriptUtilitiesTests
    {
        [Fact]
        public void ReplaceModelNameMatchesExactly()
        {
            VisualCreatorProject project = Support.SampleProject();
            // "harbour" differs from "Harbour" only in case, so it must stay unchanged.
            project.Script.InsertCue(4000).ModelName = "harbour";
            ScriptUtilities.ReplaceModelName(project.Script, "Harbour", "Bay");
            Assert.Equal("Bay", project.Script.Cues[0].ModelName);
            Assert.Equal("harbour", project.Script.GetCueByTime(4000).ModelName);
        }

        [Fact]
        public void ScenesSpanTheirCuesAndCarryTheWorld()
        {
            VisualCreatorProject project = Support.SampleProject();
            project.Models.Add(new VisualModel { Name = "Lake" });
            project.Models.Add(new VisualModel { Name = "Harbour" });
            // At 2000 the new cue falls between 1500 and 2500, so the cue indexes become 0, 1500,
            // 2000, 2500 and 3000 for indexes 0 to 4; Opening gets indexes 0 and 1 and Finale gets
            // 2, 3 and 4.
            VisualScriptCue second = project.Script.InsertCue(2000);
            second.NewScene = true;
            second.NewSceneName = "Finale";
            second.IsSelected = true;
            System.Drawing.Bitmap[] snapshots = { new System.Drawing.Bitmap(1, 1), new System.Drawing.Bitmap(2, 2) };
            List<CreatorSceneDescriptor> scenes = ScriptUtilities.GetScenesFromScript(project.Script, project.Models, snapshots);
            Assert.Equal(2, scenes.Count);
            Assert.Equal("Opening", scenes[0].name);
            // Opening runs from 0 until the Finale cue at 2000, and Finale runs from 2000 to the
            // last cue at 3000, giving the 1000 checked below.
            Assert.Equal(2000, scenes[0].duration);
            Assert.Equal(new[] { 0, 1 }, scenes[0].cues.ConvertAll(c => c.cueIndex));
            // Harbour is at index 1 in Models, behind Lake, and both scenes get snapshots[1];
            // Finale names no model of its own, so it keeps Harbour from the world cue.
            Assert.Same(snapshots[1], scenes[0].snapshot);
            Assert.Same(snapshots[1], scenes[1].snapshot);
            Assert.True(scenes[1].selected);
            Assert.Equal(1000, scenes[1].duration);
            Assert.Equal(new[] { 2, 3, 4 }, scenes[1].cues.ConvertAll(c => c.cueIndex));
        }
    }
}
