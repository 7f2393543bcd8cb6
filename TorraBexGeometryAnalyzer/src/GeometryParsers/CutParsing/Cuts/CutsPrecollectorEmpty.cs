/*
 * Implements ICutsPrecollector by ignoring the element and faces it is given and returning a
 * settable cut list, empty unless assigned.
 */
using System.Collections.Generic;
using TorraBex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TorraBex.GeometryAnalyzer.Models;

namespace TorraBex.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> Cuts { get; set; } = [];
    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // Returns the Cuts list itself, not a copy, so changes a caller makes to the result also
        // change Cuts.
        return Cuts;
    }
}
