using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace TorraBex.Utilities.FileUtils
{
    /// <summary>Writes an object to an XML file and reads it back.</summary>
    public static class XmlFileUtils
    {
        public static void Write<T>(string filePath, T item)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            using (var writer = new StreamWriter(filePath, false, Encoding.UTF8))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, item);
            }
        }

        /// <summary>The object the file holds, or null when there is no such file.</summary>
        public static T Read<T>(string filePath) where T : class
        {
            if (!File.Exists(filePath))
            {
                return null;
            }

            using (var reader = new StreamReader(filePath))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
