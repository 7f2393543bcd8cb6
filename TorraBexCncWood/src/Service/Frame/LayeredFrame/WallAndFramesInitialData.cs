/*
 * Bundles a wall-and-frames selection with its host attributes and layer list, all set once in the
 * constructor because the setters are private.
 */
using System.Collections.Generic;
using TorraBex.CompoundStructureExtensions.Classes;
using TorraBex.Revit.FramingExtensions4D.Classes.Selection;
using Tallenex.Revit.Framing4D.UI.ViewModels.FrameHostTypes;

namespace TorraBex.CncWood.Service.Frame.LayeredFrame
{
    public class WallAndFramesInitialData
    {
        public WallAndFrames Frame { get; private set; }
        public HostObjectAttrbutesAndLayerInfo FrameHostConfig { get; private set; }
        public List<CompoundStructureLayerInfo> Layers { get; private set; }
        
        public WallAndFramesInitialData(WallAndFrames frame, HostObjectAttrbutesAndLayerInfo frameHostConfig, List<CompoundStructureLayerInfo> layers)
        {
            Frame = frame;
            FrameHostConfig = frameHostConfig;
            
            // Stored by reference without null checks, so later changes to the caller's list show
            // up here too.
            Layers = layers;
        }
    }
}
