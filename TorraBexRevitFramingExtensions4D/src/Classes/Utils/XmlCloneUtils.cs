using System.IO;
using System.Xml.Serialization;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Utils
{
    public static class XmlCloneUtils
    {
        /// <summary>A deep copy made by writing the object as XML and reading it back; null when that fails.</summary>
        public static T CloneXML<T>(this T source) where T : class
        {
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                using (var stream = new MemoryStream())
                {
                    serializer.Serialize(stream, source);
                    stream.Position = 0;
                    return (T)serializer.Deserialize(stream);
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
