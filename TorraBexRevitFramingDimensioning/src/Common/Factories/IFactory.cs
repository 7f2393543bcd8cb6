namespace TorraBex.Revit.FramingDimensioning.Common.Factories
{
    /// <summary>Creates a product from one argument.</summary>
    public interface IFactory<TProduct, TArg>
    {
        TProduct Create(TArg arg);
    }
}
