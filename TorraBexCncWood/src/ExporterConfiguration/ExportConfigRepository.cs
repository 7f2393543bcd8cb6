using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TorraBex.Repository.Common;
using TorraBex.Repository.Configuration;
using TorraBex.Utilities.FileUtils;

namespace TorraBex.CncWood.ExporterConfiguration
{
    /// <summary>The export configurations kept as files in the user's folder of the machine exported for.</summary>
    public class ExportConfigRepository : FolderRepository<ExportConfiguration>
    {
        private const string ConfigExtension = ".xml";

        /// <summary>The file that names the default configuration; hence no configuration may be named so.</summary>
        private const string DefaultConfigFileName = "DefaultConfiguration";

        public const string DefaultConfigurationName = "Default Configuration";
        public const string SelectConfigurationName = "-- Select Configuration --";

        public ExportConfigRepository(string path) : base(path, ConfigExtension)
        {
        }

        public DefaultConfigurationInfo DefaultConfigInfo { get; private set; }

        public IEnumerable<ExportConfiguration> Configurations => Items.Select(i => i.Item);

        /// <summary>The folder of the export configurations, created when missing.</summary>
        public static string GetPath()
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "TorraBex", "CncWood", Core.SawType.ToString(), "ExportConfigs");
            Directory.CreateDirectory(path);
            return path;
        }

        public static string GetConfigFilePath(string configurationName)
        {
            return Path.Combine(GetPath(), configurationName + ConfigExtension);
        }

        /// <summary>The configuration stored under the name, or null.</summary>
        public static ExportConfiguration Get(string configurationName)
        {
            return XmlFileUtils.Read<ExportConfiguration>(GetConfigFilePath(configurationName));
        }

        public override void ReLoad()
        {
            base.ReLoad();
            DefaultConfigInfo = DefaultConfigurationInfo.Load(
                Path.Combine(FolderPath, DefaultConfigFileName + ConfigExtension), DefaultConfigurationName);
        }

        protected override bool IsItemFile(string filePath)
        {
            return Path.GetFileNameWithoutExtension(filePath) != DefaultConfigFileName;
        }

        /// <summary>A new list of the configurations, headed by a "select" placeholder when asked.</summary>
        public List<ExportConfiguration> GetConfigBaseInfo(bool addSelectConfiguration)
        {
            var configs = Configurations.ToList();
            if (addSelectConfiguration)
            {
                configs.Insert(0, new ExportConfiguration { ConfigurationName = SelectConfigurationName });
            }
            return configs;
        }

        /// <summary>The configuration that DefaultConfigInfo names, or null.</summary>
        public RepositoryItem<ExportConfiguration> GetDefaultConfig()
        {
            return Items.FirstOrDefault(i => i.Item.ConfigurationName == DefaultConfigInfo.ConfigurationName);
        }
    }
}
