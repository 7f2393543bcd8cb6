/*
 * Holds three result lists in one object: trim operations, loops of curves for blocked areas, and
 * the blocked area operations. None is set at construction, so each is null until assigned.
 */
using System.Collections.Generic;
using TorraBex.CncWood.Service.CncDataFormat;
using Autodesk.Revit.DB;

namespace TorraBex.CncWood.BuisnessLogic.CncDataFormat.Implementations.WupMachine
{
    internal class SideProcessingResult
    {
        public List<ComponentOperation> TrimOperations { get; set; }
        public List<List<Curve>>        BlockedAreasLoops { get; set; }
        public List<ComponentOperation> BlockedAreaOperations { get; set; }
    }
}
