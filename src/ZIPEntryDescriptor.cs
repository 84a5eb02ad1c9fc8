/*
 * Pairs a ZIP entry name with a file name; both start as empty strings.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace DalroTix
{ 
    public class ZIPEntryDescriptor
    {
        public string entryName;
        public string filename;

        public ZIPEntryDescriptor()
        {
            entryName  = "";
            filename = "";
        }
    }
}
