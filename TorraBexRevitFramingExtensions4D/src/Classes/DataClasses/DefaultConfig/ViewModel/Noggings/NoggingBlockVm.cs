using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses;

namespace TorraBex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>The settings of one nogging block; Index counts the blocks from 0.</summary>
    public class NoggingBlockVm : RuleParameterProviderExtendedBase
    {
        public NoggingBlockVm(string tag, string groupName, int index)
            : base(tag, groupName, StudType.NoggingStud)
        {
            Index = index;
        }

        public int Index { get; }

        /// <summary>The caption suffix of the block: none for the first, then " 2", " 3" ...</summary>
        public string GetIndexString() => Index <= 0 ? string.Empty : " " + (Index + 1);
    }
}
