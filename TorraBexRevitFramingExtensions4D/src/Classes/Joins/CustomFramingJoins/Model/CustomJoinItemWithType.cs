using TorraBex.Revit.FramingExtensions4D.Classes.Symbols;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>One item of a custom join group with its framing type.</summary>
    public class CustomJoinItemWithType
    {
        public JoinItemDefinition JoinItemDefinition { get; set; } = new JoinItemDefinition();

        public TypeDefinition TypeDefinition { get; set; } = new TypeDefinition();
    }

    /// <summary>How an item of a custom join is placed.</summary>
    public class JoinItemDefinition
    {
        /// <summary>The item is turned a quarter round about its axis.</summary>
        public bool Rotate90 { get; set; }

        public JoinItemRotatedPositionType RotatedPosition { get; set; }
    }
}
