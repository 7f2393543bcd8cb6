using System;
using System.Xml.Serialization;
using TorraBex.Utilities.FileUtils;

namespace TorraBex.Repository.Configuration
{
    /// <summary>The name of the configuration chosen as the default, kept in a file of its own.</summary>
    public class DefaultConfigurationInfo
    {
        public string ConfigurationName { get; set; }

        [XmlIgnore]
        public string FilePath { get; set; }

        public void Persist()
        {
            XmlFileUtils.Write(FilePath, this);
        }

        /// <summary>Reads the file; without a readable one the default name is the given one.</summary>
        public static DefaultConfigurationInfo Load(string filePath, string defaultName)
        {
            DefaultConfigurationInfo info = null;
            try
            {
                info = XmlFileUtils.Read<DefaultConfigurationInfo>(filePath);
            }
            catch (InvalidOperationException)
            {
            }

            info = info ?? new DefaultConfigurationInfo { ConfigurationName = defaultName };
            info.FilePath = filePath;
            return info;
        }
    }
}
