namespace TorraBex.CncWood.ExporterConfiguration
{
    /// <summary>The naming of the exported files by a prefix.</summary>
    public class FileNamingConfig
    {
        /// <summary>One of the prefixes NamePrefixesProviderCnc offers.</summary>
        public string Prefix { get; set; }
    }
}
