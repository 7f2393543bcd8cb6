using Autodesk.Revit.DB;

namespace TorraBex.CncWood.ExporterConfiguration
{
    /// <summary>A parameter offered in the settings; Uid is the GUID of a shared parameter, else its name.</summary>
    public class ParameterInfo
    {
        public ParameterInfo()
        {
        }

        public ParameterInfo(Parameter parameter)
        {
            Name = parameter.Definition.Name;
            Uid = parameter.IsShared ? parameter.GUID.ToString() : Name;
        }

        public string Name { get; set; }
        public string Uid { get; set; }
    }
}
