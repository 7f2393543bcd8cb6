using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    /// <summary>Settings by key, each value kept as its XML text so the bag itself stays serialisable.</summary>
    public class AdditionalSerializableSettingsBase
    {
        public List<SerializedSetting> Settings { get; set; } = new List<SerializedSetting>();

        /// <summary>Replaces the value of a key already set.</summary>
        public void SetSerializedSetting<T>(string key, T value)
        {
            Settings.RemoveAll(s => s.Key == key);
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
                Settings.Add(new SerializedSetting { Key = key, Value = writer.ToString() });
            }
        }

        /// <summary>The default of T when the key is not set.</summary>
        public T GetSerializedSetting<T>(string key)
        {
            SerializedSetting setting = Settings.Find(s => s.Key == key);
            if (setting == null)
                return default(T);

            using (var reader = new StringReader(setting.Value))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }

    public class SerializedSetting
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
