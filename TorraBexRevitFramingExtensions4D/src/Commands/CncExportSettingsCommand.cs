using System;
using System.Collections.Generic;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Sp.Agent;
using TorraBex.CncWood.UI.Configuration.MainExportConfiguration.Controllers;
using TorraBex.CommonControls.UI.TreeConfiguration;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes;
using TorraBex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TorraBex.ElementExtentions;
using TorraBex.Licensing;
using TorraBex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TorraBex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using TorraBex.Wpf.Extensions.ObservableCollections;

namespace TorraBex.Revit.FramingExtensions4D.Commands
{
    /// <summary>
    /// Opens the CNC export configurations in the tree configuration window.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CncExportSettingsCommand : IExternalCommand
    {
        private const string TreeImagesPath = "pack://application:,,,/TorraBex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tree\\";

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var docH = new DocumentContainer(commandData.Application);
            LicencingValidation.StartIfValid(() => ShowSettings(docH), Agent.EnsureLicensed);
            return Result.Succeeded;
        }

        private static void ShowSettings(DocumentContainer docH)
        {
            var window = new TreeConfigMainWindow();
            TreeConfigWindowHelper.SetTemplateDictionaries(window);
            var manager = new MainExportConfigManager(window, docH);

            // The sheathing trimming node edits the selected configuration's own rule sets, so the
            // nodes are built again whenever another configuration is selected.
            window.tvNodes.ItemsSource = CreateNodes(window, manager.GetCurentConfig().SheathingTrimmingConfig);
            window.cbConfigsA.SelectionChanged += (sender, e) => window.tvNodes.ItemsSource = CreateNodes(window, manager.GetCurentConfig().SheathingTrimmingConfig);

            if (window.ShowDialog() == true)
            {
                manager.SaveAndSetDefaultConfig();
            }
        }

        /// <summary>The CNC nodes, then the sheathing trimming node of the configuration's rule sets, which start with one.</summary>
        private static List<TreeViewNodeProvider> CreateNodes(TreeConfigMainWindow window, SheathingTrimmingConfiguration trimming)
        {
            if (trimming.ConfigItems.Count == 0)
            {
                trimming.ConfigItems.Add(new SheetingTrimmingConfig { Uid = Guid.NewGuid().ToString() });
            }

            List<TreeViewNodeProvider> nodes = CreateCncNodes();
            nodes.Add(SheathingTrimmingTreeNodeBuilder.ForTreeConfigMainWindow(window)
                .UsingVisibilitySettings(new AdvancedExportSettingsVisibility())
                .SetTreeImagesBasePath(TreeImagesPath)
                .ForConfiguration(trimming)
                .UsingTabBuilder(AddRemoveConfigurationTabBuilder.InitNew())
                .Provide());
            return nodes;
        }

        /// <summary>
        /// The nodes of the CNC tabs: nailing, naming and marking, and the export settings.
        /// </summary>
        public static List<TreeViewNodeProvider> CreateCncNodes()
        {
            return new List<TreeViewNodeProvider>
            {
                CreateNode(Localization.GetString("globalCaptionCncNailing", "CNC Nailing"), "CncNailing", TreeImagesPath + "CncNailingTree.png",
                    new CncNailingTab(),
                    new InteriorSheatingNailingTab("globalCaptionInnerSheating", "Inner Sheathing", "globalCaptionSheathingCncNailing", "Sheathing CNC Nailing"),
                    new ExteriorSheatingNailingTab("globalCaptionOuterSheating", "Outer Sheathing", "globalCaptionSheathingCncNailing", "Sheathing CNC Nailing"),
                    new RotatedPlatesNailingConfigTab(),
                    new MembraneNailingConfigTab(),
                    new PadsNailingConfigTab(),
                    new SheathingNestingConfigTab("globalCaptionSheathingNesting", "Sheathing Nesting", "globalCaptionSheathingNesting", "Sheathing Nesting"),
                    new SidingTrimmingConfigTab()),
                CreateNode(Localization.GetString("globalCaptionCncNamingAndMarking", "Naming and Marking"), "CncNamingAndMarking", TreeImagesPath + "CncNamingTree.png",
                    new ElementNamingConfigTab(),
                    new ElementIdNameConfigTab(),
                    new NailersMarkingConfigTabProvider()),
                CreateNode(Localization.GetString("globalCaptionCncExport", "Export"), "CncExport", TreeImagesPath + "CncExportTree.png",
                    new TreeConfigTabBuilder<MouseMoveChangeImageTabBase>().SetTagName("CncExportSettingsTab")
                        .SetDisplayName(Localization.GetString("globalCaptionCncExportSettings", "Export Settings")).Build()),
            };
        }

        internal static TreeViewNodeProvider CreateNode(string displayName, string tag, string imageResourceName, params ITreeViewTabProvider[] tabs)
        {
            var node = new TreeViewNodeProvider(displayName, new ObservableCollectionEx<ITreeViewTabProvider>(), tag)
            {
                ImageResourceName = imageResourceName,
            };
            foreach (ITreeViewTabProvider tab in tabs)
            {
                node.TabsProvider.Add(tab);
            }

            return node;
        }
    }
}
