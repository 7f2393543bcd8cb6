namespace TorraBex.CncWood.ExporterConfiguration
{
    /// <summary>A named, saved export setup.</summary>
    public class ExportConfiguration
    {
        /// <summary>The value of the Project Information parameter chosen as the project number.</summary>
        public string ObjectNumberValue { get; set; }

        /// <summary>The value of the Project Information parameter chosen as the project name.</summary>
        public string ProjectNameValue { get; set; }
    }
}
