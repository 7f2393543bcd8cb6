// The namespace of the Revit helpers shared by the parts (its classes sit in its sub-namespaces); SpidaFormat names it.
namespace TorraBex.Revit.Extentions.Common
{
}
