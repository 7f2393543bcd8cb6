namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>One rule parameter; its value may be a collection of nested parameter groups.</summary>
    public class RuleParameterExtended
    {
        public RuleParameterExtended(string tag, object valueObject)
        {
            TAG = tag;
            ValueObject = valueObject;
        }

        public string TAG { get; }

        public object ValueObject { get; }
    }
}
