namespace TorraBex.CommonControls.UI.DisplayModel
{
    /// <summary>A value with a key and the caption shown for it.</summary>
    public class DisplayModel<T>
    {
        public DisplayModel(string key, string caption, T value)
        {
            Key = key;
            Caption = caption;
            Value = value;
        }

        public string Key { get; }

        public string Caption { get; }

        public T Value { get; }
    }
}
