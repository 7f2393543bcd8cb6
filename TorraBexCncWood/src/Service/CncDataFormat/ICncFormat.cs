using System.Collections.Generic;
using TorraBex.CncWood.Service.Frame.LayeredFrame.Parsed;
using TorraBex.ElementExtentions;

namespace TorraBex.CncWood.Service.CncDataFormat
{
    /// <summary>A machine's CNC data format: parsed frames are first turned into its jobs, then written.</summary>
    public interface ICncFormat
    {
        DocumentContainer DocH { get; set; }

        bool FormatDataForPersistance(List<IParsedHost> parsedFrames);

        bool PersistData();
    }
}
