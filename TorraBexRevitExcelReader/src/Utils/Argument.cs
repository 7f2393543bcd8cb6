/*
 * Holds one value set at construction, readable only through IArgument<T>.
 */
namespace TorraBex.Revit.ExcelReader.Utils
{
    internal class Argument<T> : IArgument<T>
    {
        T _value;
        public Argument(T value)
        {
            _value = value;
        }
        T IArgument<T>.Value => _value;
    }

}
