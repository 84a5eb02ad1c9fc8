using System.IO;

namespace DalroTix.Properties
{
    /// <summary>
    /// The program's embedded files.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// The blank script database: table EVENTS with every column a script holds.
        /// </summary>
        internal static byte[] EmptyScx
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("DalroTix.Properties.EmptyScx.scx"))
                {
                    byte[] bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);
                    return bytes;
                }
            }
        }
    }
}
