using Autodesk.Revit.DB;
using TorraBex.BimCore.Enums;

namespace TorraBex.BimCore.Models.Parameters
{
    /// <summary>
    /// A parameter as a list shows it: its uid, name, source and storage type; the uid may also mark an entry
    /// that is not a real parameter.
    /// </summary>
    public class ParamInfo
    {
        public ParamInfo()
        {
        }

        public ParamInfo(string uid, string name)
        {
            Uid = uid;
            Name = name;
        }

        public string Uid { get; set; }
        public string Name { get; set; }
        public ParameterSource Source { get; set; }
        public StorageType ParamStorageType { get; set; }
        public bool IsReadOnly { get; set; }
    }
}
