using TorraBex.CncWood.Service.Config;
using TorraBex.ElementExtentions;
using TorraBex.ElementExtentions.StorageClasses.CNC.DataClasses;

namespace TorraBex.CncWood.Service.CncDataFormat
{
    public static class CncFormatUtils
    {
        /// <summary>
        /// The format that prepares a machine's data. Every machine here, the Spida saw included, takes its parts
        /// from BTLx jobs, whatever the host type; the machine's own format then writes them.
        /// </summary>
        public static ICncFormat CreateMachineCncDataFormat(CncType cncType, ExportedHostType exportedHostType, DocumentContainer docH)
        {
            return new BtlxFormat(docH);
        }
    }
}
