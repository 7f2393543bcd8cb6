/*
 * Pairs a file name with a list of analyzed layered-host frames.
 */
using TorraBex.GeometryAnalyzer.Models.LayeredHosts;
using System.Collections.Generic;

namespace TorraBex.CncWood.Service.CncDataFormat
{
    public class CdtJob
    {
        public string FileName 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Starts as an empty list, so callers can add frames directly.
        /// </summary>
        public List<LayeredHostM> AnalyzedFrames { get; set; } = new List<LayeredHostM>();
    }
}
