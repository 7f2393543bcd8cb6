using TorraBex.CncUtils.Model.FileNamimg;
using TorraBex.CncWood.ExporterConfiguration;

namespace TorraBex.CncWood.UI.Configuration.MainExportConfiguration.Models
{
    /// <summary>The configuration the export settings window shows.</summary>
    public class MainExportConfigTreeWindowVM
    {
        /// <summary>The filler, given for the machines whose files are named by parameters, offers their naming choices.</summary>
        public MainExportConfigTreeWindowVM(ExportConfiguration config, FileNamingPartsFiller fileNamingPartsFiller)
        {
            Config = config;
            fileNamingPartsFiller?.Fill(config.FileNamingConfigByParams);
        }

        public ExportConfiguration Config { get; }
    }
}
