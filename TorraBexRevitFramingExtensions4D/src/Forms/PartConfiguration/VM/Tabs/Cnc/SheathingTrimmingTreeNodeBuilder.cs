/*
 * Builds the sheathing trimming tree node and keeps its list of trimming configurations in step
 * with the node's tabs. ForTreeConfigMainWindow creates the builder; the other setters supply the
 * configuration, tab builder, image path and visibility settings; and Provide then makes one tab
 * per configuration item. Each tab carries weak callbacks to AddTab and RemoveTab. These change
 * both the configuration list and the tab collection of the window's current node, and then reset
 * the window's tab control.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Controls;
using TorraBex.Wpf.Extensions.ObservableCollections;
using TorraBex.CommonControls.UI.TreeConfiguration;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TorraBex.Revit.FramingExtensions4D.Classes.Utils;
using Ac.Mui;
using TorraBex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class SheathingTrimmingTreeNodeBuilder
    {
        private TreeConfigMainWindow _mainView;
        private SheathingTrimmingConfiguration _config;
        private AddRemoveConfigurationTabBuilder _tabBuilder;
        private string _treeImagesBasePath;
        /// <summary>
        /// Static, so every builder instance shares this value, and the latest
        /// UsingVisibilitySettings call applies to all later Provide calls.
        /// </summary>
        private static AdvancedExportSettingsVisibility _visibilitySettings;

        private SheathingTrimmingTreeNodeBuilder(TreeConfigMainWindow mainView)
        {
            _mainView = mainView;
        }

        public static SheathingTrimmingTreeNodeBuilder ForTreeConfigMainWindow(TreeConfigMainWindow mainView)
        {
            return new SheathingTrimmingTreeNodeBuilder(mainView);
        }

        public SheathingTrimmingTreeNodeBuilder UsingVisibilitySettings(AdvancedExportSettingsVisibility settings)
        {
            _visibilitySettings = settings;
            return this;
        }

        public SheathingTrimmingTreeNodeBuilder SetTreeImagesBasePath(string treeImagesBasePath)
        {
            this._treeImagesBasePath = treeImagesBasePath;
            return this;
        }

        public SheathingTrimmingTreeNodeBuilder ForConfiguration(SheathingTrimmingConfiguration configuration)
        {
            _config = configuration;
            return this;
        }

        public SheathingTrimmingTreeNodeBuilder UsingTabBuilder(AddRemoveConfigurationTabBuilder tabBuilder)
        {
            _tabBuilder = tabBuilder;
            return this;
        }

        /// <summary>
        /// ForConfiguration and UsingTabBuilder must be called first, because Provide reads
        /// _config.ConfigItems and CreateTab uses _tabBuilder, and either one throws when null. A
        /// null image base path leaves only the file name, since string concatenation treats null
        /// as empty.
        /// </summary>
        public TreeViewNodeProvider Provide()
        {
            var node = new TreeViewNodeProvider(Localization.GetString("globalCaptionSheetingTrimmingConfig", "Sheathing Trimming"), new ObservableCollectionEx<ITreeViewTabProvider>(), "SheetingTrimmingConfig");
            node.VisibilitySettings = _visibilitySettings;
            node.ImageResourceName = _treeImagesBasePath + "OpeningTrimmingTree.png";
            node.Data = node;

            foreach (var configItem in _config.ConfigItems)
            {
                node.TabsProvider.Add(CreateTab(configItem));
            }

            return node;
        }

        /// <summary>
        /// Reuses the one shared tab builder and overwrites each field it sets. Every Build returns
        /// a new tab, so tabs made earlier are not affected.
        /// </summary>
        private ITreeViewTabProvider CreateTab(SheetingTrimmingConfig configItem)
        {
            return _tabBuilder.SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(AddTab, true))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(RemoveTab, true))
                .SetTagName("SheetingTrimmingConfigTab")
                .SetDisplayName(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionSheetingTrimming", "Sheathing Trimming"))
                .SetTabInnerImage("pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SheathingTrimming_Tab_2D.png")
                .SetDataContext(configItem)
                .Build();
        }

        /// <summary>
        /// Adds a copy of the clicked tab's configuration as a new tab and selects it. When the
        /// list already holds ten items the call returns: from nine, one add gives ten and the next
        /// add changes nothing. It also returns if the window's node data is not a
        /// TreeViewNodeProvider or if the copy is null. Any exception is swallowed, and steps
        /// finished before it stay done.
        /// </summary>
        public void AddTab(TreeViewTabProviderWithAddRemove tab)
        {
            try
            {
                if (_config.ConfigItems.Count == 10)
                {
                    return;
                }

                var nodeData = _mainView.NodeData as TreeViewNodeProvider;
                if (nodeData == null)
                {
                    return;
                }

                var newData = (tab.Data as SheetingTrimmingConfig).CloneXML();
                if (newData == null)
                {
                    return;
                }

                // The copy gets a new Uid, so it does not keep the identifier of the item it was
                // copied from.
                newData.Uid = Guid.NewGuid().ToString();
                newData.ValidForLayers.InverseUtilizedLayers();
                _config.ConfigItems.Add(newData);

                //Add Trim Tab
                var trimTab = CreateTab(newData);
                nodeData.TabsProvider.Add(trimTab);
                _mainView.tc.ItemsSource = nodeData.TabsProvider;
                _mainView.tc.SelectedItem = trimTab;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the tab and its configuration item but always keeps one: with a single item left
        /// the call returns. The selection moves to the tab before the removed one, or stays at
        /// index 0. For tabs A, B, C, removing B selects A, and removing A selects B at index 0.
        /// Exceptions are swallowed.
        /// </summary>
        public void RemoveTab(TreeViewTabProviderWithAddRemove tab)
        {
            try
            {

                if (_config.ConfigItems.Count == 1)
                {
                    return;
                }

                var nodeData = _mainView.NodeData as TreeViewNodeProvider;
                if (nodeData == null)
                {
                    return;
                }

                _config.ConfigItems.Remove(tab.Data as SheetingTrimmingConfig);

                // Read before the tab is removed, because afterwards the tab is no longer in the
                // collection.
                var currentIndex = nodeData.TabsProvider.IndexOf(tab);

                nodeData.TabsProvider.Remove(tab);

                _mainView.tc.ItemsSource = nodeData.TabsProvider;
                _mainView.tc.SelectedIndex = (currentIndex > 0) ? currentIndex - 1 : currentIndex;


            }
            catch
            {
            }

        }


    }
}
