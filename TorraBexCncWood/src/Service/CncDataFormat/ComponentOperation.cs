namespace TorraBex.CncWood.Service.CncDataFormat
{
    /// <summary>An operation of a machine on a component of a frame.</summary>
    public class ComponentOperation
    {
    }
}
