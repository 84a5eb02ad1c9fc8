using System;
using System.Collections.Generic;

namespace VSDSupport
{
    public class Shell
    {
        public string Name = "";
        public string Description = "";
        public int Caliber;
        public int Duration;
        public string ColorString = "";
    }

    public class ShellLibrary
    {
        public List<Shell> Shells = new List<Shell>();

        /// <summary>
        /// Returns null when no shell has that name.
        /// </summary>
        public Shell GetShell(string name)
        {
            return Shells.Find(s => s.Name == name);
        }
    }

    /// <summary>
    /// The effect library file (.lib) is XML of the shell list.
    /// </summary>
    public class EffectLibrary
    {
        public ShellLibrary ShellLibrary = new ShellLibrary();

        public bool Load(string filename)
        {
            try
            {
                ShellLibrary.Shells = XmlFile.Load<List<Shell>>(filename);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
