using System.Collections.Generic;

namespace TorraBex.CncUtils.BuisnessLogic.Providers
{
    /// <summary>The prefixes the exported files' names can start with.</summary>
    public class NamePrefixesProviderCnc
    {
        public List<string> Provide()
        {
            return new List<string> { "", "Project Number", "Project Name" };
        }
    }
}
