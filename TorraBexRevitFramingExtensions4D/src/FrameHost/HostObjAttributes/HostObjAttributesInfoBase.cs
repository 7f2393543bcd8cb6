namespace TorraBex.Revit.FramingExtensions4D.FrameHost.HostObjAttributes
{
    /// <summary>The saved summary of a wall, floor or roof type.</summary>
    public class HostObjAttributesInfoBase
    {
        public HostObjAttributesInfoBase()
        {
        }

        public HostObjAttributesInfoBase(Autodesk.Revit.DB.HostObjAttributes hostType)
        {
            Name = hostType.Name;
            UniqueId = hostType.UniqueId;
            FamilyName = hostType.FamilyName;
        }

        public string Name { get; set; }

        public string UniqueId { get; set; }

        public string FamilyName { get; set; }
    }
}
