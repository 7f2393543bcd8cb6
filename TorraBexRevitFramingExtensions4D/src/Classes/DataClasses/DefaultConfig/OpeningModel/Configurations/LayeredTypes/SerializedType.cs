namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>The saved form of a framing type reference inside layered configurations.</summary>
    public class SerializedType : CommonTypeInfoBase
    {
    }
}
