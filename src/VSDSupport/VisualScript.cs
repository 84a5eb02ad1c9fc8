/*
 * Models a show's script: cues ordered by time, each with effects, beams, camera values and named
 * text fields, all serializable to XML. The get_X(index) methods and Count properties give indexed
 * access over the public lists. InsertCue is the only method here that keeps cues in time order;
 * adding to Cues directly bypasses it. The two reference classes pull '*'-separated parts out of
 * text such as "camera(...)" and "shoot(...)". A missing part comes back as "", and an integer
 * part that is missing or unreadable becomes 0.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DalroTix;

namespace VSDSupport.VisualCreator
{
    public class VisualAdditionalField
    {
        /// <summary>
        /// Name and Value are written as attributes of each Field element.
        /// </summary>
        [XmlAttribute]
        public string Name = "";
        [XmlAttribute]
        public string Value = "";
    }

    /// <summary>
    /// Named text fields carried from a script; a field never set reads "".
    /// </summary>
    public class VisualAdditionalFields
    {
        /// <summary>
        /// XmlElement on the list writes each field as a Field element directly inside
        /// AdditionalFields, with no wrapper element around the list.
        /// </summary>
        [XmlElement("Field")]
        public List<VisualAdditionalField> Fields = new List<VisualAdditionalField>();

        public string this[string name]
        {
            get
            {
                // If the list holds duplicate names, as XML read from outside may, the first one
                // is read.
                VisualAdditionalField field = Fields.Find(f => f.Name == name);
                return field != null ? field.Value : "";
            }
            set
            {
                // The setter updates the first field with the name or appends a new one, so
                // setting never adds a second entry for a name; a null value is stored as "".
                VisualAdditionalField field = Fields.Find(f => f.Name == name);
                if (field == null)
                {
                    field = new VisualAdditionalField();
                    field.Name = name;
                    Fields.Add(field);
                }
                field.Value = value ?? "";
            }
        }
    }

    public class VisualScriptCueEffectAngles
    {
        public int Pan;
        public int Tilt;
    }

    public class VisualScriptCueEffect
    {
        /// <summary>
        /// New effects start with this duration. XmlSerializer keeps it when the XML has no
        /// Duration element, because the constructor runs before elements are read.
        /// </summary>
        public const int DefaultDuration = 3000;

        public string EffectName = "";
        public string ColorString = "";
        public int Caliber;
        public int Height;
        public int Duration = DefaultDuration;
        public string PositionName = "";
        public string EffectDescription = "";
        public string EffectRef = "";
        public List<VisualScriptCueEffectAngles> Angles = new List<VisualScriptCueEffectAngles>();
        public VisualAdditionalFields AdditionalFields = new VisualAdditionalFields();

        [XmlIgnore]
        public int AngleCount
        {
            get { return Angles.Count; }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside 0 to AngleCount - 1.
        /// </summary>
        public VisualScriptCueEffectAngles get_Angles(int index)
        {
            return Angles[index];
        }

        /// <summary>
        /// Appends, so angles keep the order they are added in, and duplicate pairs are allowed.
        /// </summary>
        public void AddAngles(int pan, int tilt)
        {
            VisualScriptCueEffectAngles angles = new VisualScriptCueEffectAngles();
            angles.Pan = pan;
            angles.Tilt = tilt;
            Angles.Add(angles);
        }

        public string GetAdditionalFieldValue(string name)
        {
            return AdditionalFields[name];
        }

        public void SetAdditionalFieldValue(string name, string value)
        {
            AdditionalFields[name] = value;
        }
    }

    /// <summary>
    /// A beam keeps its "beam(...)" text as it was read.
    /// </summary>
    public class VisualScriptCueBeam
    {
        public string PositionName = "";
        public string VisualString = "";

        /// <summary>
        /// Nothing is parsed from the text, so PositionName is not filled from it and must be set
        /// on its own; ExportToVisualString hands back exactly what was stored.
        /// </summary>
        public void ImportFromVisualString(string s)
        {
            VisualString = s;
        }

        public string ExportToVisualString()
        {
            return VisualString;
        }
    }

    public class VisualScriptCue
    {
        public int Time;
        public string ModelName = "";
        public bool CameraSet;
        public float CameraX, CameraY, CameraZ, CameraRX, CameraRY, CameraRZ;
        public int CameraTransitionTime;
        public bool NewScene;
        public string NewSceneName = "";
        public bool IsSelected;
        public List<VisualScriptCueEffect> Effects = new List<VisualScriptCueEffect>();
        public List<VisualScriptCueBeam> Beams = new List<VisualScriptCueBeam>();
        public VisualAdditionalFields AdditionalFields = new VisualAdditionalFields();

        public string GetAdditionalFieldValue(string name)
        {
            return AdditionalFields[name];
        }

        public void SetAdditionalFieldValue(string name, string value)
        {
            AdditionalFields[name] = value;
        }
    }

    /// <summary>
    /// The cues of a show, kept sorted by time.
    /// </summary>
    public class VisualScript
    {
        public List<VisualScriptCue> Cues = new List<VisualScriptCue>();

        [XmlIgnore]
        public int CueCount
        {
            get { return Cues.Count; }
        }

        /// <summary>
        /// Like get_Angles, this throws for an index outside 0 to CueCount - 1.
        /// </summary>
        public VisualScriptCue get_Cues(int index)
        {
            return Cues[index];
        }

        public void Clear()
        {
            Cues.Clear();
        }

        /// <summary>
        /// Walks past every cue whose time is at or before the new time. With times 0, 500, 500,
        /// 900, a new cue at 500 lands at index 3, after the existing 500s. A sorted list stays
        /// sorted, duplicate times are allowed, and the scan is linear in the number of cues.
        /// </summary>
        public VisualScriptCue InsertCue(int time)
        {
            VisualScriptCue cue = new VisualScriptCue();
            cue.Time = time;
            int index = 0;
            while (index < Cues.Count && Cues[index].Time <= time)
            {
                index++;
            }
            Cues.Insert(index, cue);
            return cue;
        }

        public VisualScriptCue GetCueByTime(int time)
        {
            // FindIndex takes the first exact match, so with several cues at one time the earliest
            // placed is returned; with no cue at exactly that time the result is null and the
            // index -1.
            int index = GetCueIndexByTime(time);
            return index >= 0 ? Cues[index] : null;
        }

        public int GetCueIndexByTime(int time)
        {
            return Cues.FindIndex(c => c.Time == time);
        }
    }

    /// <summary>
    /// Reads the parts of "camera(x*y*z*rx*ry*rz*fov*time)" with "." decimals.
    /// </summary>
    public class CreatorCameraReference
    {
        /// <summary>
        /// Takes the text between the first '(' and the last ')' and splits it on '*'. For
        /// "camera(1.5*2*3*0*90*0*45*1000)", part 0 is "1.5" and part 7 is "1000". With no '(' the
        /// start is 0; with no ')' after the '(' the end is the text's length. An index past the
        /// last part gives "".
        /// </summary>
        internal static string GetPart(string reference, int index)
        {
            int start = reference.IndexOf('(') + 1;
            int end = reference.LastIndexOf(')');
            if (end < start)
            {
                end = reference.Length;
            }
            string[] parts = reference.Substring(start, end - start).Split('*');
            return index < parts.Length ? parts[index] : "";
        }

        public static float GetCameraXFromReference(string reference) { return Utilities.ToFloat(GetPart(reference, 0), "."); }
        public static float GetCameraYFromReference(string reference) { return Utilities.ToFloat(GetPart(reference, 1), "."); }
        public static float GetCameraZFromReference(string reference) { return Utilities.ToFloat(GetPart(reference, 2), "."); }
        public static float GetCameraRXFromReference(string reference) { return Utilities.ToFloat(GetPart(reference, 3), "."); }
        public static float GetCameraRYFromReference(string reference) { return Utilities.ToFloat(GetPart(reference, 4), "."); }
        public static float GetCameraRZFromReference(string reference) { return Utilities.ToFloat(GetPart(reference, 5), "."); }

        public static int GetCameraTimeFromReference(string reference)
        {
            // Index 7 is the last part, after the field of view at 6; a time that is missing or
            // not an integer gives 0 through General.ToInt32.
            return General.ToInt32(GetPart(reference, 7));
        }
    }

    /// <summary>
    /// Reads the parts of "shoot(name*colour*caliber*height)".
    /// </summary>
    public class CreatorVisualReference
    {
        private static string GetPart(string reference, int index)
        {
            // Shares the camera parser's bracket and '*' rules, so "shoot(Peony*red*100*50)" gives
            // the name "Peony", colour "red", caliber 100 and height 50.
            return CreatorCameraReference.GetPart(reference, index);
        }

        public static string GetEffectNameFromVisualReference(string reference) { return GetPart(reference, 0); }
        public static string GetColorStringFromVisualReference(string reference) { return GetPart(reference, 1); }
        /// <summary>
        /// A missing or non-integer caliber or height becomes 0.
        /// </summary>
        public static int GetCaliberFromVisualReference(string reference) { return General.ToInt32(GetPart(reference, 2)); }
        public static int GetHeightFromVisualReference(string reference) { return General.ToInt32(GetPart(reference, 3)); }
    }
}
