using System.IO;
using System.Xml.Serialization;

namespace VSDSupport
{
    public enum TOOL_TYPES
    {
        CAMERA,
        POSITIONS,
        STAGE_SIZE,
        CREATE_POSITION,
        RENAME_POSITION,
        MOVE_POSITIONS,
        ROTATE_POSITIONS,
        SHELL_PARAMETERS
    }

    public enum APPLICATION_VERSION
    {
        PRO
    }

    public class General
    {
        /// <summary>
        /// Text that is no integer gives 0.
        /// </summary>
        public static int ToInt32(string value)
        {
            int result;
            if (int.TryParse(value, out result))
            {
                return result;
            }
            return 0;
        }
    }

    /// <summary>
    /// The program's files that are XML of one object (project, library, descriptors, positions),
    /// and the same XML as text for undo, scene copies and the clipboard.
    /// </summary>
    public static class XmlFile
    {
        public static T Load<T>(string filename)
        {
            using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static void Save<T>(string filename, T value)
        {
            using (FileStream stream = new FileStream(filename, FileMode.Create))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, value);
            }
        }

        public static string ToXml<T>(T value)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, value);
            return writer.ToString();
        }

        public static T FromXml<T>(string xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }
    }
}
