namespace TorraBex.Revit.ExcelReader.Utils
{
    /// <summary>
    /// A value handed on as an argument.
    /// </summary>
    internal interface IArgument<T>
    {
        T Value { get; }
    }
}
