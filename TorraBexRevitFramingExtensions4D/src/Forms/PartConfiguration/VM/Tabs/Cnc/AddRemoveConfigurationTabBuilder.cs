/*
 * Fluent builder that gathers the settings for one add/remove tab and turns them into a
 * TreeViewTabProviderWithAddRemove, passing the add and remove callbacks to its constructor. Each
 * setter stores one value and returns the same builder, so calls chain. Build reads whatever the
 * fields hold at that moment and creates a new tab each time, so one builder can be reused for
 * many tabs, with values from an earlier chain staying in place unless they are set again.
 */
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
    {
        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        private string _tagName;
        private string _displayName;
        /// <summary>
        /// Default inner image, used when SetTabInnerImage is never called.
        /// </summary>
        private string _tabInnerImage = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
        /// <summary>
        /// No setter assigns this field or the group box name below, so Build always passes false
        /// and null for them.
        /// </summary>
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private object _dataContext;

        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        public TreeViewTabProviderWithAddRemove Build()
        {
            // The callbacks go to the constructor and the rest go through the object initializer,
            // all taken from the fields as they stand right now.
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
        }
    }
}
