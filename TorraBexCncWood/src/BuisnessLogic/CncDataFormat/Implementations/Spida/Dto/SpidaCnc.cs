/*
 * Holds a parsed frame, excluded from XML serialization, next to default strings for the Spida
 * header records, where APP, DTE and JOB carry a {0} placeholder.
 */
using System.Xml.Serialization;
using TorraBex.CncWood.Service.Frame.LayeredFrame.Parsed;

namespace TorraBex.CncWood.BuisnessLogic.CncDataFormat.Implementations.Spida.Dto
{
    public class SpidaCnc
    {
        [XmlIgnore]
        public IParsedHost ParsedFrame { get; set; }
        public string APP { get; set; } = "APP,{0}";
        public string DTE { get; set; } = "DTE,{0}";
        public string COM { get; set; } = "COM,Spida Saw Format file";
        public string VER { get; set; } = "VER,2.0";
        public string UNT { get; set; } = "UNT,MM";
        public string JOB { get; set; } = "JOB,{0}";
    }
}
