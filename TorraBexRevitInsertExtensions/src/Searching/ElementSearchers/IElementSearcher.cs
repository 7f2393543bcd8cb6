using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using TorraBex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using TorraBex.Revit.InsertExtensions.Model.Base;

namespace TorraBex.Revit.InsertExtensions.Searching.ElementSearchers
{
    /// <summary>Finds the elements near a host, each with its transform into the host's space.</summary>
    public interface IElementSearcher
    {
        IEnumerable<Tuple<Element, Transform>> FindElements(ElementHost host, SDRule rule);
    }
}
