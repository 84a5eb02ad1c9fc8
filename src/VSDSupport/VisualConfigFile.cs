/*
 * Keeps key=value settings in memory and writes them back out. Load records the filename for the
 * parameterless Save and replaces every value held; keys are trimmed but values keep their spaces.
 * Lines with no '=', or starting with it, are skipped and not written again. Reading an unknown
 * key gives "". Save writes every pair, one per line, replacing the whole file.
 */
using System.Collections.Generic;
using System.IO;

namespace VSDSupport
{
    /// <summary>
    /// A file of key=value lines. A missing file is an empty configuration.
    /// </summary>
    public class VisualConfigFile
    {
        private Dictionary<string, string> values = new Dictionary<string, string>();
        private string filename = "";

        public void Load(string filename)
        {
            this.filename = filename;
            values.Clear();
            if (!File.Exists(filename))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(filename))
            {
                int index = line.IndexOf('=');
                if (index > 0)
                {
                    // A repeated key keeps its last value; for "a = b" the key is "a" and the
                    // value is " b".
                    values[line.Substring(0, index).Trim()] = line.Substring(index + 1);
                }
            }
        }

        public string GetValue(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : "";
        }

        public void SetValue(string key, string value)
        {
            values[key] = value;
        }

        public void Save(string filename)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(filename, lines.ToArray());
        }

        public void Save()
        {
            Save(filename);
        }
    }
}
