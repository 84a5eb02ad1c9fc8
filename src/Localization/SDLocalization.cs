using System.IO;
using System.Windows.Forms;
using VSDSupport;

namespace Localization
{
    public class SDLocalization
    {
        /// <summary>
        /// The interface texts, read from "&lt;exe folder&gt;/&lt;messageFileName&gt;_&lt;language&gt;.txt"
        /// in key=value lines. An empty language means "en".
        /// </summary>
        public class MsgTexts
        {
            public string messageFileName = "";
            private VisualConfigFile texts = new VisualConfigFile();

            public void language(string name)
            {
                if (string.IsNullOrEmpty(name))
                {
                    name = "en";
                }
                texts.Load(Path.Combine(Application.StartupPath, messageFileName + "_" + name + ".txt"));
            }

            public string getMessage(string key)
            {
                return texts.GetValue(key);
            }
        }
    }
}
