using System.IO;
using System.Windows.Controls;
using Autodesk.Revit.DB;

namespace TorraBex.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>What the managers of the named configurations shown in a TreeConfigMainWindow share.</summary>
    public class ConfigManagerBase
    {
        public ConfigManagerBase(Document doc, TreeConfigMainWindow window)
        {
            Doc = doc;
            Window = window;
        }

        public Document Doc { get; }
        public TreeConfigMainWindow Window { get; }

        /// <summary>The combo box that lists the configurations.</summary>
        public ComboBox CbConfigs { get; set; }

        /// <summary>The folder of the configuration files.</summary>
        public string PathToConfigs { get; set; }

        /// <summary>The name of the configuration to select.</summary>
        public string DefaultConfigName { get; set; }

        /// <summary>Deletes the file of the named configuration; its data folder stays.</summary>
        public void DeleteFile(string configName)
        {
            File.Delete(Path.Combine(PathToConfigs, configName + ".xml"));
        }
    }
}
