using System.Collections.Generic;
using Autodesk.Revit.DB;
using TorraBex.GeometryAnalyzer.Models;

namespace TorraBex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    /// <summary>A member or sheet analysed from its element: bounding planes, faces and cuts.</summary>
    public interface IParsedElement
    {
        Element E { get; }
        List<FaceInfo> Faces { get; }
        ElementBP BP { get; }
        List<CutInfo> Cuts { get; }
    }

    /// <summary>A framing member (stud, plate, brace) analysed from its element.</summary>
    public interface IParsedBeam : IParsedElement
    {
    }

    /// <summary>Collects the cuts that an element may have, from the element and its faces.</summary>
    public interface ICutsPrecollector
    {
        List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
    }
}
