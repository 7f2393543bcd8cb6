using Autodesk.Revit.DB;

namespace TorraBex.BimCore.Models.Parameters
{
    /// <summary>
    /// A parameter by name and storage type; a virtual one stands for a list entry, not a real parameter.
    /// </summary>
    public class ParameterInfo
    {
        public ParameterInfo(string name, StorageType storageType)
        {
            Name = name;
            StorageType = storageType;
        }

        public string Name { get; }
        public StorageType StorageType { get; }
        public string Uid { get; set; }
        public bool Virtual { get; set; }
    }
}
