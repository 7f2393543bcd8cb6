using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace TorraBex.CompoundStructureExtensions.Classes
{
    /// <summary>One layer of a host's compound structure and where it lies, counted from the exterior face.</summary>
    public class CompoundStructureLayerInfo
    {
        public int LayerIndex { get; set; }
        public MaterialFunctionAssignment Function { get; set; }
        public double Width { get; set; }

        /// <summary>The distance of the layer's exterior face from the host's exterior face.</summary>
        public double Offset { get; set; }

        /// <summary>The layers of the structure; without one, the host is a single structural layer of the given width.</summary>
        public static List<CompoundStructureLayerInfo> Create(CompoundStructure structure, double hostWidth)
        {
            var infos = new List<CompoundStructureLayerInfo>();
            if (structure == null)
            {
                infos.Add(new CompoundStructureLayerInfo { Function = MaterialFunctionAssignment.Structure, Width = hostWidth });
                return infos;
            }

            double offset = 0;
            foreach (CompoundStructureLayer layer in structure.GetLayers())
            {
                infos.Add(new CompoundStructureLayerInfo { LayerIndex = infos.Count, Function = layer.Function, Width = layer.Width, Offset = offset });
                offset += layer.Width;
            }

            return infos;
        }
    }
}
