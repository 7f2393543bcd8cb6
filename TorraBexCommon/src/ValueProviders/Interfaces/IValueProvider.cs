using System.Security;

using System.Windows;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

using TorraBex.Wpf.Extensions;

namespace TorraBex.Common.ValueProviders.Interfaces
{
    /// <summary>
    /// Provides a value that needs no input.
    /// </summary>
    public interface IValueProvider<TValue>
    {
        TValue Provide();
    }

    /// <summary>
    /// Derives a value from one input item.
    /// </summary>
    public interface IValueProvider<T, TValue>
    {
        TValue Provide(T item);
    }

	/// <summary>
	/// Derives a value from two input items.
	/// </summary>
	public interface IValueProvider<T, Y, TValue>
	{
		TValue Provide(T tItem, Y yItem);
	}

    public interface IValueProvider<T, Y, X, TValue>
    {
        TValue Provide(T tItem, Y yItem, X xItem);
    }

    /// <summary>
    /// Writes a value onto an item; the returned bool reports whether the write succeeded.
    /// </summary>
    public interface IValueSetter<T, TValue>
    {
        bool SetValue(T item, TValue value);
    }

}
