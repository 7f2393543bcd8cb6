/*
 * Generic fluent builder that creates a tab of type T and then overwrites its tag, captions and
 * image settings with the builder's stored values. Build constructs T through Activator, assigns
 * every stored field, loads the default images again, and sets Data only when a data context was
 * given.
 */
using System;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;

namespace TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// T needs a public parameterless constructor, which the constraint does not check. A type
    /// whose only constructor takes four strings, such as ExteriorSheatingNailingTab, makes Build
    /// throw at run time.
    /// </summary>
    public class TreeConfigTabBuilder<T> where T:MouseMoveChangeImageTabBase
    {
        public TreeConfigTabBuilder()
        {
        }



        private string _tagName;
        private string _displayName;
        /// <summary>
        /// These defaults match the CNC folder and mark image used by ElementIdNameConfigTab.
        /// </summary>
        private string _baseImagePath = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        private string _baseImageName = "CNC_Mark_Tab";
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;
        private object _dataContext;

        public TreeConfigTabBuilder<T> SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetBaseImagePath(string baseImagePath)
        {
            _baseImagePath = baseImagePath;
            return this;
        }

        public TreeConfigTabBuilder<T> SetBaseImageName(string baseImageName)
        {
            _baseImageName = baseImageName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetTabOutterImageVisible(bool tabOutterImageVisible)
        {
            _tabOutterImageVisible = tabOutterImageVisible;
            return this;
        }

        public TreeConfigTabBuilder<T> SetGroupBoxDisplayName(string groupBoxDisplayName)
        {
            _groupBoxDisplayName = groupBoxDisplayName;
            return this;
        }

        public TreeConfigTabBuilder<T> SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Fields that were never set are still assigned. Building CncNailingTab without
        /// SetDisplayName, for example, writes null over the caption its constructor set.
        /// </summary>
        public T Build()
        {
            T tab = Activator.CreateInstance<T>();
            tab.TAG = _tagName;
            tab.DisplayName = _displayName;
            tab.BaseImagePath = _baseImagePath;
            tab.BaseImageName = _baseImageName;
            tab.TabOutterImageVisible = _tabOutterImageVisible;
            tab.GroupBoxDisplayName = _groupBoxDisplayName;
            // Called again because T's constructor loaded its images before these image fields
            // were overwritten.
            tab.SetDefaultImages();

            // Skipping null keeps any Data that T's constructor assigned.
            if (_dataContext != null)
            {
                tab.Data = _dataContext;
            }

            return tab;
        }
    }
}
