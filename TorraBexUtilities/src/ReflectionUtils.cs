using System.Reflection;

namespace TorraBex.Utilities
{
    public static class ReflectionUtils
    {
        /// <summary>
        /// Copies the public instance properties (with getter and setter) and fields of TBase from the
        /// source to the destination; a shallow copy.
        /// </summary>
        public static void CopyBaseClassValuesToDerivedClass<TBase, TDerived>(TBase source, TDerived destination)
            where TDerived : TBase
        {
            foreach (PropertyInfo property in typeof(TBase).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    property.SetValue(destination, property.GetValue(source));
            }

            foreach (FieldInfo field in typeof(TBase).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!field.IsInitOnly)
                    field.SetValue(destination, field.GetValue(source));
            }
        }
    }
}
