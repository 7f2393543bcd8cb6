// Namespaces that using directives of the framing classes name and that hold nothing these classes use.
namespace TorraBex.Revit.FramingExtensions4D.Classes.Selection
{
}

namespace TorraBex.Revit.FramingExtensions4D.Classes.Framing.Update.Rafters
{
}

namespace TorraBex.Revit.FramingExtensions4D.Properties
{
}
