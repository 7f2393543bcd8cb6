namespace TorraBex.ElementExtentions.StorageClasses
{
    /// <summary>A key/value entry kept in an element's storage.</summary>
    public class KeyValue
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
