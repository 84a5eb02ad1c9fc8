/*
 * Holds the data model of a show that XmlFile writes to and reads from XML: a project with its
 * script, files and models, each model with named positions. The name lookups (GetPosition,
 * GetModelIndex, GetDescriptorFromEffectName) match exactly and case-sensitively and return the
 * first match, or null or -1 when none matches. The scene and cue descriptors are plain data
 * holders with no logic here. Loading replaces the list or object as a whole, so a reference kept
 * to the old Positions or Descriptors list does not see the file's contents.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VSDSupport;

namespace VSDSupport.VisualCreator
{
    public class VisualModelPosition
    {
        public string Name = "";
        public float X, Y, Z;
        public float Rotation;
        /// <summary>
        /// As a public field, Selected is serialized with the position, so saving positions also
        /// stores which ones were selected.
        /// </summary>
        public bool Selected;
    }

    public class VisualModel
    {
        public string Name = "";
        public string Filename = "";
        /// <summary>Metres per ground unit.</summary>
        public float StageSize = 1;
        public List<VisualModelPosition> Positions = new List<VisualModelPosition>();

        public VisualModelPosition GetPosition(string name)
        {
            return Positions.Find(p => p.Name == name);
        }

        /// <summary>
        /// The position file (.pos) is XML of the position list.
        /// </summary>
        public void SavePositions(string filename)
        {
            XmlFile.Save(filename, Positions);
        }

        public void LoadPositions(string filename)
        {
            // A failing read throws in XmlFile.Load before the assignment, so the old list stays
            // in place.
            Positions = XmlFile.Load<List<VisualModelPosition>>(filename);
        }
    }

    public class VisualModelCollection : List<VisualModel>
    {
        public int GetModelIndex(string name)
        {
            return FindIndex(m => m.Name == name);
        }
    }

    /// <summary>
    /// A show: its script, music, effect manager and models. Saved as XML (.vsc).
    /// </summary>
    public class VisualCreatorProject
    {
        public string Name = "";
        public string MusicFilename = "";
        public string EffectManagerFilename = "";
        public VisualScript Script = new VisualScript();
        public VisualModelCollection Models = new VisualModelCollection();

        public void Save(string filename)
        {
            // Serializes the whole object graph, script cues, effects and model positions
            // included, so the .vsc file alone carries the show.
            XmlFile.Save(filename, this);
        }

        public static VisualCreatorProject Load(string filename)
        {
            return XmlFile.Load<VisualCreatorProject>(filename);
        }
    }

    public class CreatorSceneCueDescriptor
    {
        public bool selected;
        public int startTime;
        public int cueIndex;
    }

    public class CreatorSceneDescriptor
    {
        public string name = "";
        public bool selected;
        public Bitmap snapshot;
        public int startTime;
        public int duration;
        public List<CreatorSceneCueDescriptor> cues = new List<CreatorSceneCueDescriptor>();
    }

    public class CreatorEffectDescriptor
    {
        public string effectName = "";
        public string effectRef = "";
        public string effectPft = "";
        public string custom1 = "";
        public string custom2 = "";
        public string effectDescription = "";
    }

    /// <summary>
    /// The effect manager file (.efx) is XML of the descriptor list.
    /// </summary>
    public class CreatorEffectManager
    {
        public List<CreatorEffectDescriptor> Descriptors = new List<CreatorEffectDescriptor>();

        public void Load(string filename)
        {
            // As in LoadPositions, the list is only replaced once the whole file has been read.
            Descriptors = XmlFile.Load<List<CreatorEffectDescriptor>>(filename);
        }

        public CreatorEffectDescriptor GetDescriptorFromEffectName(string name)
        {
            return Descriptors.Find(d => d.effectName == name);
        }
    }
}
